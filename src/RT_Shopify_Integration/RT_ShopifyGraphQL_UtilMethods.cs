/*
 * Talks to Shopify's GraphQL API through DataService.RunGQLMutationAsync and works on the raw
 * response text it returns. Fetching locations parses the result into nodes and throws on any
 * failure. Pushing quantities matches each variant to an on-hand row by product id and builds
 * inventory inputs keyed by gid. It sends them as one batched set-quantities mutation and falls
 * back to one request per item when the batch reports an invalid inventory item. The push reports
 * everything through a returned text log; exceptions are caught and only their message is
 * appended.
 */
using  RT_Shopify_Integration.GraphQL;
using  RT_Shopify_Integration.GraphQL.Models;
using  RT_Shopify_Integration.GraphQL.Models.Input;
using  RT_Shopify_Integration.GraphQL.Models.Response;
using  RT2_5.Models;
using  RT2_5.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace  RT_Shopify_Integration
{
    public static class ShopifyGraphQL_Util
    {

        /// <summary>
        /// A response starting with "Error:" is not parsed. That case, and a parse that lacks Data
        /// or Locations, both end in the generic exception below. On success, the edge nodes are
        /// returned in response order.
        /// </summary>
        public static async Task< List<  RT_Shopify_Integration.GraphQL.Models.Nodes.LocationNode>> FetchLocationsFromShopifyAsync(ShopifyClient shopifyClient)
        {
            var graphQLRequest = new  RT_Shopify_Integration.GraphQL.Models.GraphQLRequest
            {
                Query =  RT_Shopify_Integration.GraphQL.Queries.GetLocationsQuery
            };
            var response = await  RT_Shopify_Integration.GraphQL.DataService.RunGQLMutationAsync(graphQLRequest, shopifyClient);
            var parsedResponse = response.StartsWith("Error:") ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<GetLocationsResponse>(response);
            if (parsedResponse != null && parsedResponse.Data != null && parsedResponse.Data.Locations != null)
            {
                return parsedResponse.Data.Locations.Edges.Select(edge => edge.Node).ToList();
            }
            throw new Exception("Failed to fetch locations.");
        }


        /// <summary>
        /// Returns a newline-separated log instead of throwing. A null variants list fails on Count
        /// inside the try, so only the exception message is logged. The variant check runs before
        /// the location check, so an empty list is reported even when no location is set.
        /// </summary>
        public static async Task<string> PushQuantities(
            ShopifyClient shopifyClient,
            string locationId,
            List<RT2_5.Models.viewGetOnHandQty> storeQuantities,
            List<RT2_5.Models.ShopifyVariant> shopifyVariants)
        {
            string log = string.Empty;
            try
            {
                if (shopifyVariants.Count == 0)
                {
                    log += Environment.NewLine + "No Variants Passed";
                    return log;
                }
                if (string.IsNullOrWhiteSpace(locationId))
                {
                    log += Environment.NewLine + "No Locations Mapped in Shopify Setup";
                    return log;
                }

                var pushList = new List<GraphQL.Models.RT_Shopify_QuantityLink>();

                log += $"{Environment.NewLine}ShopifyVariants: {shopifyVariants.Count()} Require a Quantity Push";
                foreach (var shopifyVariant in shopifyVariants.ToList())
                {
                    var qLink = new GraphQL.Models.RT_Shopify_QuantityLink();
                    // A null product key becomes 0 and a null inventory item id becomes 0; the
                    // second is filtered out before sending.
                    qLink.ProductId = shopifyVariant.RTProductFKId ?? 0;
                    qLink.RT_ShopifyVariantFk_Id = shopifyVariant.RTPKId;
                    qLink.ShopifyInventoryItemId = shopifyVariant.ShopifyInventoryItemId ?? 0;
                    // The first on-hand row with a matching ProductId is used; any later
                    // duplicates are ignored.
                    var sq = storeQuantities.FirstOrDefault(p => p.ProductId == qLink.ProductId);
                    if (sq == null || sq.IsNullEntity)
                    {
                        log += Environment.NewLine + " InvStoreQty not found, skipping";
                        continue;
                    }
                    else
                    {
                        qLink.Quantity = (int)DecimalTools.Truncate(sq?.OnHandQty ?? 0, 0);
                        log += $"{Environment.NewLine}Added Quantity to Push: {qLink.Quantity} ProductId: {qLink.ProductId} ShopifyInventoryItemId:{qLink.ShopifyInventoryItemId}";
                    }

                    pushList.Add(qLink);
                }


                
                var quantities = pushList
                    .Where(o => o.ShopifyInventoryItemId  > 0)
                    .Select(item => new InventoryQuantityInput
                    {
                        InventoryItemId = $"gid://shopify/InventoryItem/{item.ShopifyInventoryItemId}",
                        LocationId = locationId,
                        Quantity = item.Quantity,
                        CompareQuantity = null
                    })
                    .ToList();

                // Returns before any request when every variant was skipped or lacked an inventory
                // item id.
                if (quantities.Count() == 0)
                {
                    log += Environment.NewLine + "No Quantities to push";
                    return log;
                }

                // Construct the input
                var inventorySetQuantitiesInput = new InventorySetQuantitiesInput
                {
                    IgnoreCompareQuantity = true,
                    Name = "available",
                    Reason = "correction",
                    Quantities = quantities
                };

                // Prepare the GraphQL request
                var graphQLRequest = new GraphQLRequest
                {
                    Query = Mutations.InventorySetQuantitiesMutation,
                    Variables =
                    new
                    {
                        input = inventorySetQuantitiesInput
                    }
                };

                // Execute the mutation
                var response = await DataService.RunGQLMutationAsync(graphQLRequest, shopifyClient);
                
                // This is a substring test on the raw text. On a hit, every item, valid ones
                // included, is resent in its own request, so good quantities still get set. Only
                // solo responses that again contain INVALID_INVENTORY_ITEM are logged; other solo
                // failures and successes add nothing. No response is parsed on this path.
                if (response.Contains("INVALID_INVENTORY_ITEM"))
                {
                    log += Environment.NewLine + "Inventory Item Was Invalid: " + response;
                    log += Environment.NewLine + "Retrying Individually";

                    foreach (var item in quantities)
                    {
                        var inventorySetQuantitiesInputSolo = new InventorySetQuantitiesInput
                        {
                            IgnoreCompareQuantity = true,
                            Name = "available",
                            Reason = "correction",
                            Quantities = new List<InventoryQuantityInput> { item }
                        };

                        // Prepare the GraphQL request
                        var graphQLRequestSolo = new GraphQLRequest
                        {
                            Query = Mutations.InventorySetQuantitiesMutation,
                            Variables = new
                            {
                                input = inventorySetQuantitiesInputSolo
                            }
                        };

                        // Execute the mutation
                        var responseSolo = await DataService.RunGQLMutationAsync(graphQLRequestSolo, shopifyClient);
                        
                        if (responseSolo.Contains("INVALID_INVENTORY_ITEM"))
                        {
                            // Then log it and move on.
                            log += Environment.NewLine + "INVALID_INVENTORY_ITEM - Quantity Failed to Push InventoryItemId:" + item.InventoryItemId;
                        }


                    }

                    return log; // This breaks out.
                }
                else
                {
                    // The match is ordinal and case-sensitive, so text such as "userErrors" does
                    // not trigger it; that lets the user-error loop below still report field
                    // messages.
                    if (response.Contains("error"))
                    {
                        log += Environment.NewLine + "Error: " + response;
                        return log;
                    }
                }

                var setQuantitiesResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<InventorySetQuantitiesResponse>(response);

                // Handle the response
                if (setQuantitiesResponse != null && setQuantitiesResponse.Data != null)
                {


                        // A null adjustment group, including a null InventorySetQuantities, is
                        // logged as "no change" and not treated as a failure; user errors are
                        // still checked below.
                        if (setQuantitiesResponse.Data.InventorySetQuantities?.InventoryAdjustmentGroup == null)
                    {
                        log += Environment.NewLine + "InventoryAdjustmentGroup returned a Null. Indicating No change needed.";
                    }
                        else
                        {
                            var adjustments = setQuantitiesResponse.Data.InventorySetQuantities.InventoryAdjustmentGroup;
                            if (adjustments != null)
                            {
                                foreach (var change in adjustments.Changes)
                                {
                                    log += $"{Environment.NewLine}Change Name: {change.Name}, Delta: {change.Delta}";
                                }
                            }

                        }

                    if (setQuantitiesResponse?.Data?.InventorySetQuantities?.UserErrors?.Any() == true)
                    {
                        foreach (var error in setQuantitiesResponse.Data.InventorySetQuantities.UserErrors)
                        {
                            // The field path is joined with dots, so ["input","quantities","0"]
                            // becomes "input.quantities.0". A null path gives an empty string.
                            log += $"{Environment.NewLine}Error Field: {string.Join(".", error.Field ?? new List<string>())}, Message: {error.Message}";
                        }
                    }
                }
                else
                {
                    log += Environment.NewLine + "Failed to set inventory quantities.";
                }
            }
            catch (Exception ex)
            {
                // Only the message is appended; log lines written before the exception are kept
                // and returned.
                log += Environment.NewLine + ex.Message;
            }

            return log;
        }

    }
}
