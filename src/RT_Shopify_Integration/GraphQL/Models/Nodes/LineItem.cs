/*
 * Holds one order line item, with its titles, quantity, variant and tax lines, matched by property
 * name.
 */
using System.Collections.Generic;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class LineItem
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Name { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Nullable, so an absent field reads as null instead of false; Taxable works the same way.
        /// </summary>
        public bool? RequiresShipping { get; set; }

        public bool? Taxable { get; set; }
        
        public string VariantTitle { get; set; }

        public ProductVariant Variant { get; set; }

        public List<TaxLine> TaxLines { get; set; }
    }
}
