/*
 * Collects string and request-mapping extension methods used across the client. Slugs come from
 * lower-casing, Unidecode and ReplaceForFlee, then stripping and hyphenating, and ToFormulaName
 * turns that slug into an upper-case underscore name. The Map methods look a key up in an
 * HttpRequestDto's FieldValues and fall back to an empty string or empty model. Checks wrap Guid
 * and decimal parsing and a time-limited password regex, and ToLogFormat serializes exception
 * details to indented JSON through ToJson.
 */
using System.Text.Json;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

using Newtonsoft.Json;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Model;

namespace Landanor.ApiClient.Helpers;

public static class StringHelper
{
    public static bool IsEmpty(this string text)
    {
        return string.IsNullOrWhiteSpace(text);
    }
    public static bool IsNotEmpty(this string text)
    {
        return text.IsEmpty() == false;
    }
    public static bool IsNumber(this string text)
    {
        // Parses with the current culture, so which separators are accepted depends on the thread
        // culture.
        return decimal.TryParse(text, out _);
    }
    public static bool IsNotNumber(this string text)
    {
        return text.IsNumber() == false;
    }
    public static string ReplaceLineBreaks(this string lines, string replacement)
    {
        // "\r\n" is replaced first so a Windows break becomes one replacement, not two.
        return lines.Replace("\r\n", replacement).Replace("\r", replacement).Replace("\n", replacement);
    }
    public static string ToFormulaName(this string text)
    {
        // Example: "Total Price" gives the slug "total-price", then "total_price", then
        // "TOTAL_PRICE".
        return text.ToUrlSlug().Replace("-", "_").ToUpperInvariant();
    }
    public static DateTime ToDateTime(this string text, CultureInfo? culture = null)
    {
        // Formats in the given culture (current culture when null) and parses back in the same
        // culture, so the result has only what the general format keeps, with no fractional
        // seconds.
        return DateTime.Parse(DateTime.Parse(text).ToString(culture), culture);
    }
    public static string ToDateTimeString(this string text, CultureInfo? culture = null)
    {
        // Unlike ToDateTime, there is no round trip: the text is formatted once in the culture's
        // general format.
        return DateTime.Parse(text).ToString(culture);
    }
    public static string ToUrlSlug(this string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return string.Empty;
        }

        return text.GenerateSlug();
    }
    public static string GenerateSlug(this string phrase)
    {
        // ReplaceForFlee puts double quotes back around quoted segments, and the next step removes
        // them.
        var str = ReplaceForFlee(phrase.ToLowerInvariant().Unidecode());

        str = Regex.Replace(str, "[^a-z0-9\\s-_]", string.Empty);

        // Runs of whitespace collapse to one space and are trimmed, so "a  b " ends as "a-b".
        str = Regex.Replace(str, "\\s+", " ").Trim();

        str = Regex.Replace(str, "\\s", "-");

        // Underscores become hyphens, so "a_b" and "a b" give the same slug "a-b".
        str = Regex.Replace(str, "_", "-");

        return str;
    }
    public static bool IsPublicId(this string? text)
    {
        if (text.IsEmpty())
        {
            return false;
        }

        // The 32-character check admits only the hyphen-free form; a 36-character hyphenated Guid
        // is rejected.
        if (text!.Length != 32)
        {
            return false;
        }

        return Guid.TryParse(text, out _);
    }
    internal static string MapWithPublicId(this HttpRequestDto item, string fieldPublicId)
    {
        var value = string.Empty;
        var field = item.FieldValues.FirstOrDefault(x => x.Key == fieldPublicId);
        // Returns an empty string when the matched value is null; otherwise the value's ToString
        // text.
        if (field.Value == null)
        {
            return value;
        }

        return field.Value?.ToString() ?? string.Empty;
    }
    internal static string MapWithCulture(this HttpRequestDto item, string formulaName, CultureInfo? culture = null, string dateFormat = "d", string dateTimeFormat = "G")
    {
        var value = string.Empty;

        var field = item.FieldValues.FirstOrDefault(x => x.Key == formulaName);
        if (field.Value == null)
        {
            return value;
        }

        value = field.Value?.ToString() ?? string.Empty;

        if (field.Value == null)
        {
            return value;
        }

        return value;
    }
    internal static string Map(this HttpRequestDto item, string fieldFormula, string type = "")
    {
        var value = string.Empty;
        var field = item.FieldValues.FirstOrDefault(x => x.Key == fieldFormula);
        if (field.Value == null)
        {
            return value;
        }

        // An empty type returns the model's Value, "select" returns PublicIdValue, and any other
        // type returns an empty string.
        if (string.IsNullOrEmpty(type))
        {
            return field.Value.Value;
        }

        if (type == "select")
        {
            return field.Value.PublicIdValue;
        }

        return value;
    }
    internal static FieldValueModel MapWithFormula(this HttpRequestDto item, string fieldFormula)
    {
        // Gives a new empty FieldValueModel instead of null, so callers can read its properties
        // directly.
        return item.FieldValues.FirstOrDefault(x => x.Key == fieldFormula).Value ?? new FieldValueModel();
    }
    internal static string MapWithPublicIdCulture(this HttpRequestDto item, string fieldPublicId, CultureInfo? culture = null, string dateFormat = "d", string dateTimeFormat = "G")
    {
        var value = string.Empty;

        var field = item.FieldValues.FirstOrDefault(x => x.Key == fieldPublicId);
        if (field.Value == null)
        {
            return value;
        }

        value = field.Value?.ToString() ?? string.Empty;

        if (field.Value == null)
        {
            return value;
        }


        return value;
    }
    public static string ToJson(this object value)
    {
        // Ignore skips properties that loop back to an object already being written, instead of
        // throwing.
        var settings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
        return JsonConvert.SerializeObject(value, Formatting.Indented, settings);
    }
    public static string ToLogFormat(this Exception exception)
    {
        var stackTrace = new StackTrace(exception, true);
        // Frame 0 is the method that threw; its line number is 0 when no symbol file is available.
        var sf = stackTrace.GetFrame(0);
        // With an inner exception, the outer message goes to EX_MESSAGE and the inner one to
        // STACK_TRACE_MESSAGE; without one, EX_MESSAGE is empty. KEY is eight upper-case hex
        // characters for matching log entries.
        var data = new
        {
            KEY = Guid.NewGuid().ToString("N")[..8].ToUpper(),
            CLASS_NAME = sf?.GetMethod()?.ReflectedType?.FullName,
            LINE_NUM = sf?.GetFileLineNumber(),
            EX_MESSAGE = exception.InnerException == null ? string.Empty : exception.Message,
            STACK_TRACE_MESSAGE = exception.InnerException == null ? exception.Message : exception.InnerException.Message
        };
        return data.ToJson();
    }
    public static bool IsValidPassword(this string text)
    {
        // Needs a digit, an upper-case letter, a non-word character and 8 to 16 characters;
        // "Passw0rd!" passes, "password1!" fails. Underscore is a word character, so it doesn't
        // count, and a match past 200 ms throws.
        var regex = new Regex($@"^((?=.*\d)(?=.*[A-Z])(?=.*\W).{{8,16}})$", RegexOptions.None, TimeSpan.FromMilliseconds(200));
        return regex.Match(text).Success;
    }
    public static bool IsNotValidPassword(this string text)
    {
        return text.IsValidPassword() == false;
    }
    public static string ReplaceForFlee(this string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return string.Empty;
        }

        var parts = text.Split('"');
        var destination = "";
        for (var i = 0; i < parts.Length; i++)
            if (i % 2 == 0)
            {
                destination += parts[i]
                        .Replace("I", "i")
                        .Replace("İ", "i");
            }
            else
            {
                destination += parts[i].DoubleQuoted();
            }

        return destination;
    }
    public static string DoubleQuoted(this string input)
    {
        var result = "'" + input + "'";
        // Single quotes already in the input turn into double quotes too, so it's becomes "it"s".
        return result.Replace("'", "\"");
    }
    public static string Quoted(this string input)
    {
        var result = "'" + input + "'";
        return result;
    }
    public static bool IsGuid(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return false;

        // Accepts hyphenated and other Guid formats, unlike IsPublicId.
        return Guid.TryParse(text, out _);
    }
    public static bool IsNotGuid(this string text)
    {
        return IsGuid(text) == false;
    }
    public static bool IsNotGuid(this Guid guid)
    {
        // Only Guid.Empty counts as not a Guid.
        if (guid == Guid.Empty)
        {
            return true;
        }

        return false;
    }
    public static bool IsNotPublicId(this string text)
    {
        return IsPublicId(text) == false;
    }
    public static bool IsNotPublicIdWithSeperator(this string text)
    {
        // Text without the separator returns false; otherwise any part that isn't a public id,
        // including an empty part from a leading or trailing separator, returns true.
        if (text.Contains(ConstHelper.SYSTEM_SPERATOR))
        {
            var parts = text.Split(ConstHelper.SYSTEM_SPERATOR);
            foreach (var part in parts)
            {
                if (part.IsPublicId() == false)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
