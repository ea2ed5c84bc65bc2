using System;
using System.Globalization;

namespace EltaTor.Tools.Storage
{
	/// <summary>
	/// Saves and restores single values in a persistent storage; without a storage argument,
	/// in the application's <see cref="Storage"/>, which the host sets on start.
	/// </summary>
	public static class PersistanceHelper
	{
		private static IPersistentPairStorage _storage;

		/// <summary>
		/// The storage of the application. Until the host sets one, values live in memory only.
		/// </summary>
		public static IPersistentPairStorage Storage
		{
			get { return _storage ?? (_storage = new PersistentInMemoryPairStorage()); }
			set { _storage = value; }
		}

		public static void SaveValue(string key, object value)
		{
			SaveValue(Storage, key, value);
		}

		public static void SaveValue(IPersistentPairStorage storage, string key, object value)
		{
			storage.PersistValue(key, value);
		}

		/// <summary>Returns null when nothing is stored under the key.</summary>
		public static object RestoreValue(string key)
		{
			return RestoreValue(Storage, key, null);
		}

		public static object RestoreValue(string key, object defaultValue)
		{
			return RestoreValue(Storage, key, defaultValue);
		}

		public static object RestoreValue(IPersistentPairStorage storage, string key, object defaultValue)
		{
			return storage.RetrieveValue(key, defaultValue) ?? defaultValue;
		}

		/// <summary>
		/// The stored value converted to T; the default when nothing is stored or the stored
		/// value does not convert.
		/// </summary>
		public static T RestoreValue<T>(string key, T defaultValue)
		{
			var value = RestoreValue(Storage, key, null);
			switch (value)
			{
				case null:
					return defaultValue;
				case T typed:
					return typed;
			}

			try
			{
				var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
				return type.IsEnum
					? (T)Enum.Parse(type, Convert.ToString(value, CultureInfo.InvariantCulture), true)
					: (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			}
			catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException || x is ArgumentException)
			{
				return defaultValue;
			}
		}
	}
}
