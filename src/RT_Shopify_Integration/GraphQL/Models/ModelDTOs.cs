using Newtonsoft.Json;
using System.Collections.Generic;
using RT_Shopify_Integration.GraphQL.Models.Response;
using RT_Shopify_Integration.GraphQL.Models.Edges;
using System;
using Newtonsoft.Json.Linq;
using RT2_5.Models;
using RT_Shopify_Integration.GraphQL.Models.Nodes;
using RT_Shopify_Integration.GraphQL.Models.Result;

namespace RT_Shopify_Integration.GraphQL.Models
{
/// <summary>
/// A missing quantity key leaves Quantity at 0.
/// </summary>
public class FulfillmentLineItem
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("variant")]
    public FulfillmentVariant Variant { get; set; }

    [JsonProperty("quantity")]
    public int Quantity { get; set; }
}



public class Orders
{
    public List<OrderEdge> Edges { get; set; }
    public PageInfo PageInfo { get; set; }
}

public class ProductNodesData
{
    public List<ProductNode> Nodes { get; set; }
}

public class ProductVariantUpdate
{
    public ProductVariant ProductVariant { get; set; }
    public List<UserError> UserErrors { get; set; }
}
#region graphql response

public class GraphQLError
{
    /// <summary>
    /// Lower-case names mirror the error keys, so no attributes are needed.
    /// </summary>
    public string message { get; set; }
    public List<string> path { get; set; }
    public Dictionary<string, object> extensions { get; set; }
}

public class GraphQLRequest
{
    [JsonProperty("query")]
    public string Query { get; set; }

    /// <summary>
    /// No null-skipping here, unlike Strategy, so with default settings a null Variables is written
    /// rather than left out.
    /// </summary>
    [JsonProperty("variables")]
    public object Variables { get; set; }

    /// <summary>
    /// Left out of the body when null, so requests without a strategy send only query and
    /// variables.
    /// </summary>
    [JsonProperty("strategy", NullValueHandling = NullValueHandling.Ignore)]
    public string Strategy { get; set; }
}

/// <summary>
/// With no JSON attributes, keys come from the property names, so renaming a property changes the
/// key it reads.
/// </summary>
public class InventoryAdjustmentGroup
{
    public DateTime CreatedAt { get; set; }
    public string Reason { get; set; }
    public string ReferenceDocumentUri { get; set; }
    public List<InventoryChange> Changes { get; set; }
}

public class InventoryChange
{
    public string Name { get; set; }
    public int Delta { get; set; }
}
public class InventoryItem
{
    public string Id { get; set; }
}
public class LocationEdge
{
    public LocationNode Node { get; set; }
}

public class LocationsConnection
{
    public List<LocationEdge> Edges { get; set; }
}

public class LocationsData
{
    public LocationsConnection Locations { get; set; }
}
public class ProductByIdResponse
{
    public ProductNode Node { get; set; }
}

public class ProductsData
{
    public List<ProductEdge> Edges { get; set; }
    public PageInfo PageInfo { get; set; }
}

public class ProductEdge
{
    public ProductNode Node { get; set; }
    public string Cursor { get; set; }
}
/// <summary>
/// A product is a data-container that contains all of the information related to an item that the shop offers for sale.<br />
/// Products can be associated with:
///  - a sales channel using a Publication,
///  - most apps using a ResourcePublication, or
/// a specific app, using AppInstallation.privateMetafields
/// Selling products
/// All products have at least one variant.
/// When a product is purchased, the variant is what's actually added to the cart.
/// Learn more about product purchasing.
/// Digital content
/// Products that are digital downloads or services can be modeled using the Product related objects.
/// </summary>
public class ProductNode
{
    /// <summary>
    /// Every field is skipped when null, so a partly filled node serializes only the fields that
    /// were set.
    /// </summary>
    [JsonProperty("id",NullValueHandling = NullValueHandling.Ignore)]
    public string Id { get; set; }

    [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
    public string Title { get; set; }

    [JsonProperty("descriptionHTML", NullValueHandling = NullValueHandling.Ignore)]
    public string DescriptionHtml { get; set; }

    [JsonProperty("category", NullValueHandling = NullValueHandling.Ignore)]
    public string Category { get; set; }


    /// <summary>
    /// Each entry pairs a name with a list of ProductOption, whose own values are plain objects.
    /// </summary>
    [JsonProperty("options", NullValueHandling = NullValueHandling.Ignore)]
    public List<ProductOptions> Options { get; set; }

    [JsonProperty("variants", NullValueHandling = NullValueHandling.Ignore)]
    public ProductVariants Variants { get; set; }
}

public class ProductOption
{
    public ProductOption()
    {

    }
    /// <summary>
    /// Keeps the caller's list itself, so later changes to it show up here, unlike ProductOptions
    /// which copies.
    /// </summary>
    public ProductOption(string name, List<object> values)
    {
        this.name = name;
        this.values = values;
    }
    [JsonProperty("name")]
    public string name { get; set; }

    /// <summary>
    /// A null list is left out of the JSON rather than sent as null; an empty list is still
    /// written.
    /// </summary>
    [JsonProperty("values",DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
    public List<object> values {get;set;}
}

public class ProductOptions
{
    public ProductOptions()
    {

    }

    public ProductOptions(string name, List<ProductOption> values)
    {
        this.name = name;
        // Copies the list so later changes to the caller's list don't reach this object; a null
        // argument throws.
        this.values = new List<ProductOption>(values);
    }

    public string name { get; set; }
    public List<ProductOption> values { get; set; }


}



public class ProductsPage
{
    public List<ProductNode> Products { get; set; }

    public string LastCursor { get; set; }
    public bool HasNextPage { get; set; }
}

public class ProductsResponse
{
    public ProductsData Products { get; set; }
}

/// <summary>
/// A product variant represents a different version of a product, such as differing sizes or differing colors.
/// </summary>
public class ProductVariant
{
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string Id { get; set; }

    /// <summary>
    /// The SKU (stock keeping unit) associated with the variant.
    /// </summary>
    [JsonProperty("sku", NullValueHandling = NullValueHandling.Ignore)]
    public string Sku { get; set; }


    /// <summary>
    /// The barcode (for example, ISBN, UPC, or GTIN) associated with the variant.
    /// </summary>
    [JsonProperty("barcode",NullValueHandling = NullValueHandling.Ignore)]
    public string Barcode { get; set; }

    /// <summary>
    /// The title of the variant.
    /// </summary>
    [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
    public string Title { get; set; }


    /// <summary>
    /// The price of the variant.
    /// </summary>
    [JsonProperty("price", NullValueHandling = NullValueHandling.Ignore)]
    public string Price { get; set; }


    /// <summary>
    /// An int is never null, so this is always written, as 0 when unset; a null in a response
    /// leaves it at 0.
    /// </summary>
    [JsonProperty("inventoryQuantity", NullValueHandling = NullValueHandling.Ignore)]
    public int InventoryQuantity { get; set; }

    [JsonProperty("inventoryItem", NullValueHandling = NullValueHandling.Ignore)]
    public InventoryItem InventoryItem { get; set; }

    /// <summary>
    /// The product that the variant belongs to.
    /// </summary>
    [JsonProperty("product", NullValueHandling = NullValueHandling.Ignore)]
    public ProductNode Product { get; set; }

    /// <summary>
    /// The selected options (for example: size: M).
    /// </summary>
    [JsonProperty("selectedOptions", NullValueHandling = NullValueHandling.Ignore)]
    public List<RT_Shopify_Integration.GraphQL.Models.Response.SelectedOption> SelectedOptions { get; set; }

}


/// <summary>
/// Same JSON shape as ProductVariants: an edges list whose items wrap each variant under node.
/// </summary>
public class ProductVariantEdge
{
    [JsonProperty("edges")]
    public List<ProductVariantNode> Edges { get; set; }
}

public class ProductVariantNode
{
    /// <summary>
    /// Maps the node key to Variant, so each edge exposes the variant directly.
    /// </summary>
    [JsonProperty("node")]
    public ProductVariant Variant { get; set; }
}

public class ProductVariants
{
    [JsonProperty("edges")]
    public List<ProductVariantNode> Edges { get; set; }
}

public class RT_Shopify_QuantityLink
{
    public long ProductId { get; set; }
    public long RT_ShopifyVariantFk_Id { get; set; }
    /// <summary>
    /// Numeric IDs only; the gid form comes from GetShopifyInventoryItemId.
    /// </summary>
    public long ShopifyInventoryItemId { get; set; }
    public int Quantity { get; set; }
    public string GetShopifyInventoryItemId() =>
        $"gid://shopify/InventoryItem/{ShopifyInventoryItemId}";

}

public class ShopifyLocationAddress
{
    public string Address1 { get; set; }
    public string City { get; set; }
    public string Province { get; set; }
    public string Country { get; set; }
}
public class ShopifyProductByIdResponse
{
    /// <summary>
    /// Here data holds a single node, unlike ShopifyProductResponse, which holds a paged edge list.
    /// </summary>
    public ProductByIdResponse Data { get; set; }
    public Extensions Extensions { get; set; }
}

public class ShopifyProductResponse
{
    public ProductsResponse Data { get; set; }
    public Extensions Extensions { get; set; }
}
/// <summary>
/// Product Variant Response Data Container
/// </summary>
public class ShopifyProductVariantResponse
{
    /// <summary>
    /// Variants are reached through data.productVariants.edges, each wrapped under node.
    /// </summary>
    [JsonProperty("data")]
    public VariantData Data { get; set; }
    [JsonProperty("extensions")]
    public Extensions Extensions { get; set; }
}

public class TaxLine
{
    public MoneySet PriceSet { get; set; }
    /// <summary>
    /// The proportion of the line price that the tax represents as a decimal.
    /// </summary>
    public decimal Rate { get; set; }

    /// <summary>
    /// The proportion of the line price that the tax represents as a percentage.
    /// </summary>
    public decimal RatePercentage { get; set; }

    /// <summary>
    /// The origin of the tax, based on what the shop being taxed is configured to.<br />
    /// This field is only returned if the tax line contains a tax rate. Possible values include:
    /// - SHOP:  Shop has nexus, but is not registered to remit tax in the jurisdiction where
    /// this order was placed.
    /// - CUST:  Shop has nexus, and is registered to collect tax in the jurisdiction this order was
    /// placed.
    /// - OUTOFNEXUS:  Shop does not have nexus in the jurisdiction this order was placed.
    /// </summary>
    public string Source { get; set; }


    /// <summary>
    /// The name of the tax.
    /// </summary>
    public string Title { get; set; }
}

public class ThrottleStatus
{
    [JsonProperty("maximumAvailable")]
    public double MaximumAvailable { get; set; }

    [JsonProperty("currentlyAvailable")]
    public double CurrentlyAvailable { get; set; }

    [JsonProperty("restoreRate")]
    public double RestoreRate { get; set; }
}

public class UserError
{
    /// <summary>
    /// Field is a list of path segments, not one dotted string.
    /// </summary>
    [JsonProperty("field")]
    public List<string> Field { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }
}

public class VariantData
{
    [JsonProperty("productVariants")]
    public ProductVariants ProductVariants { get; set; }
}

public class VariantPriceUpdateData
{
    public ProductVariantUpdate ProductVariantUpdate { get; set; }
}
#endregion
}
