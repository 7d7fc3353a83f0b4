/*
 * Top-level response whose Data holds the inventory adjust quantity payload.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class InventoryAdjustQuantityResponse
    {
        public InventoryAdjustQuantityData Data { get; set; }
    }
}
