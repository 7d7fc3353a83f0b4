/*
 * Holds one variant's keys: its own, its product's and its inventory item's.
 */
namespace RT2_5.Models
{
    public class ShopifyVariant
    {
        public long RTPKId { get; set; }
        public long? RTProductFKId { get; set; }
        public long? ShopifyInventoryItemId { get; set; }
    }
}
