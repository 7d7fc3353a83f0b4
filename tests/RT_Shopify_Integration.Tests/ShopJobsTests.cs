using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_Shopify_Integration;
using RT_Shopify_Integration.GraphQL;
using RT_Shopify_Integration.GraphQL.Models.Input;
using Xunit;

public class ShopJobsTests : IClassFixture<ShopServer>
{
    private readonly ShopServer server;

    public ShopJobsTests(ShopServer server) => this.server = server;

    [Fact]
    public async Task GetAllProductsPaged_ReturnsEveryProductOnceInOrder()
    {
        var products = await DataService.GetAllProductsPaged(server.Client());

        // Enumerable.Range(1001, 13) gives ids 1001 through 1013, so this checks the count and the
        // order, and that paging neither repeats nor skips a product.
        Assert.Equal(Enumerable.Range(1001, 13).Select(id => $"gid://shopify/Product/{id}"), products.Select(p => p.Id));
        Assert.Equal(("Classic Denim Jeans", "<p>Straight leg, mid rise.</p>"), (products[0].Title, products[0].DescriptionHtml));
    }

    [Fact]
    public async Task ProductsAndLocations_FailWithTheirOwnMessageOnErrorStatus()
    {
        // The token "wrong" makes the server answer 401 Unauthorized. The products call puts that
        // status in its message, while the locations call does not.
        var products = await Assert.ThrowsAsync<Exception>(() => DataService.GetAllProductsPaged(server.Client("wrong")));
        Assert.Equal("Failed to fetch products. Error: Unauthorized", products.Message);
        var locations = await Assert.ThrowsAsync<Exception>(() => ShopifyGraphQL_Util.FetchLocationsFromShopifyAsync(server.Client("wrong")));
        Assert.Equal("Failed to fetch locations.", locations.Message);
    }

    [Fact]
    public async Task FetchOrdersSinceDateAsync_ReturnsOrdersAfterTheDateWithLineItems()
    {
        // The cutoff is a full UTC timestamp rather than a date, and only orders 9003 and 9004
        // fall after it.
        var json = JObject.Parse(await DataService.FetchOrdersSinceDateAsync("2026-11-05T14:30:00Z", server.Client()));
        var orders = json["data"]["orders"]["edges"].Select(e => e["node"]).ToList();

        Assert.Equal(new[] { "gid://shopify/Order/9003", "gid://shopify/Order/9004" }, orders.Select(o => (string)o["id"]));
        var lineItems = orders[1]["lineItems"]["edges"].Select(e => $"{e["node"]["quantity"]} {e["node"]["title"]}");
        Assert.Equal(new[] { "1 Work Boots", "1 Leather Belt", "2 Flannel Shirt" }, lineItems);
    }

    [Fact]
    public async Task FetchLocationsFromShopifyAsync_ReturnsLocationsWithAddress()
    {
        var locations = await ShopifyGraphQL_Util.FetchLocationsFromShopifyAsync(server.Client());

        Assert.Equal(new[] { "Main Street Store", "Warehouse" }, locations.Select(l => l.Name));
        Assert.Equal(71002, locations[1].LegacyResourceId);
        Assert.Equal(("400 Industrial Way", "Joliet", "Illinois", "United States"),
            (locations[1].Address.Address1, locations[1].Address.City, locations[1].Address.Province, locations[1].Address.Country));
    }

    private const string MainStore = "gid://shopify/Location/71001";

    /// <summary>
    /// Builds both lists from one tuple per product. A row with a null onHand gets no
    /// viewGetOnHandQty, but every row gets a ShopifyVariant. Its RTPKId is productId * 10, so
    /// product 1 gives 11, and its ShopifyInventoryItemId may be null.
    /// </summary>
    private Task<string> Push(string locationId, params (long productId, decimal? onHand, long? inventoryItemId)[] rows) =>
        ShopifyGraphQL_Util.PushQuantities(server.Client(), locationId,
            rows.Where(r => r.onHand != null).Select(r => new viewGetOnHandQty { ProductId = r.productId, OnHandQty = r.onHand }).ToList(),
            rows.Select(r => new ShopifyVariant { RTPKId = r.productId * 10, RTProductFKId = r.productId, ShopifyInventoryItemId = r.inventoryItemId }).ToList());

    [Fact]
    public async Task PushQuantities_LogsEachChangeThenNoChangeOnRepeat()
    {
        // Item 5001 stands at 4 and 5002 at 0 in the main store; 2.9 on hand is pushed as 2.
        var log = await Push(MainStore, (1, 2.9m, 5001), (2, 5m, 5002));

        // From the stock stated above: 2 minus 4 gives -2 for item 5001, and 5 minus 0 gives 5 for
        // item 5002.
        Assert.Contains("Change Name: available, Delta: -2", log);
        Assert.Contains("Change Name: available, Delta: 5", log);

        // The same push again finds both quantities already set, so no adjustment group comes back
        // and no Delta is logged.
        log = await Push(MainStore, (1, 2.9m, 5001), (2, 5m, 5002));
        Assert.Contains("InventoryAdjustmentGroup returned a Null. Indicating No change needed.", log);
        Assert.DoesNotContain("Delta", log);
    }

    [Fact]
    public async Task PushQuantities_RetriesOneByOneWhenAnInventoryItemIsUnknown()
    {
        // 4242 is not an inventory item in the shop, so the batch fails and the items are resent
        // one at a time. After the retry marker only 4242 is logged as failing, because 5003 goes
        // through.
        var log = await Push(MainStore, (3, 1m, 5003), (4, 8m, 4242));

        Assert.Contains("Retrying Individually", log);
        Assert.Contains("INVALID_INVENTORY_ITEM - Quantity Failed to Push InventoryItemId:gid://shopify/InventoryItem/4242", log);
        Assert.DoesNotContain("InventoryItemId:gid://shopify/InventoryItem/5003", log.Split("Retrying Individually")[1]);
        // A second push of 5003 shows that the one-by-one retry already set it to 1.
        Assert.Contains("No change needed", await Push(MainStore, (3, 1m, 5003)));
    }

    [Fact]
    public async Task PushQuantities_LogsUserErrorWithFieldPathForUnknownLocation()
    {
        // A location id the shop does not know comes back as a user error, and its field path
        // points at the first quantity's locationId.
        var log = await Push("gid://shopify/Location/404", (5, 3m, 5004));

        Assert.Contains("Error Field: input.quantities.0.locationId, Message: The specified location could not be found.", log);
    }

    [Fact]
    public async Task PushQuantities_ReturnsEarlyWhenNothingCanBePushed()
    {
        // Each case returns early with its own closing message: no rows, a blank location id, a
        // row with no on-hand value, or a variant with no inventory item id.
        Assert.EndsWith("No Variants Passed", await Push(MainStore));
        Assert.EndsWith("No Locations Mapped in Shopify Setup", await Push(" ", (6, 1m, 5006)));

        var noOnHandRow = await Push(MainStore, (6, null, 5006));
        Assert.Contains("InvStoreQty not found, skipping", noOnHandRow);
        Assert.EndsWith("No Quantities to push", noOnHandRow);

        Assert.EndsWith("No Quantities to push", await Push(MainStore, (6, 1m, null)));
    }

    [Fact]
    public async Task RunGQLQueryNoError_SendsMultiLineAndEscapedQuery()
    {
        var body = await DataService.RunGQLQueryNoError(Queries.GetFirst10, server.Client());

        Assert.Equal(10, JObject.Parse(body)["data"]["products"]["edges"].Count());
        // The three entry points send the same query and return the same response body.
        Assert.Equal(body, await DataService.SendGraphqlRequest(Queries.GetFirst10, server.Client()));
        Assert.Equal(body, await DataService.RunGQLQueryAsync(Queries.GetFirst10, server.Client()));

        var escaped = await DataService.RunGQLQueryNoError(
            "{ orders(first: 5, query: \"created_at:>'2026-11-30' tag:\\\"vip\\\"\") { edges { node { id } } } }", server.Client());
        Assert.Equal("gid://shopify/Order/9004", (string)JObject.Parse(escaped)["data"]["orders"]["edges"].Single()["node"]["id"]);
    }

    [Fact]
    public void Variant_SerializesTaxableFalse()
    {
        // The expected JSON holds only taxable, so false must be written rather than dropped,
        // while the unset members are left out.
        Assert.Equal("{\"taxable\":false}", JsonConvert.SerializeObject(new Variant { Taxable = false }));
    }

    [Fact]
    public async Task RunGQLQueryNoError_GPT_SendsVariables()
    {
        // Variables travel as an anonymous object, and n = 1 limits the result to the first
        // location.
        var body = await DataService.RunGQLQueryNoError_GPT(
            "query Locations($n: Int!) { locations(first: $n) { edges { node { name } } } }", new { n = 1 }, server.Client());

        Assert.Equal("Main Street Store", (string)JObject.Parse(body)["data"]["locations"]["edges"].Single()["node"]["name"]);
    }

    [Fact]
    public async Task RunGQLQueryNoError_WrongTokenIsUnauthorized()
    {
        // With a bad token this method returns the error text instead of throwing.
        Assert.Equal("Error: Unauthorized", await DataService.RunGQLQueryNoError(Queries.GetFirst10, server.Client("wrong")));
    }

    /// <summary>
    /// Records each call, so the test can see exactly what RunGQLQueryAsync hands to the logging
    /// service.
    /// </summary>
    private sealed class RecordingLog : ILoggingService
    {
        public readonly List<(Exception, ExCoreInfo)> Logged = new List<(Exception, ExCoreInfo)>();
        public void LogException(Exception ex, ExCoreInfo exCoreInfo) => Logged.Add((ex, exCoreInfo));
    }

    [Fact]
    public async Task RunGQLQueryAsync_HandsConnectionFailureToLoggingService()
    {
        // Binding to port 0 and then stopping the listener leaves a port with nothing listening on
        // it, so the request fails to connect.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var logging = new RecordingLog();
        var info = new ExCoreInfo();

        var result = await DataService.RunGQLQueryAsync(Queries.GetFirst10,
            new ShopifyClient($"http://127.0.0.1:{port}/admin/api/2025-10/graphql.json", ShopServer.Token), logging, info);

        // The failure is logged exactly once, with the same ExCoreInfo instance that was passed
        // in. The returned string is "Error: " followed by that exception's message.
        var (ex, loggedInfo) = Assert.Single(logging.Logged);
        Assert.Equal("Error: " + ex.Message, result);
        Assert.Same(info, loggedInfo);
    }
}
