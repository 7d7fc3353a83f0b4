/*
 * Represents one metafield as namespace, key, type and value strings. Each property is dropped
 * from the JSON when it is null, so a metafield with only some fields set serializes without the
 * empty ones.
 */
using Newtonsoft.Json;
using System;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class Metafield
    {
        [JsonProperty("namespace", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Namespace { get; set; }

        [JsonProperty("key", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Key { get; set; }

        [JsonProperty("type", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("value", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
    }
}
