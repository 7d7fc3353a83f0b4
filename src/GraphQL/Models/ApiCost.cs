/*
 * Holds the query cost block of a GraphQL response: requested and actual cost plus throttle
 * status, mapped by JSON name.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models
{
    public class ApiCost
    {
        [JsonProperty("requestedQueryCost")]
        public int RequestedQueryCost { get; set; }

        [JsonProperty("actualQueryCost")]
        public int ActualQueryCost { get; set; }

        [JsonProperty("throttleStatus")]
        public ThrottleStatus ThrottleStatus { get; set; }
    }
}
