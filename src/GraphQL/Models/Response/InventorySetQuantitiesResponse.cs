/*
 * Two-layer mapping of the set quantities mutation reply: the response's Data holds
 * InventorySetQuantitiesData, whose one property carries the mutation result.
 */
using RT_Shopify_Integration.GraphQL.Models.Edges;
using RT_Shopify_Integration.GraphQL.Models.Result;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class InventorySetQuantitiesData
    {
        public InventorySetQuantitiesResult InventorySetQuantities { get; set; }
    }

    public class InventorySetQuantitiesResponse
    {
        public InventorySetQuantitiesData Data { get; set; }
    }
}
