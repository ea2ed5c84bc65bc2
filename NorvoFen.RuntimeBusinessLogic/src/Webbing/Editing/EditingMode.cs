namespace NorvoFen.RuntimeBusinessLogic.Webbing.Editing
{
	/// <summary>Where an element stands in an edit: cancelling it deletes a new one and restores an edited one.</summary>
	public enum EditingMode
	{
		Default,

		/// <summary>Created for the edit and not confirmed yet.</summary>
		NewItemUnsaved,

		/// <summary>Stored for the preview while being edited, not confirmed yet (<see cref="EditingModeHelper"/> keeps its state before).</summary>
		EditingUnsaved
	}
}
