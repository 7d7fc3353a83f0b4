/*
 * Top-level response wrapping InventoryToggleData for the bulk activation toggle.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class InventoryBulkToggleActivationResponse
    {
        public InventoryToggleData Data { get; set; }
    }
}
