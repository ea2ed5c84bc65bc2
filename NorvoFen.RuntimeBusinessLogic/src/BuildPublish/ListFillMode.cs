namespace NorvoFen.RuntimeBusinessLogic.BuildPublish
{
	/// <summary>How far the lists of a build or publishing are filled before it starts.</summary>
	public enum ListFillMode
	{
		/// <summary>Only what is needed to tell whether there is anything to do.</summary>
		Quick,

		/// <summary>Every item.</summary>
		Full,

		/// <summary>Every item, as <see cref="Full"/>; the caller does not look at the lists before it starts.</summary>
		Ignore = Full,

		/// <summary>Every item, as <see cref="Full"/>.</summary>
		Enabled = Full,

		/// <summary>The items the last build left to send, as <see cref="Full"/>.</summary>
		FromBuildLastProcessed = Full,

		/// <summary>No item: the lists stay empty until the user picks.</summary>
		Empty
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
		Full = 2,

		/// <summary>Shown (<see cref="Visible"/>).</summary>
		Enabled = Visible,

		/// <summary>Shown with every detail (<see cref="Full"/> and <see cref="Visible"/>).</summary>
		Complete = Full | Visible
	}

	/// <summary>What a build and a publishing have in common for the one who runs them.</summary>
	public interface IBuildPublishParameterInfo
	{
		/// <summary>Lets callers skip a build or publish run when it would do nothing.</summary>
		bool HasAnythingToProcess { get; }

		bool UserCanCancel { get; }
	}
}
