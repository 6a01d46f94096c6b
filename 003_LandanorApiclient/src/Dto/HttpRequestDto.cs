using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Dto;

/// <summary>
/// Field values of a posted record, keyed by field formula name or public id.
/// </summary>
public class HttpRequestDto
{
    public Dictionary<string, FieldValueModel> FieldValues { get; set; } = new();
}
