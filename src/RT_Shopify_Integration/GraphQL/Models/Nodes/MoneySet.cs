/*
 * Wraps the presentment money amount of a price set.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class MoneySet
    {
        public PresentmentMoney PresentmentMoney { get; set; }
    }
}
