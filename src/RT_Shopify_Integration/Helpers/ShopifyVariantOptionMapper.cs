/*
 * Turns a product variant's selected options (name/value pairs) into a ranked list of
 * Color/Size1/Size2 guesses. BuildCandidates normalizes the option names and returns early for
 * empty input or a lone "Title = Default Title" option. Otherwise three rule passes each append
 * scored candidates to one shared list: fixed name patterns (55–100), semantic name sets (20–50)
 * and a positional fallback (10). The list is then collapsed so each distinct triple keeps only
 * its best-scoring entry, and sorted by score with ties broken by Color, Size1 and Size2.
 * VariantMatchResult and VariantOptionCandidate are the data shapes for a candidate and a match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RT_Shopify_Integration.Helpers
{
    public static class ShopifyVariantOptionMapper
    {
        /// <summary>
        /// Matched case-insensitively against normalized names; any option named color or colour
        /// feeds Color, and every other option counts as a dimension in the semantic and positional
        /// passes.
        /// </summary>
        private static readonly HashSet<string> ColorNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "color",
            "colour"
        };

        /// <summary>
        /// Compared with names after NormalizeOptionName, so only an option normalizing to exactly
        /// one of these strings counts as the primary (Size1) dimension.
        /// </summary>
        private static readonly HashSet<string> PrimaryDimensionNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "waist",
            "neck",
            "size",
            "size1",
            "backing",
            "width"
        };

        /// <summary>
        /// Disjoint from the primary set, so one option can never fill both Size1 and Size2; for
        /// example "Sleeve_Length" normalizes to "sleeve length" and lands here.
        /// </summary>
        private static readonly HashSet<string> SecondaryDimensionNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "inseam",
            "length",
            "size2",
            "sleeve",
            "sleeve length"
        };

        /// <summary>
        /// The returned list is never empty and is ordered best first; null or empty input yields a
        /// single blank candidate with score 1, and log may be null.
        /// </summary>
        public static List<VariantOptionCandidate> BuildCandidates(IEnumerable<RT_Shopify_Integration.GraphQL.Models.Response.SelectedOption> selectedOptions, Action<string> log = null)
        {
            var normalized = NormalizeOptions(selectedOptions);
            var candidates = new List<VariantOptionCandidate>();

            if (normalized.Count == 0)
            {
                log?.Invoke("ShopifyVariantOptionMapper: No selected options found.");
                // Score 1 with blank Color and sizes marks "nothing to map" rather than a real
                // match.
                candidates.Add(new VariantOptionCandidate { Score = 1, Reason = "No selected options" });
                return candidates;
            }

            // Guard rule for default title / no real variant options
            if (normalized.Count == 1)
            {
                var only = normalized.FirstOrDefault();
                // Value is already trimmed and non-null from NormalizeOptions, so " Default Title
                // " under "Title" matches and yields a blank score-100 candidate that tells the
                // caller to use product-level data.
                if (only.NormalizedName == "title" && only.Value.ToLower() == "default title")
                {
                    log?.Invoke("ShopifyVariantOptionMapper: Variant is Default Title Use Product Info.");
                    candidates.Add(new VariantOptionCandidate { Score = 100, Reason = "Default Title" });
                    return candidates;
                }
            }

            // Names are sorted, so option order doesn't change the key: Size then Color both give
            // "color|size"; the key is only written to the log.
            var originalPattern = normalized.Select(o => o.NormalizedName).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
            var patternKey = string.Join("|", originalPattern);

            log?.Invoke($"ShopifyVariantOptionMapper: Pattern detected '{patternKey}'.");

            // 1. Known special rules
            TryAddKnownPatternCandidates(normalized, candidates, log);

            // 2. Semantic rules
            TryAddSemanticCandidates(normalized, candidates, log);

            // 3. Pure positional fallback rules
            TryAddPositionalFallbackCandidates(normalized, candidates, log);

            // Deduplicate and sort
            candidates = candidates
                .GroupBy(c => $"{c.Color}|{c.Size1}|{c.Size2}", StringComparer.OrdinalIgnoreCase)
                .Select(g => g.OrderByDescending(x => x.Score).First())
                .OrderByDescending(c => c.Score)
                .ThenBy(c => c.Color, StringComparer.OrdinalIgnoreCase)
                .ThenBy(c => c.Size1, StringComparer.OrdinalIgnoreCase)
                .ThenBy(c => c.Size2, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // The grouping above is case-insensitive on Color|Size1|Size2, so when two rules
            // propose the same triple, such as Color/Size at 75 and semantic at 50 for Red/M, only
            // the 75 entry and its Reason survive; this placeholder keeps the result non-empty if
            // no pass added anything.
            if (candidates.Count == 0)
            {
                candidates.Add(new VariantOptionCandidate
                {
                    Score = 1,
                    Reason = "No candidate rules matched"
                });
            }

            // Entries are logged in final rank order, using VariantOptionCandidate.ToString.
            foreach (var c in candidates)
            {
                log?.Invoke($"ShopifyVariantOptionMapper Candidate: {c}");
            }

            return candidates;
        }

        /// <summary>
        /// Options are read through dynamic, so Name and Value bind at runtime; input order is kept
        /// because the positional and dimension-order rules depend on it.
        /// </summary>
        private static List<NormalizedSelectedOption> NormalizeOptions(IEnumerable<dynamic> selectedOptions)
        {
            var list = new List<NormalizedSelectedOption>();

            if (selectedOptions == null)
                return list;

            foreach (var opt in selectedOptions)
            {
                if (opt == null) continue;

                // A non-string Name or Value becomes null through the as cast, so the option is
                // skipped (blank name) or given an empty value.
                var name = opt.Name as string;
                var value = opt.Value as string;

                if (string.IsNullOrWhiteSpace(name))
                    continue;

                list.Add(new NormalizedSelectedOption
                {
                    OriginalName = name,
                    NormalizedName = NormalizeOptionName(name),
                    Value = value?.Trim() ?? string.Empty
                });
            }

            return list;
        }

        /// <summary>
        /// Lowercases, trims and turns -, _ and / into spaces, so " Sleeve_Length " becomes "sleeve
        /// length".
        /// </summary>
        private static string NormalizeOptionName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return string.Empty;

            name = name.Trim().ToLowerInvariant();

            // Normalize separators
            name = name.Replace("-", " ");
            name = name.Replace("_", " ");
            name = name.Replace("/", " ");

            // Repeats until no double space remains: "size - 2" becomes "size   2" after the
            // replaces, then "size  2", then "size 2".
            while (name.Contains("  "))
                name = name.Replace("  ", " ");

            return name;
        }

        private static void TryAddKnownPatternCandidates(
            List<NormalizedSelectedOption> options,
            List<VariantOptionCandidate> candidates,
            Action<string> log)
        {
            // ToDictionary throws ArgumentException if two options normalize to the same name,
            // such as "Color" and "color"; lookups in HasNames and GetFirstValue are
            // case-insensitive through this comparer.
            var normMap = options
                .ToDictionary(o => o.NormalizedName, o => o.Value, StringComparer.OrdinalIgnoreCase);

            // Known: Color / Model / Hand-Orientation
            if ((HasNames(normMap, "color", "model", "hand") || HasNames(normMap, "colour", "model", "hand")))
            {
                // The three-name rules check only that the names exist, not the option count, so
                // extra options are ignored; GetFirstValue prefers "color" over "colour" when both
                // are present.
                candidates.Add(new VariantOptionCandidate
                {
                    Color = GetFirstValue(normMap, "color", "colour"),
                    Size1 = GetFirstValue(normMap, "model"),
                    Size2 = GetFirstValue(normMap, "hand"),
                    Score = 100,
                    Reason = "Known pattern: Color/Model/Hand"
                });
            }

            // Known: Color / Waist / Inseam
            if ((HasNames(normMap, "color", "waist", "inseam") || HasNames(normMap, "colour", "waist", "inseam")))
            {
                candidates.Add(new VariantOptionCandidate
                {
                    Color = GetFirstValue(normMap, "color", "colour"),
                    Size1 = GetFirstValue(normMap, "waist"),
                    Size2 = GetFirstValue(normMap, "inseam"),
                    Score = 100,
                    Reason = "Known pattern: Color/Waist/Inseam"
                });
            }

            // Known: Color / Neck / Sleeve Length
            if ((HasNames(normMap, "color", "neck", "sleeve length") || HasNames(normMap, "colour", "neck", "sleeve length")))
            {
                candidates.Add(new VariantOptionCandidate
                {
                    Color = GetFirstValue(normMap, "color", "colour"),
                    Size1 = GetFirstValue(normMap, "neck"),
                    Size2 = GetFirstValue(normMap, "sleeve length"),
                    Score = 100,
                    Reason = "Known pattern: Color/Neck/Sleeve Length"
                });
            }

            // Known: Color / Width / Length
            if ((HasNames(normMap, "color", "width", "length") || HasNames(normMap, "colour", "width", "length")))
            {
                candidates.Add(new VariantOptionCandidate
                {
                    Color = GetFirstValue(normMap, "color", "colour"),
                    Size1 = GetFirstValue(normMap, "width"),
                    Size2 = GetFirstValue(normMap, "length"),
                    Score = 100,
                    Reason = "Known pattern: Color/Width/Length"
                });
            }

            // Ambiguous rule: Color / Size / Width
            if ((HasNames(normMap, "color", "size", "width") || HasNames(normMap, "colour", "size", "width")))
            {
                // Size and width can each be the leading measure, so both orders are offered; the
                // 80 versus 65 scores rank Size-first ahead.
                candidates.Add(new VariantOptionCandidate
                {
                    Color = GetFirstValue(normMap, "color", "colour"),
                    Size1 = GetFirstValue(normMap, "size"),
                    Size2 = GetFirstValue(normMap, "width"),
                    Score = 80,
                    Reason = "Ambiguous pattern preferred guess: Color/Size/Width => Size1=Size, Size2=Width"
                });

                candidates.Add(new VariantOptionCandidate
                {
                    Color = GetFirstValue(normMap, "color", "colour"),
                    Size1 = GetFirstValue(normMap, "width"),
                    Size2 = GetFirstValue(normMap, "size"),
                    Score = 65,
                    Reason = "Ambiguous pattern alternate guess: Color/Size/Width => Size1=Width, Size2=Size"
                });
            }

            // Known: Color / Size
            if ((HasNames(normMap, "color", "size") || HasNames(normMap, "colour", "size")) && normMap.Count == 2)
            {
                // The Count == 2 guard limits this rule to products with exactly these two
                // options; with a third option only the other passes apply.
                candidates.Add(new VariantOptionCandidate
                {
                    Color = GetFirstValue(normMap, "color", "colour"),
                    Size1 = GetFirstValue(normMap, "size"),
                    Size2 = string.Empty,
                    Score = 75,
                    Reason = "Known 2-option pattern: Color/Size"
                });
            }

            // Known: Size / Width (no color)
            if (HasNames(normMap, "size", "width") && normMap.Count == 2)
            {
                // Both orders are emitted, with 70 versus 55, so a Size-first lookup is tried
                // before Width-first.
                candidates.Add(new VariantOptionCandidate
                {
                    Color = string.Empty,
                    Size1 = GetFirstValue(normMap, "size"),
                    Size2 = GetFirstValue(normMap, "width"),
                    Score = 70,
                    Reason = "Known 2-option pattern: Size/Width"
                });

                candidates.Add(new VariantOptionCandidate
                {
                    Color = string.Empty,
                    Size1 = GetFirstValue(normMap, "width"),
                    Size2 = GetFirstValue(normMap, "size"),
                    Score = 55,
                    Reason = "Alternate 2-option pattern: Width/Size"
                });
            }

            // Known: Model / Hand (no color)
            if (HasNames(normMap, "model", "hand") && normMap.Count == 2)
            {
                // Same two-order scheme as Size/Width: Model-first at 70, Hand-first at 55.
                candidates.Add(new VariantOptionCandidate
                {
                    Color = string.Empty,
                    Size1 = GetFirstValue(normMap, "model"),
                    Size2 = GetFirstValue(normMap, "hand"),
                    Score = 70,
                    Reason = "Known 2-option pattern: Model/Hand"
                });

                candidates.Add(new VariantOptionCandidate
                {
                    Color = string.Empty,
                    Size1 = GetFirstValue(normMap, "hand"),
                    Size2 = GetFirstValue(normMap, "model"),
                    Score = 55,
                    Reason = "Alternate 2-option pattern: Hand/Model"
                });
            }
        }

        /// <summary>
        /// Finds Size1 and Size2 by name-set membership rather than exact patterns, then adds
        /// order-based guesses over every non-color option, including unrecognized names.
        /// </summary>
        private static void TryAddSemanticCandidates(
            List<NormalizedSelectedOption> options,
            List<VariantOptionCandidate> candidates,
            Action<string> log)
        {
            string color = string.Empty;
            var dimensions = new List<NormalizedSelectedOption>();

            foreach (var o in options)
            {
                if (ColorNames.Contains(o.NormalizedName))
                {
                    // Only the first non-blank color-named value is kept; later color options are
                    // neither used nor added as dimensions.
                    if (string.IsNullOrWhiteSpace(color))
                        color = o.Value;
                }
                else
                {
                    dimensions.Add(o);
                }
            }

            // The first primary-named option wins regardless of position: Color=Red, Inseam=32,
            // Waist=30 gives primary Waist 30 and secondary Inseam 32, so Red/30/32 at score 50.
            var primary = dimensions.FirstOrDefault(o => PrimaryDimensionNames.Contains(o.NormalizedName));
            var secondary = dimensions.FirstOrDefault(o => SecondaryDimensionNames.Contains(o.NormalizedName));

            if (primary != null || secondary != null)
            {
                var candidate = new VariantOptionCandidate
                {
                    Color = color,
                    Size1 = primary?.Value ?? string.Empty,
                    Size2 = secondary?.Value ?? string.Empty,
                    Score = 50,
                    Reason = "Semantic mapping candidate"
                };

                // shift single secondary anchor into Size1 if Size1 missing
                if (string.IsNullOrEmpty(candidate.Size1) && !string.IsNullOrEmpty(candidate.Size2))
                {
                    // With only Length=L, Size1 would be blank, so L moves into Size1 at the lower
                    // score 40.
                    candidate.Size1 = candidate.Size2;
                    candidate.Size2 = string.Empty;
                    candidate.Score = 40;
                    candidate.Reason = "Semantic mapping shifted single secondary dimension into Size1";
                }

                candidates.Add(candidate);
            }

            // Also add plain dimension order fallback
            var orderedDimValues = dimensions
                .Select(o => o.Value)
                .Where(v => !string.IsNullOrWhiteSpace(v))
                .ToList();

            // Blank values are dropped first, so for Color=Red, Fit=Slim, Size= (blank) this
            // yields Red/Slim/"" at 35.
            if (orderedDimValues.Count > 0)
            {
                candidates.Add(new VariantOptionCandidate
                {
                    Color = color,
                    Size1 = orderedDimValues.Count > 0 ? orderedDimValues[0] : string.Empty,
                    Size2 = orderedDimValues.Count > 1 ? orderedDimValues[1] : string.Empty,
                    Score = 35,
                    Reason = "Dimension order fallback candidate"
                });
            }

            // Needs two non-blank dimensions; the swapped order is the last semantic guess at 20.
            if (orderedDimValues.Count >= 2)
            {
                candidates.Add(new VariantOptionCandidate
                {
                    Color = color,
                    Size1 = orderedDimValues[1],
                    Size2 = orderedDimValues[0],
                    Score = 20,
                    Reason = "Reversed dimension order fallback candidate"
                });
            }
        }

        /// <summary>
        /// Adds exactly one score-10 candidate per call; unlike the semantic pass, it takes the
        /// first color-named option even if blank and keeps blank dimension values in place.
        /// </summary>
        private static void TryAddPositionalFallbackCandidates(
            List<NormalizedSelectedOption> options,
            List<VariantOptionCandidate> candidates,
            Action<string> log)
        {
            var color = options.FirstOrDefault(o => ColorNames.Contains(o.NormalizedName));
            var dims = options.Where(o => !ColorNames.Contains(o.NormalizedName)).ToList();

            if (dims.Count == 0)
            {
                candidates.Add(new VariantOptionCandidate
                {
                    Color = color?.Value ?? string.Empty,
                    Size1 = string.Empty,
                    Size2 = string.Empty,
                    Score = 10,
                    Reason = "Color-only fallback"
                });
                return;
            }

            candidates.Add(new VariantOptionCandidate
            {
                Color = color?.Value ?? string.Empty,
                Size1 = dims.Count > 0 ? dims[0].Value : string.Empty,
                Size2 = dims.Count > 1 ? dims[1].Value : string.Empty,
                Score = 10,
                Reason = "Pure positional fallback"
            });
        }

        /// <summary>
        /// True only when every listed name is a key; an empty names array returns true.
        /// </summary>
        private static bool HasNames(Dictionary<string, string> map, params string[] names)
        {
            foreach (var n in names)
            {
                if (!map.ContainsKey(n))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the value of the first listed name that is present, null mapped to empty, or
        /// empty if none match.
        /// </summary>
        private static string GetFirstValue(Dictionary<string, string> map, params string[] names)
        {
            foreach (var n in names)
            {
                if (map.TryGetValue(n, out var v))
                    return v ?? string.Empty;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Pairs a product with the candidate that matched it and the candidates tried along the way.
    /// </summary>
    public sealed class VariantMatchResult<TProduct>
    {
        public TProduct Product { get; set; }
        public VariantOptionCandidate MatchedCandidate { get; set; }
        /// <summary>
        /// Starts as an empty list, so it can be appended to without a null check.
        /// </summary>
        public List<VariantOptionCandidate> AttemptedCandidates { get; set; } = new List<VariantOptionCandidate>();
    }

    /// <summary>
    /// One guess at how a variant's options map to Color, Size1 and Size2; the string fields
    /// default to empty.
    /// </summary>
    public sealed class VariantOptionCandidate
    {
        public string Color { get; set; } = string.Empty;
        public string Size1 { get; set; } = string.Empty;
        public string Size2 { get; set; } = string.Empty;
        /// <summary>
        /// Higher ranks first; the rules here assign values from 1 to 100.
        /// </summary>
        public int Score { get; set; }
        public string Reason { get; set; } = string.Empty;

        /// <summary>
        /// Used for the per-candidate log lines in BuildCandidates.
        /// </summary>
        public override string ToString()
        {
            return $"Color='{Color}', Size1='{Size1}', Size2='{Size2}', Score={Score}, Reason='{Reason}'";
        }
    }
}
