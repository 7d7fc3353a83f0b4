/*
 * Checks how Shopify selected options become color and size fields. ShopifyOptionMapper maps names
 * such as Colour, Waist and Inseam and warns on what it cannot place. ShopifyVariantOptionMapper
 * builds scored candidate mappings, and OptionValueComparer removes duplicate option values. The
 * Options helper builds each option list from alternating names and values.
 */
using System.Collections.Generic;
using System.Linq;
using OptionValue = RT_Shopify_Integration.GraphQL.Models.Input.OptionValue;
using RT_Shopify_Integration.GraphQL.Models.Response;
using RT_Shopify_Integration.GraphQL.Tools;
using RT_Shopify_Integration.Helpers;
using Xunit;

public class OptionMappingTests
{
    /// <summary>
    /// Reads the arguments as name, value pairs; an odd count throws IndexOutOfRangeException on
    /// the last name, because nameValues[i + 1] is past the end.
    /// </summary>
    private static List<SelectedOption> Options(params string[] nameValues)
    {
        var list = new List<SelectedOption>();
        for (int i = 0; i < nameValues.Length; i += 2)
            list.Add(new SelectedOption { Name = nameValues[i], Value = nameValues[i + 1] });
        return list;
    }

    [Fact]
    public void MapSelectedOptions_MapsColourWaistInseam()
    {
        var mapped = ShopifyOptionMapper.MapSelectedOptions(Options("Colour", "Navy", "Waist", "32", "Inseam", "30"));

        Assert.Equal(("Navy", "32", "30"), (mapped.Color, mapped.Size1, mapped.Size2));
        Assert.Empty(mapped.Warnings);
    }

    [Fact]
    public void MapSelectedOptions_WarnsOnUnknownNameAndSecondPrimaryDimension()
    {
        // Material has no mapping and gives the first warning. Width would be a second primary
        // size value after Size has already set Size1, so it is reported against Size1='M', and
        // Size1 keeps M.
        var mapped = ShopifyOptionMapper.MapSelectedOptions(Options("Size", "M", "Material", "Wool", "Width", "Wide"));

        Assert.Equal("M", mapped.Size1);
        Assert.Equal(2, mapped.Warnings.Count);
        Assert.Contains("Unmapped Shopify option 'Material'", mapped.Warnings[0]);
        Assert.Contains("Existing Size1='M', new='Wide'", mapped.Warnings[1]);
    }

    [Fact]
    public void BuildCandidates_DefaultTitleGivesOneCandidate()
    {
        // A lone Title option valued Default Title stands for a variant with no real options, so
        // exactly one candidate comes back with that reason.
        var candidates = ShopifyVariantOptionMapper.BuildCandidates(Options("Title", "Default Title"));

        Assert.Equal("Default Title", Assert.Single(candidates).Reason);
    }

    [Fact]
    public void BuildCandidates_ColorSizeWidthRanksPreferredGuessFirstAndLogsPattern()
    {
        var log = new List<string>();
        // Passing log.Add collects the mapper's log lines. For color, size and width, Size1 10
        // with Size2 D scores 80 and comes first, and the swapped guess scores 65.
        var candidates = ShopifyVariantOptionMapper.BuildCandidates(Options("Color", "Red", "Size", "10", "Width", "D"), log.Add);

        Assert.Equal((80, "10", "D"), (candidates[0].Score, candidates[0].Size1, candidates[0].Size2));
        Assert.Equal((65, "D", "10"), (candidates[1].Score, candidates[1].Size1, candidates[1].Size2));
        Assert.All(candidates, c => Assert.Equal("Red", c.Color));
        Assert.Contains("ShopifyVariantOptionMapper: Pattern detected 'color|size|width'.", log);
    }

    [Fact]
    public void BuildCandidates_NoOptionsGivesScoreOneCandidate()
    {
        // Even an empty option list yields exactly one candidate, with score 1.
        var candidates = ShopifyVariantOptionMapper.BuildCandidates(new List<SelectedOption>());

        Assert.Equal(1, Assert.Single(candidates).Score);
    }

    [Fact]
    public void OptionValueComparer_DistinctByNameAndOptionName()
    {
        var values = new[]
        {
            new OptionValue { name = "Red", optionName = "Color" },
            new OptionValue { name = "Red", optionName = "Color" },
            new OptionValue { name = "Red", optionName = "Trim" }
        };

        // Values count as equal only when both name and optionName match, so the two Color/Red
        // entries collapse and Trim/Red stays, leaving 2.
        Assert.Equal(2, values.Distinct(new OptionValueComparer()).Count());
    }
}
