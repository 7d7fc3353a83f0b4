/*
 * A product's on-hand quantity, the input PushQuantities pushes to Shopify.
 */
namespace RT2_5.Models
{
    public class viewGetOnHandQty
    {
        public long ProductId { get; set; }
        public decimal? OnHandQty { get; set; }
        public bool IsNullEntity { get; set; }
    }
}
