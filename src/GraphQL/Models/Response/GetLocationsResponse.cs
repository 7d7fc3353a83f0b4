/*
 * Top-level response whose Data holds the locations payload.
 */
using RT_Shopify_Integration.GraphQL.Models;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class GetLocationsResponse
    {
        public LocationsData Data { get; set; }
    }
}
