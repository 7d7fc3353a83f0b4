/*
 * Carries a location id and activate flag; the lowercase property names serialize as the keys.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class InventoryBulkToggleActivationInput
    {
        public string locationId { get; set; }
        public bool activate { get; set; }
    }
}
