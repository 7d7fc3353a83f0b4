// Plays the calling RT2_5 program: lists the shop's locations, products and recent orders,
// then pushes one variant's on-hand quantity to the first location and prints the log.
// Usage: dotnet run --project example -- ENDPOINT TOKEN [SINCE_DATE]
using System;
using System.Collections.Generic;
using RT2_5.Models;
using RT_Shopify_Integration;
using RT_Shopify_Integration.GraphQL;

if (args.Length < 2)
{
    Console.WriteLine("Usage: dotnet run --project example -- ENDPOINT TOKEN [SINCE_DATE]");
    return 1;
}
var client = new ShopifyClient(args[0], args[1]);

var locations = await ShopifyGraphQL_Util.FetchLocationsFromShopifyAsync(client);
foreach (var location in locations)
    Console.WriteLine($"Location {location.LegacyResourceId}: {location.Name}, {location.Address?.City}");

foreach (var product in await DataService.GetAllProductsPaged(client))
    Console.WriteLine($"Product {product.Id}: {product.Title}");

Console.WriteLine("Orders: " + await DataService.FetchOrdersSinceDateAsync(args.Length > 2 ? args[2] : "2026-11-01", client));

var onHand = new List<viewGetOnHandQty> { new viewGetOnHandQty { ProductId = 1, OnHandQty = 6 } };
var variants = new List<ShopifyVariant> { new ShopifyVariant { RTPKId = 11, RTProductFKId = 1, ShopifyInventoryItemId = 5001 } };
Console.WriteLine("Push log:" + await ShopifyGraphQL_Util.PushQuantities(client, locations[0].Id, onHand, variants));
return 0;
