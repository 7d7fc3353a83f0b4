/*
 * Reads one fulfillment line item: its id, the nested line item and the fulfilled quantity, which
 * is 0 if absent.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class FulfillmentLineItemNode
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("lineItem")]
        public FulfillmentLineItem LineItem { get; set; }
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
    }
}
