/*
 * Builds a request that sets absolute quantities, with a name and reason, for a list of item and
 * location pairs.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class InventorySetQuantitiesInput
    {
        /// <summary>
        /// A plain bool, so it is written as false unless it is set to true.
        /// </summary>
        [JsonProperty("ignoreCompareQuantity")]
        public bool IgnoreCompareQuantity { get; set; }
        
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("quantities")]
        public List<InventoryQuantityInput> Quantities { get; set; }
        
        [JsonProperty("reason")]
        public string Reason { get; set; }
        
        /// <summary>
        /// Omitted when null; the JSON key is spelled correctly even though the property name is
        /// not.
        /// </summary>
        [JsonProperty("referenceDocumentUri", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string RefrenceDocumentUri { get; set; }
    }
}
