/*
 * Maps a connection of fulfillment line items as its JSON edges array, one edge per item.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RT_Shopify_Integration.GraphQL.Models.Edges;

namespace RT_Shopify_Integration.GraphQL.Models
{
    public class FulfillmentLineItems
    {
        [JsonProperty("edges")]
        public List<FulfillmentLineItemEdge> Edges { get; set; }
    }
}
