namespace NorvoFen.RuntimeBusinessLogic.BuildPublish
{
	/// <summary>How far the lists of a build or publishing are filled before it starts.</summary>
	public enum ListFillMode
	{
		/// <summary>Only what is needed to tell whether there is anything to do.</summary>
		Quick,

		/// <summary>Every item.</summary>
		Full
	}

	/// <summary>Whether only what changed is built and published, or everything.</summary>
	public enum BuildPublishDirtyMode
	{
		Changed,
		All
	}

	/// <summary>How a build or publishing shows its progress.</summary>
	[System.Flags]
	public enum ProgressGuiMode
	{
		None = 0,
		Visible = 1,
		Full = 2
	}
}
