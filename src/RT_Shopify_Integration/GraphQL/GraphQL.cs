/*
 * Keeps the Shopify Admin GraphQL documents as static strings, split into read queries and write
 * mutations, plus an equality comparer for option values. A caller places one of these strings in
 * a GraphQLRequest's Query and supplies the matching $-variables in Variables, so the variable
 * names and types declared in each document are the contract for that object. The selected fields
 * set the JSON shape that the result classes must mirror. Several queries use fixed first: limits
 * and request no cursor, so each returns a single page only.
 */
using System.Net.Http;
using Newtonsoft.Json;
using System.Collections.Generic;
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Input;
using RT_Shopify_Integration.GraphQL.Models.Edges;
using RT_Shopify_Integration.GraphQL.Models.Nodes;
using RT_Shopify_Integration.GraphQL.Models.Result;
using RT2_5.Models;

namespace RT_Shopify_Integration.GraphQL
{
    public static class Queries
    {
        #region GetFirst10

        /// <summary>
        /// Takes no variables and returns up to 10 products as edges/node, with id, title and
        /// descriptionHtml; no cursor or pageInfo is selected.
        /// </summary>
        public static string GetFirst10 = @"
            {
              products(first: 10) {
                edges {
                  node {
                    id
                    title
                    descriptionHtml
                  }
                }
              }
            }";
        #endregion

        #region GetFirst50
        /// <summary>
        /// Same shape as GetFirst10, but with a limit of 50 products.
        /// </summary>
        public static string GetFirst50 = @"
            {
              products(first: 50) {
                edges {
                  node {
                    id
                    title
                    descriptionHtml
                  }
                }
              }
            }";
        #endregion


        #region ProductOption
        /// <summary>
        /// Requires $id as a product global id. Variants are read through nodes rather than edges,
        /// capped at 250, and optionValues shows which values have variants.
        /// </summary>
        public static string getProductWithOptions = @"
    query getProductWithOptions($id: ID!) {
      product(id: $id) {
        id
        title
        vendor
        options {
          id
          name
          position
          values
          optionValues {
            id
            name
            hasVariants
          }
        }
        variants(first: 250) {
          nodes {
            id
            title
            barcode
            selectedOptions {
              name
              value
            }
          }
        }
      }
    }
";
        #endregion




        #region GetProductVariantsQuery

        /// <summary>
        /// Requires $productId and returns only the id and barcode of up to 100 variants under
        /// edges/node.
        /// </summary>
        public static string GetProductVariantsQuery = @"
    query GetProductVariants($productId: ID!) {
      product(id: $productId) {
        variants(first: 100) {
          edges {
            node {
              id
              barcode
            }
          }
        }
      }
    }
";
        #endregion

        #region GetVariantInventoryItemsQuery
        /// <summary>
        /// Looks up many variants in one call. The inline fragment fills in id and inventoryItem
        /// only for ids that resolve to a ProductVariant. Ids of other types come back as empty
        /// objects, and unknown ids come back as null entries.
        /// </summary>
        public static string GetVariantInventoryItemsQuery = @"
    query GetVariantInventoryItems($variantIds: [ID!]!) {
      nodes(ids: $variantIds) {
        ... on ProductVariant {
          id
          inventoryItem {
            id
          }
        }
      }
    }
";
        #endregion


        #region GetLocationsQuery
        /// <summary>
        /// Takes no variables and returns up to 100 locations, with legacyResourceId (the numeric
        /// id) and address. This edges/node shape is what LocationsData, LocationsConnection and
        /// LocationEdge mirror.
        /// </summary>
        public static string GetLocationsQuery = @"
    query GetLocations {
      locations(first: 100) {
        edges {
          node {
            id
            name
            legacyResourceId
            address {
              address1
              city
              province
              country
            }
          }
        }
      }
    }
";
        #endregion

        #region GetInventoryLevelsQuery
        /// <summary>
        /// Takes inventory item global ids and, for each one, lists at most 10 inventory levels
        /// with their location. Levels at an eleventh or later location are not returned.
        /// </summary>
        public static string GetInventoryLevelsQuery = @"
    query GetInventoryLevels($inventoryItemIds: [ID!]!) {
  nodes(ids: $inventoryItemIds) {
    ... on InventoryItem {
      id
      inventoryLevels(first: 10) {
        edges {
          node {
            id
            location {
              id
              name
            }
          }
        }
      }
    }
  }
}
";
        #endregion

        #region GetVariantsQuery
        /// <summary>
        /// Takes product ids and returns each product's first 100 variants, with sku, barcode,
        /// inventoryItem id and selectedOptions. Each selected option carries both value and
        /// optionValue.name.
        /// </summary>
        public static string GetVariantsQuery = @"
    query GetVariantsForProducts($ids: [ID!]!) {
      nodes(ids: $ids) {
        ... on Product {
          id
          title
          variants(first: 100) {
            edges {
              node {
                id
                title
                barcode
                sku
                selectedOptions{ 
                    name
                    optionValue { name }
                    value
                }
                inventoryItem {
                  id
                }
              }
            }
          }
        }
      }
    }
";
        #endregion
    }

    /// <summary>
    /// Write operations. Each one selects userErrors, except ActivateInventoryItemMutation, so
    /// validation failures come back inside the payload and not as top-level errors.
    /// </summary>
    public static class Mutations
    {
        #region variantCreateOnExistingProduct
        /// <summary>
        /// Runs the same productVariantsBulkCreate operation without the strategy argument, and
        /// selects each new variant's selectedOptions in place of its barcode.
        /// </summary>
        private const string variantCreateOnExistingProduct = @"
mutation ProductVariantsCreate($productId: ID!, $variants: [ProductVariantsBulkInput!]!) {
  productVariantsBulkCreate(productId: $productId, variants: $variants) {
    productVariants {
      id
      title
      selectedOptions {
        name
        value
      }
    }
    userErrors {
      field
      message
    }
  }
}";
        #endregion

        #region CreateProductWithOptions

        /// <summary>
        /// Takes a ProductInput and returns the new product's options with their optionValues, plus
        /// only the first 5 variants.
        /// </summary>
        public static string CreateProductWithOptionsMutation = @"
    mutation CreateProductWithOptions($input: ProductInput!) {
      productCreate(input: $input) {
        userErrors {
          field
          message
        }
        product {
          id
          title
          status
          options {
            id
            name
            position
            values
            optionValues {
              id
              name
              hasVariants
            }
          }
          variants(first: 5) {
            nodes {
              id
              title
              selectedOptions {
                name
                value
              }
            }
          }
        }
      }
    }";

        #endregion


        #region productVariantsBulkCreate

        /// <summary>
        /// $strategy has no "!", so it may be left out of the variables object, and the server
        /// default then applies. It is a GraphQL variable, so it belongs in Variables and not in
        /// GraphQLRequest.Strategy.
        /// </summary>
        public static string productVariantsBulkCreate = @"
    mutation productVariantsBulkCreate($productId: ID!, $variants: [ProductVariantsBulkInput!]!, $strategy: ProductVariantsBulkCreateStrategy) {
      productVariantsBulkCreate(productId: $productId, variants: $variants, strategy: $strategy) {
        productVariants {
          id
          title
          barcode
        }
        userErrors {
          field
          message
        }
      }
    }
";
        #endregion

        #region createVariantMutation
        /// <summary>
        /// Creates one variant from a ProductVariantInput and returns only its id.
        /// </summary>
        public static string createVariantMutation = @"mutation productVariantCreate($input: ProductVariantInput!) {
          productVariantCreate(input: $input) {
            productVariant {
              id
            }
            userErrors {
              field
              message
            }
          }
        }"; 
        #endregion

        #region productDeleteMutation
        /// <summary>
        /// Returns deletedProductId and userErrors, which is the shape ProductDeleteResult mirrors.
        /// </summary>
        public static string productDeleteMutation = @"
    mutation DeleteProduct($input: ProductDeleteInput!) {
      productDelete(input: $input) {
        deletedProductId
        userErrors {
          field
          message
        }
      }
    }
";
        #endregion



        #region inventoryAdjustQuantityMutation
        /// <summary>
        /// The inventoryLevel and userErrors selected here map onto InventoryAdjustQuantityResult,
        /// which is reached through InventoryAdjustQuantityData.
        /// </summary>
        public static string InventoryAdjustQuantityMutation = @"
    mutation AdjustInventory($input: InventoryAdjustQuantityInput!) {
      inventoryAdjustQuantity(input: $input) {
        inventoryLevel {
          id
          location {
            id
            name
          }
          available
        }
        userErrors {
          field
          message
        }
      }
    }
"; 
        #endregion


        #region ActivateInventoryItemMutation
        /// <summary>
        /// Inside the verbatim string, "" stands for one quote character, so the server receives
        /// names: ["available"]. $available is optional. No userErrors are selected, so failures
        /// show up only as top-level GraphQL errors.
        /// </summary>
        public static string ActivateInventoryItemMutation = @"
    mutation ActivateInventoryItem($inventoryItemId: ID!, $locationId: ID!, $available: Int) {
      inventoryActivate(inventoryItemId: $inventoryItemId, locationId: $locationId, available: $available) {
        inventoryLevel {
          id
          quantities(names: [""available""]) {
            name
            quantity
          }
          item {
            id
          }
          location {
            id
          }
        }
      }
    }
"; 
        #endregion

        #region InventorySetQuantitiesMutation
        /// <summary>
        /// Returns the adjustment group with a delta and quantityAfterChange for each change. Its
        /// userErrors also carry a code.
        /// </summary>
        public static string InventorySetQuantitiesMutation = @"
 mutation inventorySetQuantities($input: InventorySetQuantitiesInput!) {
  inventorySetQuantities(input: $input) {
    inventoryAdjustmentGroup {
      reason
      referenceDocumentUri
      changes {
        name
        delta
        quantityAfterChange
      }
    }
    userErrors {
      code
      field
      message
    }
  }
}
"; 
        #endregion

        #region InventorySetMutation
        /// <summary>
        /// Has the same selection as InventorySetQuantitiesMutation; only the operation name
        /// differs.
        /// </summary>
        public static string InventorySetMutation = @"
 mutation InventorySet($input: InventorySetQuantitiesInput!) {
  inventorySetQuantities(input: $input) {
    inventoryAdjustmentGroup {
      reason
      referenceDocumentUri
      changes {
        name
        delta
        quantityAfterChange
      }
    }
    userErrors {
      code
      field
      message
    }
  }
}
"; 
        #endregion

        #region UpdateVariantsMutation
        /// <summary>
        /// Updates many variants of the one product named by $productId and returns each variant's
        /// id and price. The productVariants and userErrors it selects match BulkUpdateResult.
        /// </summary>
        public static string UpdateVariantsMutation = @"
    mutation productVariantsBulkUpdate($productId: ID!, $variants: [ProductVariantsBulkInput!]!) {
     productVariantsBulkUpdate(productId: $productId, variants: $variants) {
        product {
          id
        }
        productVariants {
          id
          price
        }
        userErrors {
          field
          message
        }
      }
    }
";
        #endregion



        
        #region inventoryBulkToggleActivationMutation
        /// <summary>
        /// Activates or deactivates one inventory item at several locations at once, with one
        /// InventoryBulkToggleActivationInput per location. The "" pairs become literal quotes
        /// around available.
        /// </summary>
        public static string InventoryBulkToggleActivationMutation = @"
    mutation inventoryBulkToggleActivation($inventoryItemId: ID!, $inventoryItemUpdates: [InventoryBulkToggleActivationInput!]!) {
      inventoryBulkToggleActivation(inventoryItemId: $inventoryItemId, inventoryItemUpdates: $inventoryItemUpdates) {
        inventoryItem {
          id
        }
        inventoryLevels {
          id
          quantities(names: [""available""]) {
            name
            quantity
          }
          location {
            id
          }
        }
        userErrors {
          field
          message
          code
        }
      }
    }
"; 
        #endregion


        #region inventoryItemUpdateMutation
public static string inventoryItemUpdateMutation = @"
    mutation inventoryItemUpdate($id: ID!, $input: InventoryItemInput!) {
        inventoryItemUpdate(id: $id, input: $input) {
            inventoryItem {
                id
                sku
            }
            userErrors {
                field
                message
            }
        }
    }
";
#endregion
    }
}

namespace RT_Shopify_Integration.GraphQL.Tools
{
    using OptionValue = RT_Shopify_Integration.GraphQL.Models.Input.OptionValue;
    #region INPUT

    /// <summary>
    /// Treats two option values as the same when both name and optionName match, for use with sets,
    /// Distinct or dictionary keys.
    /// </summary>
    public class OptionValueComparer : IEqualityComparer<OptionValue>
    {
        public bool Equals(OptionValue x, OptionValue y)
        {
            // A null on either side gives false, so even two nulls compare unequal.
            if (x == null || y == null)
                return false;

            // String == is ordinal and case-sensitive, so ("Color","Red") and ("Color","red") are
            // two distinct values.
            return x.name == y.name && x.optionName == y.optionName;
        }

        public int GetHashCode(OptionValue obj)
        {
            // Hashes the same two fields that Equals compares, so equal values always land in the
            // same bucket. A null obj throws here, while null name fields hash without error.
            return (obj.optionName, obj.name).GetHashCode();
        }
    }
    #endregion
}
