/*
 * Reads one variant from a response: its id, title, barcode and list of selected options.
 */
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class VariantNode
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Barcode { get; set; }
        public List<SelectedOption> SelectedOptions { get; set; }
    }
}
