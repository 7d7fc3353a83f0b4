// Stand-in for the Shopify Admin GraphQL API, written for this project.
// Start: dotnet run --project stubs/ShopifyAdmin -- --urls http://127.0.0.1:5080 --AccessToken shpat_test
// It answers POST /admin/api/{version}/graphql.json for the token in its AccessToken setting,
// and 400 Bad Request for a body that isn't valid JSON.
using System;
using System.IO;
using System.Text.Json;
using GraphQL;
using GraphQL.Resolvers;
using GraphQL.SystemTextJson;
using GraphQL.Transport;
using GraphQL.Types;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

ShopifyAdmin.ShopifyAdminServer.Create(args).Run();

namespace ShopifyAdmin
{
    public static class ShopifyAdminServer
    {
        public static WebApplication Create(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            string accessToken = app.Configuration["AccessToken"]
                ?? throw new InvalidOperationException("Set the AccessToken setting, such as --AccessToken shpat_test.");
            var shop = Shop.Load(Path.Combine(AppContext.BaseDirectory, "shop.json"));
            var schema = BuildSchema(shop, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.graphql")));
            var serializer = new GraphQLSerializer();

            app.MapPost("/admin/api/{version}/graphql.json", async (HttpContext http) =>
            {
                if (http.Request.Headers["X-Shopify-Access-Token"] != accessToken)
                    return Results.Unauthorized();
                GraphQLRequest request;
                try
                {
                    request = serializer.Deserialize<GraphQLRequest>(await new StreamReader(http.Request.Body).ReadToEndAsync());
                }
                catch (JsonException)
                {
                    return Results.BadRequest(); // the body must be strict JSON: no raw newlines or lone backslashes in strings
                }
                var result = await new DocumentExecuter().ExecuteAsync(options =>
                {
                    options.Schema = schema;
                    options.Query = request.Query;
                    options.Variables = request.Variables;
                    options.OperationName = request.OperationName;
                });
                return Results.Text(serializer.Serialize(result), "application/json");
            });
            return app;
        }

        private static ISchema BuildSchema(Shop shop, string sdl) => Schema.For(sdl, builder =>
        {
            void Resolve(string type, string field, Func<IResolveFieldContext, object> resolver) =>
                builder.Types.For(type).FieldFor(field).Resolver = new FuncFieldResolver<object>(resolver);

            Resolve("Query", "products", c => Shop.Connection(shop.Products, c.GetArgument<int>("first"), p => p.Id, c.GetArgument<string>("after")));
            // Unlike Shopify, which pages orders, locations, product images and order line items
            // by the after cursor, this stub never passes after for them; only products read it.
            Resolve("Query", "orders", c => Shop.Connection(shop.OrdersMatching(c.GetArgument<string>("query")), c.GetArgument<int>("first"), o => o.Id));
            Resolve("Query", "locations", c => Shop.Connection(shop.Locations, c.GetArgument<int>("first"), l => l.Id));
            Resolve("Product", "images", c => Shop.Connection(((Product)c.Source).Images, c.GetArgument<int>("first"), i => i.Src));
            Resolve("Order", "lineItems", c => Shop.Connection(((Order)c.Source).LineItems, c.GetArgument<int>("first"), l => l.Title));
            Resolve("Mutation", "inventorySetQuantities", c => shop.SetQuantities(c.GetArgument<SetQuantitiesInput>("input")));
        });
    }
}
