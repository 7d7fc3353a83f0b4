/*
 * Reads or writes one inventory level: its id, location, available count and inventory item. Every
 * key is left out when serialized with a null or default value.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class InventoryLevelNode
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("location", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public LocationNode Location { get; set; }

        /// <summary>
        /// Because of DefaultValueHandling.Ignore, an Available of 0 is not written when
        /// serialized; when it is absent on read, the value stays 0.
        /// </summary>
        [JsonProperty("available", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Available { get; set; }

        [JsonProperty("inventoryItem", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public InventoryItem InventoryItem { get; set; }
    }
}
