/*
 * One value of a product option, with its id, name and variant flag.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class OptionValue
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool HasVariants { get; set; }
    }
}
