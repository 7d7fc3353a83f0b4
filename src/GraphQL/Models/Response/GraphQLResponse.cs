/*
 * Generic GraphQL envelope: T types the data payload, and errors holds any returned GraphQL errors
 * alongside it.
 */
using Newtonsoft.Json;
using RT_Shopify_Integration.GraphQL.Models;
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class GraphQLResponse<T>
    {
        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("errors")]
        public List<GraphQLError> Errors { get; set; }
    }
}
