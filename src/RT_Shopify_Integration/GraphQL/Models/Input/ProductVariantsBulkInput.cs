/*
 * Defines two payload shapes that Newtonsoft.Json writes as JSON objects, with keys set by
 * JsonProperty so the C# member casing does not matter. Every member is a reference or nullable
 * type and is left out of the output while null, so a caller sends only the fields it assigns.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Input
{
    public class ProductVariantsBulkInput
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("productId", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string productId { get; set; }

        [JsonProperty("optionValues", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public List<OptionValue> optionValues { get; set; }

        [JsonProperty("price", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string price { get; set; }

        [JsonProperty("barcode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string barcode { get; set; }

        /// <summary>
        /// Because the type is bool?, its default is null rather than false, so
        /// DefaultValueHandling.Ignore still writes an explicit false; only an unset value is
        /// omitted.
        /// </summary>
        [JsonProperty("taxable", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public bool? taxable { get; set; }

        /// <summary>
        /// Only null handling is set, but a string's default is also null, so this behaves like the
        /// other members.
        /// </summary>
        [JsonProperty("inventoryPolicy", NullValueHandling = NullValueHandling.Ignore)]
        public string inventoryPolicy { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is still written as [], since the default
        /// compared against is null.
        /// </summary>
        [JsonProperty("variants", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public List<ProductVariant> Variants { get; set; }
    }

    /// <summary>
    /// Carries the per-variant fields, adds sku, and has no id or nested variant list.
    /// </summary>
    public class Variant
    {
        [JsonProperty("productId", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string ProductId { get; set; }

        [JsonProperty("optionValues", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public List<OptionValue> OptionValues { get; set; }

        [JsonProperty("price", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Price { get; set; }
        [JsonProperty("sku", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Sku { get; set; }
        [JsonProperty("barcode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Barcode { get; set; }
        [JsonProperty("taxable", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Taxable { get; set; }
        /// <summary>
        /// This key is snake_case, unlike the camelCase keys used elsewhere in both classes.
        /// </summary>
        [JsonProperty("inventory_policy", NullValueHandling = NullValueHandling.Ignore)]
        public string InventoryPolicy { get; set; }
    }
}
