namespace NorvoFen.RuntimeGui.ExtendedControls
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors;

	/// <summary>
	/// Helpers for DevExpress editors that the designer cannot set up.
	/// </summary>
	public static class DevExpressHelper
	{
		/// <summary>
		/// Switches on the Windows auto-completion of the text box inside a TextEdit.
		/// </summary>
		public static void MakeAutoComplete(
			TextEdit textEdit,
			AutoCompleteMode mode,
			AutoCompleteSource source)
		{
			textEdit.MaskBox.AutoCompleteMode = mode;
			textEdit.MaskBox.AutoCompleteSource = source;
		}
	}
}
