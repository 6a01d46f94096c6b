/*
 * Reports true for any value that is not a string, null included.
 */
namespace Landanor.ApiClient.Helpers;

public static class DynamicExtentions
{
    public static bool IsPublicIdField(this object data) {
        return !(data is string);
    }
}
