/*
 * Pairs one order with the cursor string its edge carries for paging through a connection.
 */
using RT_Shopify_Integration.GraphQL.Models.Nodes;

namespace RT_Shopify_Integration.GraphQL.Models.Edges
{
    public class OrderEdge
    {
        public string Cursor { get; set; }
        public OrderNode Node { get; set; }
    }
}
