/*
 * Combines an inventory item with its connection of levels. Id is matched by its property name,
 * while the two nested objects use explicit keys and are omitted when null.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class InventoryNode
    {
        public string Id { get; set; }
        [JsonProperty("inventoryItem", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public InventoryItem InventoryItem { get; set; }
        [JsonProperty("inventoryLevels", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public InventoryLevelsConnection InventoryLevels { get; set; }
    }
    
}
