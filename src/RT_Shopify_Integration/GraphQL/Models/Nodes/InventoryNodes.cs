/*
 * Wraps a nodes list of inventory nodes; a missing key leaves Nodes null.
 */
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class InventoryNodes
    {
        public List<InventoryNode> Nodes { get; set; }
    }
}
