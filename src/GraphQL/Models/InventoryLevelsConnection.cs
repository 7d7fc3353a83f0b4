/*
 * Connection of inventory levels, exposed as a list of edges.
 */
using System.Collections.Generic;
using RT_Shopify_Integration.GraphQL.Models.Edges;

namespace RT_Shopify_Integration.GraphQL.Models
{
    public class InventoryLevelsConnection
    {
        public List<InventoryLevelEdge> Edges { get; set; }
    }
}
