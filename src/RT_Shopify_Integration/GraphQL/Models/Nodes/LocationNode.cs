/*
 * Describes a location by id, name, numeric legacy id and address. Except for id, each key is
 * dropped when serialized with a null or default value.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class LocationNode
    {
        /// <summary>
        /// No null handling is set, so id is always written, even when null.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// A long, so a value of 0 is left out when serialized.
        /// </summary>
        [JsonProperty("legacyResourceId", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public long LegacyResourceId { get; set; }

        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ShopifyLocationAddress Address { get; set; }
    }
}
