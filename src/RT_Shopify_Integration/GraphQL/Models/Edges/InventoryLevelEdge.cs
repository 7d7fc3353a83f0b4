/*
 * Wraps one inventory level, matched by Newtonsoft to the property name, ignoring case.
 */
using RT_Shopify_Integration.GraphQL.Models.Nodes;

namespace RT_Shopify_Integration.GraphQL.Models.Edges
{
    public class InventoryLevelEdge
    {
        public InventoryLevelNode Node { get; set; }
    }
    
}
