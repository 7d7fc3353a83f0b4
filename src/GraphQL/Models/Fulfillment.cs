/*
 * Maps a fulfillment by its id and its line items, which arrive as an edge list.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models
{
    public class Fulfillment
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("fulfillmentLineItems")]
        public FulfillmentLineItems FulfillmentLineItems { get; set; }
    }
}
