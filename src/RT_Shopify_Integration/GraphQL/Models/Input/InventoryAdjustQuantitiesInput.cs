/*
 * Builds the JSON body for an inventory adjustment: a name and reason, plus a list of changes that
 * each apply a delta to one item at one location.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class InventoryAdjustQuantitiesInput
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("reason")]
        public string Reason { get; set; }
        
        /// <summary>
        /// Omitted when null, so no referenceDocumentUri key is written unless a value is set.
        /// </summary>
        [JsonProperty("referenceDocumentUri", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ReferenceDocumentUri { get; set; }
        
        [JsonProperty("changes")]
        public List<InventoryChangeinput> Changes { get; set; }
    }
}
