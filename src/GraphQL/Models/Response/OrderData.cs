/*
 * Data payload of OrdersResponse, holding the orders connection.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class OrderData
    {
        public Orders Orders { get; set; }
    }
}
