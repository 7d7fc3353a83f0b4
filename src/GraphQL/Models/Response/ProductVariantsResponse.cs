/*
 * Top-level product variants response whose Data is ProductNodesData.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductVariantsResponse
    {
        public ProductNodesData Data { get; set; }
    }
}
