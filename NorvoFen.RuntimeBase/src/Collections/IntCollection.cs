namespace NorvoFen.RuntimeBase.Collections
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A list of IDs.
	/// </summary>
	[Serializable]
	public class IntCollection : List<int>
	{
		public IntCollection()
		{
		}

		public IntCollection(IEnumerable<int> items)
			: base(items)
		{
		}

		public static bool IsNullOrEmpty(IntCollection collection)
		{
			return collection == null || collection.Count == 0;
		}
	}

	/// <summary>
	/// A list of IDs in which each ID stands once (adding one that is there already does nothing).
	/// </summary>
	[Serializable]
	public class UniqueIntCollection : IntCollection
	{
		public UniqueIntCollection()
		{
		}

		public UniqueIntCollection(IEnumerable<int> items)
		{
			AddRange(items);
		}

		public new void Add(int item)
		{
			if (!Contains(item)) base.Add(item);
		}

		public new void AddRange(IEnumerable<int> items)
		{
			foreach (var item in items) Add(item);
		}
	}

	[Serializable]
	public class LongCollection : List<long>
	{
		public LongCollection()
		{
		}

		public LongCollection(IEnumerable<long> items)
			: base(items)
		{
		}
	}

	[Serializable]
	public class StringCollection : List<string>
	{
		public StringCollection()
		{
		}

		public StringCollection(IEnumerable<string> items)
			: base(items)
		{
		}
	}
}
