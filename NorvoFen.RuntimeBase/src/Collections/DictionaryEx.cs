namespace NorvoFen.RuntimeBase.Collections
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>A dictionary that also hands out the values of several keys at once.</summary>
	[Serializable]
	public class DictionaryEx<TKey, TValue> : Dictionary<TKey, TValue>
	{
		/// <summary>The values of the keys, in the order of the keys; keys it does not hold are skipped.</summary>
		public List<TValue> GetValueListByKeys(IEnumerable<TKey> keys)
		{
			return keys == null
				? new List<TValue>()
				: keys.Where(ContainsKey).Select(k => this[k]).ToList();
		}
	}
}
