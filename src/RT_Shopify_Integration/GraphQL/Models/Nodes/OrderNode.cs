/*
 * Reads one order from a GraphQL response: its identity, contact and status fields, timestamps,
 * customer, money totals as price sets, line items, tax flags and fulfillments. Properties have no
 * attributes, so keys match the property names, ignoring case.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class OrderNode
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string CustomerLocale { get; set; }
        public string DisplayFinancialStatus { get; set; }
        public string DisplayFulfillmentStatus { get; set; }
        /// <summary>
        /// The timestamps are kept as raw strings, so no date parsing or time zone conversion
        /// happens on read.
        /// </summary>
        public string CreatedAt { get; set; }
        public string ProcessedAt { get; set; }
        public string UpdatedAt { get; set; }
        public CustomerNode Customer { get; set; }
        public MoneySet TotalPriceSet { get; set; }
        public MoneySet TotalDiscountsSet { get; set; }
        public MoneySet SubtotalPriceSet { get; set; }
        public MoneySet TotalTaxSet { get; set; }
        public MoneySet TotalShippingPriceSet { get; set; }
        public LineItems LineItems  { get; set; }
        /// <summary>
        /// These are non-nullable bools, so an absent field reads as false.
        /// </summary>
        public bool EstimatedTaxes { get; set; }
        public bool TaxesIncluded { get; set; }
        public bool TaxExempt { get; set; }
        /// <summary>
        /// Reads as 0 when the field is absent.
        /// </summary>
        public int CurrentSubtotalLineItemsQuantity { get; set; }
        public string CurrencyCode { get; set; } // Top-level currency code from OrderNode
        public List<Fulfillment> Fulfillments { get; set; }

    }
}
