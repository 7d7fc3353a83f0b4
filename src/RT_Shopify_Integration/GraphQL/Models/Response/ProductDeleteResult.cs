/*
 * Holds the productDelete payload: the deleted product's global id, plus any user errors the
 * mutation reported.
 */
using System.Collections.Generic;
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Nodes;
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductDeleteResult
    {
        public string DeletedProductId { get; set; }
        public List<UserError> UserErrors { get; set; }
    }
}
