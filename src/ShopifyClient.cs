/*
 * Builds one HttpClient for a base URL that sends the access token and asks for JSON on each
 * request, exposed through Client.
 */
using System.Net.Http;

public class ShopifyClient
{
    private HttpClient client;

    public ShopifyClient(string baseUrl, string accessToken)
    {
        // The Uri constructor throws on a malformed baseUrl.
        client = new HttpClient { BaseAddress = new System.Uri(baseUrl) };
        client.DefaultRequestHeaders.Clear();
        client.DefaultRequestHeaders.Add("X-Shopify-Access-Token", accessToken);
        client.DefaultRequestHeaders.Accept.Add(
            new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    }

    public HttpClient Client => client;
}
