/*
 * Top-level response for the bulk variant update, wrapping BulkUpdateData under Data.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class BulkUpdateResponse
    {
        public BulkUpdateData Data { get; set; }
    }
}
