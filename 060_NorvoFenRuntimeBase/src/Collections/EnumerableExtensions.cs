namespace NorvoFen.RuntimeBase.Collections
{
	using System.Collections.Generic;
	using System.Linq;

	public static class EnumerableExtensions
	{
		/// <summary>True for null or for no items.</summary>
		public static bool None<T>(this IEnumerable<T> items)
		{
			return items == null || !items.Any();
		}
	}
}
