/*
 * Product as returned by the API: id, title, vendor, its options and its variants; only id has an
 * explicit JSON name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class Product
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        public string Title { get; set; }
        public string Vendor { get; set; }

        public List<ProductOption> Options { get; set; }
        public Variants Variants { get; set; }
    }

}
