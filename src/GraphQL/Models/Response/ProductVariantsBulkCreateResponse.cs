/*
 * Bulk variant create reply: mutation result under Data, query cost and throttle status under
 * Extensions.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductVariantsBulkCreateResponse
    {
        public ProductVariantsBulkCreateData Data { get; set; }
        public Extensions Extensions { get; set; }
    }
}
