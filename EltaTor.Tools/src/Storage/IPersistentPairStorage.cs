namespace EltaTor.Tools.Storage
{
	/// <summary>
	/// A store of name/value pairs that outlives the call that wrote them
	/// (a settings file, or the memory of the running application).
	/// </summary>
	public interface IPersistentPairStorage
	{
		void PersistValue(string name, object value);

		/// <summary>Returns null when nothing is stored under the name.</summary>
		object RetrieveValue(string name);

		object RetrieveValue(string name, object defaultValue);

		void DeleteValue(string name);

		/// <summary>Writes pending changes to the backing store.</summary>
		void Flush();
	}

	/// <summary>
	/// Asked first on every read; returns true and the value when an outside source
	/// (command line, app.config, ...) holds the name.
	/// </summary>
	public delegate bool ExternalValueRetriever(string name, out object value);
}
