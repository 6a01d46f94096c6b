using System.Collections.Generic;

namespace Landanor.ApiClient.Helpers;
internal static partial class Unidecoder
{
	/// <summary>
	/// Readonly fixes only the reference; the dictionary's entries remain mutable.
	/// </summary>
	private static readonly Dictionary<int, string[]> characters;
}
