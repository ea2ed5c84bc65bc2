using System;
using System.Collections.Generic;

namespace EltaTor.Tools.Storage
{
	/// <summary>
	/// Keeps the pairs for the lifetime of the object only (e.g. the application's lifetime).
	/// Names are case-insensitive.
	/// </summary>
	public class PersistentInMemoryPairStorage : IPersistentPairStorage
	{
		protected readonly Dictionary<string, object> Values =
			new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		protected readonly object SyncRoot = new object();

		/// <summary>Asked first on every read, see <see cref="Storage.ExternalValueRetriever"/>.</summary>
		public ExternalValueRetriever ExternalValueRetriever { get; set; }

		public virtual void PersistValue(string name, object value)
		{
			lock (SyncRoot)
			{
				Values[name] = value;
			}
		}

		public object RetrieveValue(string name)
		{
			return RetrieveValue(name, null);
		}

		public virtual object RetrieveValue(string name, object defaultValue)
		{
			object value;
			if (ExternalValueRetriever != null && ExternalValueRetriever(name, out value))
			{
				return value;
			}

			lock (SyncRoot)
			{
				return Values.TryGetValue(name, out value) ? value : defaultValue;
			}
		}

		public virtual void DeleteValue(string name)
		{
			lock (SyncRoot)
			{
				Values.Remove(name);
			}
		}

		public virtual void Flush()
		{
		}
	}
}
