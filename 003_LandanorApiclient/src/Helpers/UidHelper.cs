/*
 * Makes random upper-case GUID strings, 32 hex digits by default or 36 characters with dashes, and
 * tests whether text parses as a GUID; blank text never does.
 */
namespace Landanor.ApiClient.Helpers;
public static class UidHelper
{
    public static string GetUid(bool isDashed = false) { return isDashed ? Guid.NewGuid().ToString("D").ToUpper() : Guid.NewGuid().ToString("N").ToUpper(); }
    public static bool IsUid(this string text) {
        if (string.IsNullOrWhiteSpace(text)) return false;
        return Guid.TryParse(text, out _);
    }
    public static bool IsNotUid(this string text) { return !IsUid(text); }
}
