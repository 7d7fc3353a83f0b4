/*
 * Holds two request shapes for products: a Product with id, title, metafields and a
 * SKU-and-barcode flag, and a ProductInput with a product id, title and option values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class Product 
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("title", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        [JsonProperty("metafields", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public List<Metafield> Metafields { get; set; }
        /// <summary>
        /// The default for bool? is null, so only null is dropped; an explicit false is still
        /// written.
        /// </summary>
        [JsonProperty("showSkuAndBarcode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowSkuAndBarcode { get; set; }
    }

    public class ProductInput
    {
        /// <summary>
        /// Dropped when null, but title and optionValues are written as null when unset.
        /// </summary>
        [JsonProperty("productId", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("optionValues")]
        public List<OptionValue> OptionValues { get; set; }
    }
}
