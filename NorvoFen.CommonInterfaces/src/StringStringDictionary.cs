namespace NorvoFen.CommonInterfaces
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Named string values (e.g. the raw parameters of a command). A name that is not there reads
	/// as null, so optional values need no check.
	/// </summary>
	[Serializable]
	public class StringStringDictionary : Dictionary<string, string>
	{
		public StringStringDictionary()
		{
		}

		public StringStringDictionary(IEqualityComparer<string> comparer)
			: base(comparer)
		{
		}

		protected StringStringDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public new string this[string key]
		{
			get => key != null && TryGetValue(key, out var value) ? value : null;
			set => base[key] = value;
		}
	}
}
