namespace NorvoFen.CommonInterfaces
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Named values of an article, a form or a command (field name to value).
	/// </summary>
	[Serializable]
	public class StringObjectDictionary : Dictionary<string, object>, ICloneable
	{
		public StringObjectDictionary()
		{
		}

		public StringObjectDictionary(IDictionary<string, object> values)
			: base(values)
		{
		}

		/// <summary>
		/// The value of a name; null for a name not set (callers read names that new fields do not have yet).
		/// </summary>
		public new object this[string key]
		{
			get => TryGetValue(key, out var value) ? value : null;
			set => base[key] = value;
		}

		/// <summary>
		/// A new dictionary with the same pairs (the values themselves are not copied).
		/// </summary>
		public object Clone()
		{
			return new StringObjectDictionary(this);
		}

		/// <summary>
		/// Makes this dictionary hold the same pairs as <paramref name="source"/> (the values themselves are not copied).
		/// </summary>
		public void Assign(IDictionary<string, object> source)
		{
			if (ReferenceEquals(source, this))
			{
				return;
			}

			Clear();
			if (source != null)
			{
				foreach (var pair in source)
				{
					this[pair.Key] = pair.Value;
				}
			}
		}
	}
}
