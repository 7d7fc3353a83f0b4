/*
 * Carries only the id of a variant referenced by a fulfillment.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models
{
    public class FulfillmentVariant
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
