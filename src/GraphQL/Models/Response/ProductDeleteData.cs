/*
 * Data payload of ProductDeleteResponse, holding the delete mutation's result.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductDeleteData
    {
        public ProductDeleteResult ProductDelete { get; set; }
    }
}
