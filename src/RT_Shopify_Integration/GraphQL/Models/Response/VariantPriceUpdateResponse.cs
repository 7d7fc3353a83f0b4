/*
 * Wraps the top-level data field of a variant price update response.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class VariantPriceUpdateResponse
    {
        public VariantPriceUpdateData Data { get; set; }
    }
}
