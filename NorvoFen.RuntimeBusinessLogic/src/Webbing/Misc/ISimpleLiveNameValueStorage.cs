namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	/// <summary>
	/// The values an edit dialog holds right now (before they are stored), by key. Storages nest:
	/// a child dialog part asks its <see cref="Parent"/>; the top-level storage has none.
	/// </summary>
	public interface ISimpleLiveNameValueStorage
	{
		/// <summary>The current value of <paramref name="key"/>, or <paramref name="fallBack"/>.</summary>
		string GetValueForKey(string key, string fallBack);

		ISimpleLiveNameValueStorage Parent { get; }

		ISimpleLiveNameValueStorage[] Children { get; }
	}
}
