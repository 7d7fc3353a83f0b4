/*
 * Wraps the nodes list of an order's line items, which is null if absent.
 */
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class LineItems
    {
        public List<LineItem> Nodes { get; set; }
    }
}
