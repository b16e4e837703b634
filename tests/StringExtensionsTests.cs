/*
 * Pins down the string helpers: both parsers return true with a result or false with a null out
 * value, NormalizeJsonString turns padded, BOM-prefixed, quoted-escaped and encoded JSON into
 * plain JSON and returns anything else unchanged, and ToBytes gives UTF-8 bytes or null for blank
 * text.
 */
using Obnonia.ApiConnector.Optimizely.Shared.Extensions;

namespace Tests;

public class StringExtensionsTests
{
    [Theory]
    [InlineData("<a>1</a>", true)]
    [InlineData("<a>", false)]
    public void TryParseXml_GivesDocumentOnlyForWellFormedXml(string xml, bool expected)
    {
        Assert.Equal(expected, xml.TryParseXml(out var xdoc));
        Assert.Equal(expected ? "a" : null, xdoc?.Root?.Name.LocalName);
    }

    [Theory]
    [InlineData("{\"a\":1}", true)]
    [InlineData("{\"a\":", false)]
    public void TryParseJson_GivesTokenOnlyForJson(string json, bool expected)
    {
        Assert.Equal(expected, json.TryParseJson(out var token));
        Assert.Equal(expected ? 1 : null, (int?)token?["a"]);
    }

    [Theory]
    [InlineData("  {\"a\":1}  ")]
    [InlineData("\uFEFF{\"a\":1}")]
    [InlineData("\"{\\\"a\\\":1}\"")]
    [InlineData("\"eyJhIjoxfQ==\"")]
    [InlineData("eyJhIjoxfQ==")]
    public void NormalizeJsonString_UnwrapsAcceptedForms(string input) =>
        Assert.Equal("{\"a\":1}", input.NormalizeJsonString());

    /// <summary>
    /// Input that yields no JSON comes back exactly as given; whitespace only is not trimmed,
    /// unlike the padded case above.
    /// </summary>
    [Theory]
    [InlineData("hello")]
    [InlineData("abcd")]
    [InlineData("{\"a\":\"x\\\"y\"}")]
    [InlineData("   ")]
    public void NormalizeJsonString_LeavesOtherInputAsItIs(string input) =>
        Assert.Equal(input, input.NormalizeJsonString());

    [Fact]
    public void ToBytes_EncodesUtf8AndGivesNullForBlank()
    {
        Assert.Equal(new byte[] { 0xC3, 0xA9 }, "é".ToBytes());
        // Blank text gives null, not an empty array.
        Assert.Null(" ".ToBytes());
    }
}
