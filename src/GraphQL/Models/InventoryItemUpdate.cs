/*
 * Pairs a location id with a flag for activating inventory there.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models
{
    public class InventoryItemUpdate
    {
        public string LocationId { get; set; }
        public bool Activate { get; set; }
    }
}
