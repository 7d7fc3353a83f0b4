/*
 * Amount is a decimal, so a value such as 19.99 is held exactly.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class PresentmentMoney
    {
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
    }
}
