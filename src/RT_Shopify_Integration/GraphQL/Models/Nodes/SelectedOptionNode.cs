/*
 * Reads a selected option's name and value, plus a nested option value holding its name. Name and
 * value are skipped when null.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class SelectedOptionNode
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
        /// <summary>
        /// This resolves to the OptionValue declared below in this namespace, not the input class
        /// of the same name.
        /// </summary>
        public OptionValue OptionValue { get; set; }
    }
    public class OptionValue
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    }
}
