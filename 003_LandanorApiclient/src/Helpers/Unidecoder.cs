using System.Collections.Generic;

namespace Landanor.ApiClient.Helpers;
internal static partial class Unidecoder
{
	/// <summary>
	/// Readonly fixes only the reference; the dictionary's entries remain mutable.
	/// </summary>
	private static readonly Dictionary<int, string[]> characters = BuildCharacters();

	/// <summary>
	/// Fills one 256-entry table per Unicode section from the AnyAscii transliteration; surrogate
	/// halves have no meaning alone and map to an empty string.
	/// </summary>
	private static Dictionary<int, string[]> BuildCharacters()
	{
		var table = new Dictionary<int, string[]>();
		for (int section = 0; section < 256; section++)
		{
			var trans = new string[256];
			for (int position = 0; position < 256; position++)
			{
				var c = (char)(section << 8 | position);
				trans[position] = char.IsSurrogate(c) ? "" : AnyAscii.Transliteration.Transliterate(c.ToString());
			}
			table[section] = trans;
		}
		return table;
	}
}
