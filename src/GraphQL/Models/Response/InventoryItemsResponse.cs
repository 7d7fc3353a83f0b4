/*
 * Inventory items reply: Data reuses InventoryNodes, and Extensions carries the query cost and
 * throttle status.
 */
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Nodes;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class InventoryItemsResponse
    {
        public InventoryNodes Data { get; set; }
        public Extensions Extensions { get; set; }
    }
}
