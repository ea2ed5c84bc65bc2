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

		/// <summary>True for null or for no items.</summary>
		public static bool Empty<T>(this IEnumerable<T> items)
		{
			return items.None();
		}

		/// <summary>True for null or when no item matches.</summary>
		public static bool None<T>(this IEnumerable<T> items, System.Func<T, bool> predicate)
		{
			return items == null || !items.Any(predicate);
		}

		/// <summary>The items that are not a <typeparamref name="TExcluded"/>.</summary>
		public static IEnumerable<T> NotOfType<T, TExcluded>(this IEnumerable<T> items)
		{
			return items.Where(item => !(item is TExcluded));
		}

		public static IntCollection ToIntCollection(this IEnumerable<int> items)
		{
			return new IntCollection(items);
		}

		/// <summary>Inserts the item in front of the given one; at the start when that one is null or not in the list.</summary>
		public static void InsertBefore<T>(this List<T> list, T existingItem, T newItem) where T : class
		{
			var index = existingItem == null ? -1 : list.IndexOf(existingItem);
			list.Insert(index < 0 ? 0 : index, newItem);
		}

		/// <summary>Inserts the item behind the given one; at the end when that one is null or not in the list.</summary>
		public static void InsertAfter<T>(this List<T> list, T existingItem, T newItem) where T : class
		{
			var index = existingItem == null ? -1 : list.IndexOf(existingItem);
			list.Insert(index < 0 ? list.Count : index + 1, newItem);
		}

		/// <summary>Inserts the items, in their order, in front of the given one; at the start when that one is null or not in the list.</summary>
		public static void InsertBefore<T>(this List<T> list, T existingItem, IEnumerable<T> newItems) where T : class
		{
			var index = existingItem == null ? -1 : list.IndexOf(existingItem);
			list.InsertRange(index < 0 ? 0 : index, newItems.ToList());
		}

		/// <summary>Inserts the items, in their order, behind the given one; at the end when that one is null or not in the list.</summary>
		public static void InsertAfter<T>(this List<T> list, T existingItem, IEnumerable<T> newItems) where T : class
		{
			var index = existingItem == null ? -1 : list.IndexOf(existingItem);
			list.InsertRange(index < 0 ? list.Count : index + 1, newItems.ToList());
		}
	}
}
