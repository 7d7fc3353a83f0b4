/*
 * Data payload of InventoryBulkToggleActivationResponse, holding the bulk activation toggle
 * mutation's result.
 */
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Result;


namespace RT_Shopify_Integration.GraphQL.Models
{
    public class InventoryToggleData
    {
        public InventoryBulkToggleActivationResult InventoryBulkToggleActivation { get; set; }
    }
}
