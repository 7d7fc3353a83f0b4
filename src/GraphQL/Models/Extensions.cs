/*
 * Reads the response extensions object, exposing only its cost block.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models
{
    public class Extensions
    {
        [JsonProperty("cost")]
        public ApiCost Cost { get; set; }
    }
}
