/*
 * Holds the customer fields read from an order response; JSON keys are matched to the property
 * names, ignoring case.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class CustomerNode
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }
}
