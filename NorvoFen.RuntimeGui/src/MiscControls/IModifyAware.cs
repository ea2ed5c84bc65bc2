namespace NorvoFen.RuntimeGui.MiscControls
{
	/// <summary>
	/// An editing control that remembers whether the user changed its value since it was filled.
	/// </summary>
	public interface IModifyAware
	{
		bool IsModified { get; set; }
	}
}
