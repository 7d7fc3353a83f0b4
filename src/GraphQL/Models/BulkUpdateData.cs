/*
 * Data payload of BulkUpdateResponse, holding the result of the bulk variant update mutation.
 */
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Result;


namespace RT_Shopify_Integration.GraphQL.Models
{
    public class BulkUpdateData
    {
        public BulkUpdateResult ProductVariantsBulkUpdate { get; set; }

    }

}
