/*
 * Maps the productCreate field, which holds the created product's data.
 */
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductCreateResponse
    {
        [JsonProperty("productCreate")]
        public ProductCreateResponseData ProductCreate { get; set; }
    }
}
