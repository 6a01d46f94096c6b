/*
 * Finds a request's field value by key and returns it as text, or an empty string when the value
 * found is null.
 */
using Landanor.ApiClient.Dto;

namespace Landanor.ApiClient.Helpers;
public class RecordHelper
{
    internal static string Map(HttpRequestDto item, string fieldFormula)
    {
        var value = string.Empty;
        var fieldValue = item.FieldValues.FirstOrDefault(x => x.Key == fieldFormula);
        if (fieldValue.Value == null)
            return value;
        value = $"{fieldValue.Value}";
        return value;
    }

}
