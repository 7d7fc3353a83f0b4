/*
 * Holds the product returned by productCreate, reusing the same Product model as product queries.
 */
using Newtonsoft.Json;
using RT_Shopify_Integration.GraphQL.Models.Nodes;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductCreateResponseData
    {
        [JsonProperty("product")]
        public Product Product { get; set; }
    }
}
