/*
 * One product option with id, name and position; its values arrive both as plain strings and as
 * OptionValue objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RT_Shopify_Integration.GraphQL.Models.Response
{
    public class ProductOption
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Position { get; set; }
        public List<string> Values { get; set; }
        public List<OptionValue> OptionValues { get; set; }
    }

}
