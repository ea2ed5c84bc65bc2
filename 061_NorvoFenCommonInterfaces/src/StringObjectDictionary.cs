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
		/// A new dictionary with the same pairs (the values themselves are not copied).
		/// </summary>
		public object Clone()
		{
			return new StringObjectDictionary(this);
		}
	}
}
