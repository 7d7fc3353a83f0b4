using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using ShopifyAdmin;
using Xunit;

// Starts the stand-in shop on 127.0.0.1 at a free port, with the shop of its shop.json.
public sealed class ShopServer : IAsyncLifetime
{
    public const string Token = "shpat_test";
    private WebApplication app;

    public string Endpoint { get; private set; }

    /// <summary>
    /// The default token matches the AccessToken the server starts with.
    /// </summary>
    public ShopifyClient Client(string token = Token) => new ShopifyClient(Endpoint, token);

    public async Task InitializeAsync()
    {
        app = ShopifyAdminServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--AccessToken", Token });
        await app.StartAsync();
        // Port 0 lets the OS choose, so the real port is known only after StartAsync binds it.
        Endpoint = app.Urls.First() + "/admin/api/2025-10/graphql.json";
    }

    public async Task DisposeAsync() => await app.DisposeAsync();
}
