using System;

namespace EltaTor.Tools.Storage
{
	/// <summary>
	/// Thrown when a persistent storage cannot read or write its backing store.
	/// </summary>
	[Serializable]
	public class PersistentPairStorageException : Exception
	{
		public PersistentPairStorageException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
