namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	/// <summary>
	/// How a web project is opened.
	/// </summary>
	public enum ReadOnlyMode
	{
		/// <summary>As its settings say.</summary>
		None,

		/// <summary>For reading and writing.</summary>
		ReadWrite,

		/// <summary>For reading and writing even when it is marked read-only.</summary>
		IgnoreReadOnly,

		/// <summary>Read-only.</summary>
		ReadOnly,

		/// <summary>Read-only, and its source history is not read.</summary>
		ReadOnlyNoSourceHistory,

		/// <summary>Only to read information about it (e.g. for a list of projects).</summary>
		ReadInfoOnly,

		/// <summary>Not read-only.</summary>
		NotReadOnly,

		/// <summary>For reading and writing, with the normal handling of meta tags.</summary>
		NormalMetatagAction
	}
}
