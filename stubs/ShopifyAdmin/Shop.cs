// Stand-in for the Shopify Admin GraphQL API, written for this project:
// the shop it serves, loaded from shop.json and held in memory, and the work of each operation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GraphQL;
using Newtonsoft.Json;

namespace ShopifyAdmin
{
    public class Shop
    {
        public List<Product> Products { get; set; }
        public List<Location> Locations { get; set; }
        public List<InventoryItem> InventoryItems { get; set; }
        public List<Order> Orders { get; set; }

        public static Shop Load(string path) => JsonConvert.DeserializeObject<Shop>(File.ReadAllText(path));

        // A connection over items in their fixed order: at most `first`, starting after the item whose cursor is given.
        public static object Connection<T>(List<T> items, int first, Func<T, string> cursor, string after = null)
        {
            int start = 0;
            if (after != null)
            {
                start = items.FindIndex(i => cursor(i) == after) + 1;
                if (start == 0)
                    throw new ExecutionError($"Invalid cursor '{after}'.");
            }
            var page = items.Skip(start).Take(Math.Max(first, 0)).ToList();
            return new
            {
                edges = page.Select(i => new { cursor = cursor(i), node = i }).ToList(),
                pageInfo = new { hasNextPage = start + page.Count < items.Count }
            };
        }

        // Keeps the orders that the search query "created_at:>'DATE'" names, or all of them when it names none.
        public List<Order> OrdersMatching(string query)
        {
            var match = Regex.Match(query ?? "", @"created_at:>'([^']*)'");
            if (!match.Success)
                return Orders;
            var since = ParseDate(match.Groups[1].Value);
            return Orders.Where(o => ParseDate(o.CreatedAt) > since).ToList();
        }

        private static DateTimeOffset ParseDate(string text) =>
            DateTimeOffset.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);

        // Sets the named quantity of each item at its location, all or none.
        public object SetQuantities(SetQuantitiesInput input)
        {
            lock (this)
            {
                var userErrors = new List<object>();
                // Only the name available is accepted here, while the real inventorySetQuantities
                // also accepts on_hand.
                if (input.Name != "available")
                    userErrors.Add(UserError("INVALID_NAME", "The quantity name must be available.", "input", "name"));
                for (int i = 0; i < input.Quantities.Count; i++)
                {
                    var quantity = input.Quantities[i];
                    if (!InventoryItems.Any(item => item.Id == quantity.InventoryItemId))
                        userErrors.Add(UserError("INVALID_INVENTORY_ITEM", "The specified inventory item could not be found.",
                            "input", "quantities", i.ToString(), "inventoryItemId"));
                    if (!Locations.Any(location => location.Id == quantity.LocationId))
                        userErrors.Add(UserError("INVALID_LOCATION", "The specified location could not be found.",
                            "input", "quantities", i.ToString(), "locationId"));
                }

                var changes = new List<object>();
                if (userErrors.Count == 0)
                {
                    // CompareQuantity and IgnoreCompareQuantity are never read, so this stub
                    // always writes the new quantity, whereas the real API first checks
                    // compareQuantity against the current quantity unless told to ignore it.
                    foreach (var quantity in input.Quantities)
                    {
                        var available = InventoryItems.First(item => item.Id == quantity.InventoryItemId).Available;
                        available.TryGetValue(quantity.LocationId, out int before);
                        available[quantity.LocationId] = quantity.Quantity;
                        if (quantity.Quantity != before)
                            changes.Add(new { name = input.Name, delta = quantity.Quantity - before, quantityAfterChange = quantity.Quantity });
                    }
                }

                var group = new { reason = input.Reason, referenceDocumentUri = input.ReferenceDocumentUri, changes };
                return new { inventoryAdjustmentGroup = changes.Count == 0 ? null : group, userErrors };
            }
        }

        private static object UserError(string code, string message, params string[] field) =>
            new { code, field, message };
    }

    public class Product
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string DescriptionHtml { get; set; }
        public List<Image> Images { get; set; }
    }

    public class Image
    {
        public string Src { get; set; }
    }

    public class Location
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string LegacyResourceId => Id.Substring(Id.LastIndexOf('/') + 1);
        public Address Address { get; set; }
    }

    public class Address
    {
        public string Address1 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
    }

    public class InventoryItem
    {
        public string Id { get; set; }
        // The `available` quantity by location id.
        public Dictionary<string, int> Available { get; set; }
    }

    public class Order
    {
        public string Id { get; set; }
        public string CreatedAt { get; set; }
        public string Email { get; set; }
        public string TotalTax { get; set; }
        public string TotalPrice { get; set; }
        public List<LineItem> LineItems { get; set; }
    }

    public class LineItem
    {
        public string Title { get; set; }
        public int Quantity { get; set; }
    }

    public class SetQuantitiesInput
    {
        public string Name { get; set; }
        public string Reason { get; set; }
        public bool? IgnoreCompareQuantity { get; set; }
        public string ReferenceDocumentUri { get; set; }
        public List<QuantityInput> Quantities { get; set; }
    }

    public class QuantityInput
    {
        public string InventoryItemId { get; set; }
        public string LocationId { get; set; }
        public int Quantity { get; set; }
        public int? CompareQuantity { get; set; }
    }
}
