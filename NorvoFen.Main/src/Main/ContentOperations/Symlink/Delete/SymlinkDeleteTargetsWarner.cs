/*
 * Decides whether a delete may go on when the items being deleted contain linked articles. The
 * supplied check runs inside LongProgressHelper. If it reports link targets, the user gets a
 * Yes/No box whose text is singular when count is 1 and plural otherwise. Only Yes continues;
 * every other answer cancels.
 */
using System.Windows.Forms;
using Antlr.Runtime.Misc;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.Main.ContentOperations.General;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.Main.ContentOperations.Symlink.Delete
{
	internal static class SymlinkDeleteTargetsWarner
	{
		public static SymlinkDeleteWarnResult CheckWarnDeleteTarget(System.Windows.Forms.IWin32Window owner, int count, Func<bool> checkHasLinkTargets)
		{
			var has = false;
			// The cancellation result is discarded. If the check never returns true, because it is
			// null, returns false or the run is cancelled first, has stays false and the method
			// returns Continue.
			LongProgressHelper.Process(owner as Control, _ =>
			{
				if (checkHasLinkTargets?.Invoke() ?? false)
					has = true;
			});
			if (has)
			{
				// No is the default button, so pressing Enter cancels the delete.
				var result = NorvoFen.Main.AppHost.MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
				{
					Owner = owner,
					Text = count == 1 ? "Es sind verknüpfte Artikel enthalten. Wenn Sie das Element jetzt löschen, werden alle Verknüpfungen auf die Artikel ebenfalls gelöscht." + System.Environment.NewLine + System.Environment.NewLine
					   + "Möchten Sie das Element wirklich löschen?" :
					   "Es sind verknüpfte Artikel enthalten. Wenn Sie die Elemente jetzt löschen, werden alle Verknüpfungen auf die Artikel ebenfalls gelöscht." + System.Environment.NewLine + System.Environment.NewLine
					   + "Möchten Sie die Elemente wirklich löschen?",
					Caption = RuntimeBaseConfiguration.ApplicationTitle,
					Buttons = System.Windows.Forms.MessageBoxButtons.YesNo,
					Icon = System.Windows.Forms.MessageBoxIcon.Question,
					DefaultButton = MessageBoxDefaultButton.Button2
				}.SetButtonText(DialogResult.Yes, "Trotzdem löschen").SetButtonText(DialogResult.No, Resources.SR_Cancel));
				// Closing the box or answering No both count as Cancel.
				if (result != System.Windows.Forms.DialogResult.Yes)
					return SymlinkDeleteWarnResult.Cancel;
			}
			return SymlinkDeleteWarnResult.Continue;
		}
	}

}
