/*
 * Describes one quantity change for one inventory item at one location, serialized with fixed
 * camelCase keys.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class InventoryChangeinput
    {
        /// <summary>
        /// A signed int, so a negative delta such as -3 can be sent.
        /// </summary>
        [JsonProperty("delta")]
        public int Delta { get; set; }
        
        [JsonProperty("inventoryItemId")]
        public string InventoryItemId { get; set; }
        
        [JsonProperty("locationId")]
        public string LocationId { get; set; }
        
        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonProperty("ledgerDocumentUri", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string LedgerDocumentUri { get; set; }
    }
}
