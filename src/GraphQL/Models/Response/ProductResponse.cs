/*
 * Single product reply: product under Data, query cost under Extensions.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductResponse
    {
        public ProductData Data { get; set; }
        public Extensions Extensions { get; set; }
    }
}
