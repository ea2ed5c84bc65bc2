namespace NorvoFen.RuntimeGui.ExtendedControls
{
	using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;

	/// <summary>
	/// A link in the skin's look: shows its EditValue, a click raises OpenLink and, when nobody
	/// handles it, opens the link.
	/// </summary>
	public class ExtendedLinkLabel : MyHyperLinkEdit
	{
	}
}
