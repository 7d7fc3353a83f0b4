/*
 * Declares an internal class with no members, fields or methods.
 */
using  RT2_5.Models;
using Newtonsoft.Json;


namespace  RT_Shopify_Integration.Helpers
{
    internal class ShopifyVariantMatchResolver
    {
    }
}
