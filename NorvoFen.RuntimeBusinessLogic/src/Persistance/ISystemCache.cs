namespace NorvoFen.RuntimeBusinessLogic.Persistance
{
	/// <summary>
	/// Text values under a key that outlive the program (the preview scripts' "caching_*" calls).
	/// </summary>
	public interface ISystemCache
	{
		/// <summary>The value under the key, or the fallback when none is kept.</summary>
		string Get(string key, string fallback);

		void Set(string key, string value);

		void Remove(string key);

		/// <summary>Drops every value; the reason goes to the log.</summary>
		void ClearCache(string reason);
	}
}
