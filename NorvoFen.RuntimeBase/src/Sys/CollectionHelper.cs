namespace NorvoFen.RuntimeBase.Sys
{
	using System.Collections.Generic;

	public static class CollectionHelper
	{
		/// <summary>
		/// The text stored under the key, an empty string when there is none.
		/// </summary>
		public static string GetDictionaryString<TKey>(IDictionary<TKey, string> dictionary, TKey key)
		{
			return dictionary != null && dictionary.TryGetValue(key, out var value) && value != null ? value : string.Empty;
		}
	}
}
