/*
 * Holds a variant's selected option as a plain name and value pair.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class SelectedOption
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
