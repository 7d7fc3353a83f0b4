/*
 * Data payload of ProductResponse, holding a single product.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductData
    {
        public Product Product { get; set; }
    }
}
