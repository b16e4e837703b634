/*
 * Text helpers for payloads of unknown format: the Try methods return false instead of throwing on
 * malformed XML or JSON, NormalizeJsonString removes a JSON string wrapper and then Base64, and
 * ToBytes encodes UTF-8.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Obnonia.ApiConnector.Optimizely.Shared.Extensions;

public static class StringExtensions
{
    public static bool TryParseXml(this string xml, out XDocument? xdoc)
    {
        try
        {
            xdoc = XDocument.Parse(xml);

            return true;
        }
        catch (XmlException)
        {
            xdoc = null;
            return false;
        }
    }

    public static bool TryParseJson(this string json, out JToken? jToken)
    {
        try
        {
            jToken = JToken.Parse(json);
            return true;
        }
        catch (JsonException) 
        {
            jToken = null;
            return false;
        }
    }

    public static string NormalizeJsonString(this string input)
    {
        if (string.IsNullOrWhiteSpace(input))
            return input;

        // Whitespace is trimmed before the byte order mark, so a BOM is removed only when it leads
        // the trimmed text.
        string result = input.Trim().TrimStart('\uFEFF');

        // Handle double-quoted JSON strings
        if ((result.StartsWith("\"") && result.EndsWith("\"")) ||
            result.Contains("\\n") || result.Contains("\\\""))
        {
            try
            {
                // Decodes a JSON string literal, for example "{\"a\":1}" becomes {"a":1}; text
                // that is not a string literal throws, is swallowed, and stays unchanged.
                result = JsonConvert.DeserializeObject<string>(result) ?? result;
            }
            catch { }
        }

        // Detect Base64 (basic detection)
        if (!result.TrimStart().StartsWith("{") && !result.TrimStart().StartsWith("["))
        {
            try
            {
                var bytes = Convert.FromBase64String(result);
                var decoded = Encoding.UTF8.GetString(bytes);
                // The decoded text replaces the input only when it looks like JSON, so ordinary
                // words that happen to be valid Base64 are kept.
                if (decoded.TrimStart().StartsWith("{") || decoded.TrimStart().StartsWith("["))
                    result = decoded;
            }
            catch { }
        }

        return result;
    }

    public static byte[]? ToBytes(this string text) => string.IsNullOrWhiteSpace(text) ? null : Encoding.UTF8.GetBytes(text);
}
