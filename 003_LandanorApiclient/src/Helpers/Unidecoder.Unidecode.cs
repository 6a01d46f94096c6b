/*
 * Transliterates text by looking up each non-ASCII UTF-16 char in the characters table, keyed by
 * its high byte and indexed by its low byte. ASCII chars pass through unchanged, and chars whose
 * section the table lacks are dropped.
 */
using System.Text;

namespace Landanor.ApiClient.Helpers;

internal static partial class Unidecoder
{
    internal static string Unidecode(this string input, int? tempStringBuilderCapacity = null)
    {
        if (string.IsNullOrEmpty(input))
            return "";
        // Text that is all ASCII is returned as the same string, with no builder created.
        if (input.All(x => x < 128))
            return input;

        var output = new StringBuilder(tempStringBuilderCapacity ?? input.Length * 2);
        foreach (var c in input)
        {
            if (c < 128)
            {
                output.Append(c);
                continue;
            }
            // For 'é' (U+00E9), section is 0 and position is 233. A character outside the basic
            // plane arrives as two surrogate chars, and each is looked up on its own.
            int section = c >> 8;
            int position = c % 256;
            if (characters.TryGetValue(section, out string[] trans))
                output.Append(trans[position]);
            else
                continue;
        }
        return output.ToString();
    }
    // 1 character in UTF16... or 65 535 possible characters on 1 Unicode screen.
    internal static string Unidecode(this char c)
    {
        if (c < 128)
            return new string(c, 1);
        int section = c >> 8; //  =/256  == Unicode Screen to use. 0 - 255
        int position = c % 256; // point to character in unicode section.
        if (characters.TryGetValue(section, out string[] trans))
            return trans[position];
        else
            return "";
    }

}
