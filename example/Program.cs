// Runs the string helpers on a payload, then does the CMS's part for the block: finds the content
// types and their editor fields, and validates the block the way the CMS does on save.
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using EPiServer.DataAnnotations;
using Obnonia.ApiConnector.Optimizely.Shared.Extensions;
using Obnonia.ApiConnector.Optimizely.Shared.Features.RequestMapping;

var payload = args.Length > 0 ? args[0] : string.Empty;
var normalized = payload.NormalizeJsonString();
Console.WriteLine($"Normalized: {normalized}");
Console.WriteLine($"JSON: {(normalized.TryParseJson(out _) ? "yes" : "no")}");
Console.WriteLine($"XML: {(normalized.TryParseXml(out _) ? "yes" : "no")}");
Console.WriteLine($"Bytes: {normalized.ToBytes()?.Length.ToString() ?? "null"}");

foreach (var type in typeof(StringExtensions).Assembly.GetTypes())
{
    if (type.GetCustomAttribute<ContentTypeAttribute>() is not { } contentType)
        continue;
    Console.WriteLine($"Content type {contentType.GUID}: {contentType.DisplayName} ({contentType.GroupName})");
    foreach (var property in type.GetProperties())
    {
        var hint = property.GetCustomAttribute<UIHintAttribute>()?.UIHint;
        Console.WriteLine($"  {property.GetCustomAttribute<DisplayAttribute>()?.Name ?? property.Name}{(hint is null ? "" : $" [{hint}]")}");
    }
}

var block = new ApiRequestConfigurationBlock { ApiRequest = args.Length > 1 ? args[1] : string.Empty };
var results = new List<ValidationResult>();
if (Validator.TryValidateObject(block, new ValidationContext(block), results, validateAllProperties: true))
    Console.WriteLine("Saved");
else
    Console.WriteLine("Not saved: " + string.Join(" ", results.Select(r => r.ErrorMessage)));
