/*
 * Maps a variant's selected options (name/value pairs) onto three fixed slots: a color, a primary
 * size and a secondary size. Each option name is normalized and then looked up in a
 * case-insensitive alias table that gives it a role. Names with no alias become warnings, not
 * errors. Color keeps the last value seen. The two size slots keep the first non-empty value and
 * add a warning when a later value differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RT_Shopify_Integration.GraphQL.Models.Response;

namespace  RT_Shopify_Integration.Helpers
{
    /// <summary>
    /// Result holder whose slots start as empty strings, so callers can read them without null
    /// checks even when no option matched.
    /// </summary>
    public sealed class MappedVariantOptions
    {
        public string Color { get; set; } = string.Empty;
        public string Size1 { get; set; } = string.Empty;
        public string Size2 { get; set; } = string.Empty;
        public List<string> Warnings { get; } = new List<string>();
    }

    public sealed class NormalizedSelectedOption
    {
        public string OriginalName { get; set; }
        public string NormalizedName { get; set; }
        public string Value { get; set; }
    }


    public static class ShopifyOptionMapper
    {
        private enum SemanticOptionRole
        {
            Unknown = 0,
            Color,
            PrimaryDimension,
            SecondaryDimension
        }

        /// <summary>
        /// Keys are matched against NormalizeOptionName output, so "Sleeve-Length", "sleeve_length"
        /// and "SLEEVE  length" all reach "sleeve length". Several names share a role, which is why
        /// the size slots need the conflict checks in MapSelectedOptions.
        /// </summary>
        private static readonly Dictionary<string, SemanticOptionRole> SemanticAliases
            = new Dictionary<string, SemanticOptionRole>(StringComparer.OrdinalIgnoreCase)
        {
            { "color", SemanticOptionRole.Color },
            { "colour", SemanticOptionRole.Color },

            { "waist", SemanticOptionRole.PrimaryDimension },
            { "neck", SemanticOptionRole.PrimaryDimension },
            { "width", SemanticOptionRole.PrimaryDimension },
            { "size", SemanticOptionRole.PrimaryDimension },
            { "size1", SemanticOptionRole.PrimaryDimension },
            { "backing", SemanticOptionRole.PrimaryDimension },

            { "inseam", SemanticOptionRole.SecondaryDimension },
            { "length", SemanticOptionRole.SecondaryDimension },
            { "size2", SemanticOptionRole.SecondaryDimension },
            { "sleeve", SemanticOptionRole.SecondaryDimension },
            { "sleeve length", SemanticOptionRole.SecondaryDimension }
        };

        /// <summary>
        /// A null sequence returns an empty result with no warnings; the same holds for a sequence
        /// that yields nothing.
        /// </summary>
        public static MappedVariantOptions MapSelectedOptions(IEnumerable<SelectedOption> selectedOptions)
        {
            var result = new MappedVariantOptions();

            if (selectedOptions == null)
                return result;

            foreach (var option in selectedOptions)
            {
                // Null options and blank names are skipped silently, with no warning.
                if (option == null || string.IsNullOrWhiteSpace(option.Name))
                    continue;

                var normalizedName = NormalizeOptionName(option.Name);
                // A null value becomes an empty string, so a matched option with no value leaves
                // its slot empty.
                var value = option.Value?.Trim() ?? string.Empty;

                if (!SemanticAliases.TryGetValue(normalizedName, out var role))
                {
                    // The warning quotes the option name as received, not the normalized form used
                    // for the lookup.
                    result.Warnings.Add($"Unmapped Shopify option '{option.Name}' = '{value}'.");

                    continue;
                }

                switch (role)
                {
                    case SemanticOptionRole.Color:
                        // Overwrites without a warning, so with "Color"=Red then "Colour"=Blue the
                        // result is Blue.
                        result.Color = value;
                        break;
                    case SemanticOptionRole.PrimaryDimension:
                        // An empty slot takes the value, even if it is empty itself. For example,
                        // "Waist"=32 then "Size"=32 gives no warning because the values are equal
                        // ignoring case. "Size"=34 instead adds a warning and Size1 stays 32.
                        if (string.IsNullOrEmpty(result.Size1))
                        {
                            result.Size1 = value;
                        }
                        else if (!string.Equals(result.Size1, value, StringComparison.OrdinalIgnoreCase))
                        {
                            result.Warnings.Add(
                                $"Multiple primary dimension values found. " +
                                $"Existing Size1='{result.Size1}', new='{value}' from '{option.Name}'.");
                        }

                        break;

                    case SemanticOptionRole.SecondaryDimension:
                        if (string.IsNullOrEmpty(result.Size2))
                        {
                            result.Size2 = value;
                        }
                        else if (!string.Equals(result.Size2, value, StringComparison.OrdinalIgnoreCase))
                        {
                            result.Warnings.Add(
                                $"Multiple secondary dimension values found. " +
                                $"Existing Size2='{result.Size2}', new='{value}' from '{option.Name}'.");
                        }

                        break;
                }
            }

            return result;
        }

        private static string NormalizeOptionName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return string.Empty;

            name = name.Trim().ToLowerInvariant();

            name = name.Replace("-", " ");
            name = name.Replace("_", " ");

            // A single Replace pass only halves a run of spaces, so the loop repeats until none
            // are doubled. For example, "Sleeve -  Length" becomes "sleeve    length" with four
            // spaces, then two, then one.
            while (name.Contains("  "))
                name = name.Replace("  ", " ");

            return name;
        }

        


    }
}
