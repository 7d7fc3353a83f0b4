/*
 * Paging flags telling whether more pages exist after or before the current one.
 */
namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class PageInfo
    {
        public bool HasNextPage { get; set; }
        public bool HasPreviousPage { get; set; }
    }
}
