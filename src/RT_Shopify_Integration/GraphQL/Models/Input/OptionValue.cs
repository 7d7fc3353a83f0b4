/*
 * Builds one option value for product input. The optionId, name and optionName keys are each
 * omitted when null. Another OptionValue class, in the Nodes namespace, has only a name, and a
 * file's namespace decides which of the two it gets.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class OptionValue
    {
        [JsonProperty("optionId", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string optionId { get; set; }

        [JsonProperty("name", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty("optionName", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string optionName { get; set; }
    }
}
