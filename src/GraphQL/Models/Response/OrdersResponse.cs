/*
 * Top-level orders response wrapping OrderData under Data.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class OrdersResponse
    {
        public OrderData Data { get; set; }
    }
}
