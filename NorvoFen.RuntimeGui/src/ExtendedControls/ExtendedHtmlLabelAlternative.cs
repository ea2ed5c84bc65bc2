namespace NorvoFen.RuntimeGui.ExtendedControls
{
	/// <summary>
	/// The HTML label that the other renderer of HTML annotations uses; it shows the same way.
	/// </summary>
	public class ExtendedHtmlLabelAlternative : ExtendedHtmlLabel
	{
	}
}
