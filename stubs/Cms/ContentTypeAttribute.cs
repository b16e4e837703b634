/*
 * Stand-in for the CMS host, which is not served here: the attribute by which the CMS finds a content type.
 */
namespace EPiServer.DataAnnotations;

[AttributeUsage(AttributeTargets.Class)]
public class ContentTypeAttribute : Attribute
{
    public string? GUID { get; set; }

    public string? DisplayName { get; set; }

    public string? GroupName { get; set; }
}
