/*
 * Gives the target quantity for one inventory item at one location, with an optional compare
 * quantity.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class InventoryQuantityInput
    {
        /// <summary>
        /// Nullable; with default serializer settings, a null value is still written as
        /// compareQuantity: null.
        /// </summary>
        [JsonProperty("compareQuantity")]
        public int? CompareQuantity { get; set; }
        
        [JsonProperty("inventoryItemId")]
        public string InventoryItemId { get; set; }
        
        [JsonProperty("locationId")]
        public string LocationId { get; set; }
        
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
    }
}
