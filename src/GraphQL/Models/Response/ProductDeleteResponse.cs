/*
 * Product delete reply: mutation result under Data, query cost under Extensions.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductDeleteResponse
    {
        public ProductDeleteData Data { get; set; }
        public Extensions Extensions { get; set; }
    }
}
