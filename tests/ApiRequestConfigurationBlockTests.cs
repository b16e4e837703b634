/*
 * Checks the block as the CMS would see it: reflection must find its content type attribute with
 * fixed values and the display names of its editor fields, and validation of all properties must
 * refuse it only while the API request is empty.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using EPiServer.DataAnnotations;
using Obnonia.ApiConnector.Optimizely.Shared.Features.RequestMapping;

namespace Tests;

public class ApiRequestConfigurationBlockTests
{
    [Fact]
    public void Block_IsFoundAsContentTypeWithItsEditorFields()
    {
        var type = typeof(ApiRequestConfigurationBlock);
        var contentType = type.GetCustomAttribute<ContentTypeAttribute>()!;
        Assert.Equal(("c84224e5-2df7-4c32-a062-8a65ec59fe32", "API Request Configuration", "Obnonia Connect"),
            (contentType.GUID, contentType.DisplayName, contentType.GroupName));
        // The list fixes names and order together; a property without a Display attribute appears
        // here as null, so adding any property changes this list.
        Assert.Equal(
            ["API Request", "Mapping Configuration", "Request Mapping Model", "Response Mapping Model", "Script"],
            type.GetProperties().Select(p => p.GetCustomAttribute<DisplayAttribute>()?.Name));
        Assert.Equal("textarea", type.GetProperty("Javascript")!.GetCustomAttribute<UIHintAttribute>()?.UIHint);
    }

    [Theory]
    [InlineData("", false)]
    [InlineData("GET /orders", true)]
    public void Save_IsRefusedWhileApiRequestIsEmpty(string apiRequest, bool saved)
    {
        var block = new ApiRequestConfigurationBlock { ApiRequest = apiRequest };
        var results = new List<ValidationResult>();
        Assert.Equal(saved, Validator.TryValidateObject(block, new ValidationContext(block), results, validateAllProperties: true));
        // An empty request must give exactly one error, the Required message built from the
        // display name, so no other property may fail on a default block.
        Assert.Equal(saved ? [] : ["The API Request field is required."], results.Select(r => r.ErrorMessage));
    }
}
