namespace NorvoFen.RuntimeBase.Model
{
	/// <summary>
	/// Where an edited object stands against its store: what a list or dialog still has to commit.
	/// </summary>
	public enum CommitState
	{
		Unchanged,

		/// <summary>
		/// Newly added, not stored yet.
		/// </summary>
		Added,

		/// <summary>
		/// Changed by the user, not stored yet.
		/// </summary>
		Modified,
		Changed,
		NeedCommit,

		/// <summary>
		/// Committed to the store.
		/// </summary>
		Stored
	}
}
