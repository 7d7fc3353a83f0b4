/*
 * Maps one entry of a GraphQL connection's edges list, reading the fulfillment line item found
 * under the JSON key "node".
 */
using Newtonsoft.Json;
using RT_Shopify_Integration.GraphQL.Models.Nodes;

namespace RT_Shopify_Integration.GraphQL.Models.Edges
{
    public class FulfillmentLineItemEdge
    {
        [JsonProperty("node")]
        public FulfillmentLineItemNode Node { get; set; }
    }
}
