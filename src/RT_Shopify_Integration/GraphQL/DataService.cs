/*
 * Posts GraphQL queries and mutations through the HttpClient held by a ShopifyClient and hands
 * back the raw response text. Most methods turn non-success HTTP statuses, and some turn
 * exceptions, into strings beginning "Error:" instead of throwing, so callers must inspect that
 * prefix. Most requests post to an empty relative URI, so the client's base address decides the
 * endpoint, while the variables-aware method posts to a fixed admin path. GetAllProductsPaged
 * loops FetchProductsPagedAsync and ParseProductsPage, feeding each page's last cursor into the
 * next request until pageInfo reports no further page.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_Shopify_Integration.GraphQL.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace RT_Shopify_Integration.GraphQL
{
    /// <summary>
    /// Holds no state of its own; every call reads the HttpClient from the ShopifyClient it is
    /// given, so headers and base address come from that object.
    /// </summary>
    public static class DataService
    {

        // =======================
        // Query
        // ==============================
        public static async Task<string> FetchProductsPagedAsync(ShopifyClient shopifyClient, string afterCursor = null)
        {
            HttpClient client = shopifyClient.Client;
            // Build pagination clause if cursor is provided
            string afterClause = afterCursor != null ? $", after: \"{afterCursor.Replace("\\", "\\\\").Replace("\"", "\\\"")}\"" : "";

            // Define the GraphQL query with pagination parameters
            string graphqlQuery = $@"
                   {{
                       products(first: 10{afterClause}) {{
                               edges {{
                                   cursor
                                   node {{
                                       id
                                       title
                                       descriptionHtml
                                       images(first: 1) {{
                                           edges {{
                                               node {{
                                                   src
                                               }}
                                           }}
                                       }}
                                   }}
                               }}
                               pageInfo {{
                                 hasNextPage
                               }}
                           }}
                   }}";

            // Prepare the HTTP content for the POST request
            StringContent requestContent = new StringContent(JsonConvert.SerializeObject(new { query = graphqlQuery }), Encoding.UTF8, "application/json");
            // An empty relative URI resolves to the client's BaseAddress, so that address must
            // already point at the GraphQL endpoint.
            HttpResponseMessage response = await client.PostAsync("", requestContent);

            if (response.IsSuccessStatusCode)
            {
                // Read and return the raw JSON response
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                // Only the status code is reported here; the response body is dropped.
                return $"Error: {response.StatusCode}";
            }
        }

        // =======================
        // Query
        // ==============================
        public static async Task<string> RunGQLQueryNoError(string graphqlQuery, ShopifyClient shopifyClient)
        {
            HttpClient client = shopifyClient.Client;

            string payload = JsonConvert.SerializeObject(new { query = graphqlQuery }); // Escape quotes, backslashes and newlines
            StringContent requestContent = new StringContent(payload, Encoding.UTF8, "application/json");
            // Exceptions from the request, such as network failures or timeouts, are not caught
            // here and propagate to the caller.
            HttpResponseMessage response = await client.PostAsync("", requestContent);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return $"Error: {response.StatusCode}";
            }
        }

        // RunGQLQueryNoError_GPT — POST + ShopifyClient
        public static async Task<string> RunGQLQueryNoError_GPT(string gql, object vars, ShopifyClient shopifyClient)
        {
            HttpClient client = shopifyClient.Client;

            // Variables travel separately from the query text, so values passed in vars need no
            // escaping inside the query string.
            var body = JsonConvert.SerializeObject(new GraphQLRequest { Query = gql, Variables = vars });
            using (var requestContent = new StringContent(body, Encoding.UTF8, "application/json"))
            using (var response = await client.PostAsync("/admin/api/2025-10/graphql.json", requestContent))
            {
                // The body is read before the status check so a failed call can include the
                // server's message after the status code.
                var content = await response.Content.ReadAsStringAsync();

                return response.IsSuccessStatusCode
                    ? content
                    : $"Error: {response.StatusCode} | {content}";
            }
        }



        // RunGQLQueryAsync — WITH logging
        public static async Task<string> RunGQLQueryAsync(
        string graphqlQuery,
        ShopifyClient shopifyClient,
        ILoggingService loggingService,
        ExCoreInfo exCoreInfo
         )
        {
            try
            {
                // Non-success statuses come back from this call as ordinary "Error:" strings, so
                // only thrown exceptions reach the catch block and get logged.
                return await RunGQLQueryNoError(graphqlQuery, shopifyClient);
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, exCoreInfo);
                // Uses the same "Error:" prefix as HTTP failures, so callers cannot tell a thrown
                // exception from a bad status by prefix alone.
                return $"Error: " + ex.Message;
            }
        }

        // RunGQLQueryAsync — WITHOUT logging, but uses ShopifyClient
        // Overload RunGQLQueryAsync function for ShopifyClient

        public static async Task<string> RunGQLQueryAsync(string graphqlQuery, ShopifyClient shopifyClient)
        {
            // Behaves like RunGQLQueryNoError but also turns thrown exceptions into "Error:"
            // strings, with nothing logged.
            try
            {
                HttpClient client = shopifyClient.Client;
                string payload = JsonConvert.SerializeObject(new { query = graphqlQuery }); // Escape quotes, backslashes and newlines
                StringContent requestContent = new StringContent(payload, Encoding.UTF8, "application/json");
                HttpResponseMessage response = await client.PostAsync("", requestContent);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();
                }
                else
                {
                    return $"Error: {response.StatusCode}";
                }
            }
            catch (Exception ex)
            {
                return $"Error: " + ex.Message;
            }
        }


        // =======================
        // Send POST request to Shopify GraphQL endpoint
        // ======================
        public static async Task<String> SendGraphqlRequest(string query, ShopifyClient shopifyClient)
        {
            // Serializes to a JSON object with a single query member, which lets the serializer
            // escape quotes and newlines in the query text.
            var payload = new
            {
                query = query
            };

            var content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");
            HttpClient client = shopifyClient.Client;

            HttpResponseMessage response = await client.PostAsync("", content);

            if (response.IsSuccessStatusCode)
            {
                // Return the raw JSON response
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                // Return error message
                return $"Error: {response.StatusCode}";
            }
        }

        // Retrieves all products by handling pagination internally
        public static async Task<List<ProductNode>> GetAllProductsPaged(ShopifyClient shopifyClient)
        {
            // Products accumulate across pages; for pages of 10, 10 and 4 items the loop makes
            // three requests and returns 24 products.
            List<ProductNode> allProducts = new List<ProductNode>();
            string lastCursor = null;
            bool hasMorePages = true;

            while (hasMorePages)
            {
                // Fetch a page of products using the cursor
                string jsonResponse = await FetchProductsPagedAsync(shopifyClient, lastCursor);
                // A failed page aborts the whole fetch with an exception, so no partial list is
                // returned.
                if (jsonResponse.StartsWith("Error:"))
                    throw new Exception("Failed to fetch products. " + jsonResponse);
                ProductsPage productsPage = ParseProductsPage(jsonResponse);

                // Append retrieved products to the aggregate list
                allProducts.AddRange(productsPage.Products);

                // Update pagination state
                lastCursor = productsPage.LastCursor;
                // The loop ends only when a page reports hasNextPage as false.
                hasMorePages = productsPage.HasNextPage;
            }
            return allProducts;
        }


        // Parses one page of products from the raw JSON response
        internal static ProductsPage ParseProductsPage(string jsonResponse)
        {
            // Member access below uses the JSON's own camelCase names, such as data, products and
            // pageInfo.
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            dynamic result = JsonConvert.DeserializeObject<dynamic>(jsonResponse, jsonSerializerSettings);
            // A response without data.products, such as a GraphQL error payload sent with a
            // success status, makes this dynamic access throw a RuntimeBinderException.
            bool hasNextPage = result.data.products.pageInfo.hasNextPage;
            List<ProductNode> products = new List<ProductNode>();
            string lastCursor = null;

            foreach (dynamic edge in result.data.products.edges)
            {
                // Each dynamic JSON value converts to the string property it is assigned to.
                products.Add(new ProductNode
                {
                    Id = edge.node.id,
                    Title = edge.node.title,
                    DescriptionHtml = edge.node.descriptionHtml
                });
                // Overwritten on every edge, so it ends as the cursor of the page's last product;
                // a page with no edges leaves it null.
                lastCursor = edge.cursor;
            }

            return new ProductsPage
            {
                Products = products,
                LastCursor = lastCursor,
                HasNextPage = hasNextPage
            };
        }



        /// <summary>
        /// The request object is serialized as given, so it must already carry the mutation and any
        /// variables.
        /// </summary>
        public static async Task<string> RunGQLMutationAsync(GraphQLRequest payload, ShopifyClient shopifyClient)
        {
            HttpClient client = shopifyClient.Client;
            string json = JsonConvert.SerializeObject(payload);
            StringContent requestContent = new StringContent(json, Encoding.UTF8, "application/json");

            HttpResponseMessage response = await client.PostAsync("", requestContent);

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                // Unlike the plain query methods, the error string includes the response body
                // after the status code.
                return $"Error: {response.StatusCode} - {await response.Content.ReadAsStringAsync()}";
            }
        }

        public static async Task<string> FetchOrdersSinceDateAsync(string sinceDate, ShopifyClient shopifyClient)
        {
            HttpClient client = shopifyClient.Client;
            // A null date becomes an empty string; backslashes and double quotes are escaped so
            // the value cannot close the outer GraphQL string literal, while it still sits inside
            // the single quotes of the search filter.
            string escapedSinceDate = (sinceDate ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");

            // GraphQL query: filtering orders created since sinceDate and including lineItems
            string graphqlQuery = $@"
                   {{
                           orders(first: 10, query: ""created_at:>'{escapedSinceDate}'"") {{
                               edges {{
                                   node {{
                                       id
                                       createdAt
                                       email
                                       totalTax
                                       totalPrice
                                       lineItems(first: 5) {{
                                           edges {{
                                               node {{
                                                   title
                                                   quantity
                                               }}
                                           }}
                                       }}
                                   }}
                               }}
                               pageInfo {{
                                   hasNextPage
                               }}
                           }}
                   }}";
            // The content is built outside the try block, so only the request and the body read
            // are covered by the catch.
            StringContent requestContent = new StringContent(JsonConvert.SerializeObject(new { query = graphqlQuery }), Encoding.UTF8, "application/json");

            try
            {
                HttpResponseMessage response = await client.PostAsync("", requestContent);

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();
                }
                else
                {
                    return $"Error: {response.StatusCode} - {await response.Content.ReadAsStringAsync()}";
                }
            }
            catch (Exception ex)
            {
                // This prefix is "Exception:", not "Error:", so callers that test only for
                // "Error:" must also check for it.
                return $"Exception: {ex.Message}";
            }
        }





    }
}
