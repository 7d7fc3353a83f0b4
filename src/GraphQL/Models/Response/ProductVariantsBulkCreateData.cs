/*
 * Data payload of ProductVariantsBulkCreateResponse, holding the bulk variant create result.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductVariantsBulkCreateData
    {
        public ProductVariantsBulkCreateResult ProductVariantsBulkCreate { get; set; }
    }
}
