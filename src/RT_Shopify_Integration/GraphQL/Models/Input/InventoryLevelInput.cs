/*
 * Holds an available quantity for one location id, serialized under the property names.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class InventoryLevelInput
    {
        public int availableQuantity { get; set; }
        public string locationId { get; set; }
    }
}
