/*
 * Bulk variant create result, listing the created variants next to any user errors the mutation
 * reported.
 */
using System.Collections.Generic;
using RT_Shopify_Integration.GraphQL.Models;
using RT_Shopify_Integration.GraphQL.Models.Nodes;
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductVariantsBulkCreateResult
    {
        public List<ProductVariant> ProductVariants { get; set; }
        public List<UserError> UserErrors { get; set; }
    }
}
