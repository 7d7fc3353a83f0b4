/*
 * Result of the set quantities mutation: the adjustment group it created plus any user errors.
 */
using System.Collections.Generic;
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Edges;
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Result
{
    public class InventorySetQuantitiesResult
    {
        /// <summary>
        /// When serialized, a null group is left out of the JSON, and a null group in incoming JSON
        /// is skipped rather than assigned.
        /// </summary>
        [JsonProperty("inventoryAdjustmentGroup" , NullValueHandling = NullValueHandling.Ignore,DefaultValueHandling = DefaultValueHandling.Ignore)]
        public InventoryAdjustmentGroup InventoryAdjustmentGroup { get; set; }
        public List<UserError> UserErrors { get; set; }
    }
}
