/*
 * Content type whose virtual properties Optimizely CMS stores and shows to editors, holding the
 * settings for one outbound API request and how its data is mapped.
 */
using System.ComponentModel.DataAnnotations;
using EPiServer.Core;
using EPiServer.DataAnnotations;

namespace Obnonia.ApiConnector.Optimizely.Shared.Features.RequestMapping;

[ContentType(GUID = "c84224e5-2df7-4c32-a062-8a65ec59fe32", DisplayName = "API Request Configuration", GroupName = "Obnonia Connect")]
public class ApiRequestConfigurationBlock : BlockData
{
    /// <summary>
    /// Required, so content validation rejects saving the block without a value, and the
    /// initializer keeps it non-null before anything is set.
    /// </summary>
    [Required]
    [Display(Name = "API Request")]
    public virtual string ApiRequest { get; set; } = string.Empty;

    [Display(Name = "Mapping Configuration")]
    public virtual string? MappingConfiguration { get; set; }

    [Display(Name = "Request Mapping Model")]
    public virtual ContentReference RequestMappingModel { get; set; }

    [Display(Name = "Response Mapping Model")]
    public virtual ContentReference ResponseMappingModel { get; set; }

    [Display(Name = "Script")]
    [UIHint("textarea")]
    public virtual string? Javascript { get; set; }
}
