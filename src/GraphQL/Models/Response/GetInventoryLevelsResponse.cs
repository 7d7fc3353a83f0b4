/*
 * Top-level inventory levels response whose Data is InventoryNodes, the same shape
 * InventoryItemsResponse uses.
 */
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Nodes;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class GetInventoryLevelsResponse
    {
        public InventoryNodes Data { get; set; }
    }
}
