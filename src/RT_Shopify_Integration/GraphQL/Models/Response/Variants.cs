/*
 * Wraps the nodes list of variants, which is null if absent.
 */
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class Variants
    {
        public List<VariantNode> Nodes { get; set; }
    }
}
