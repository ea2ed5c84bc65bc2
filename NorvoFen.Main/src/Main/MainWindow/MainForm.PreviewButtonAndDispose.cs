/*
 * Keeps the show-all preview button's glyph, caption and hint in step with the current preview
 * visibility, and records the end of the program update check before checking whether to start the
 * layout update check.
 */
namespace NorvoFen.Main.Main.MainWindow
{
	public partial class MainForm
	{
		private void updatePreviewButtonState()
		{
			var allVisible = NorvoFen.Main.Main.Previewing.Helper.PreviewVisibilityHelper.AllVisible;
			// True shows the switched-on glyph with the show-all texts; otherwise the switched-off
			// glyph and not-all texts.
			if(allVisible)
			{
				buttonPreviewShowAll.LargeGlyph = MainFormResourcesHolder.SwitchOn;
				buttonPreviewShowAll.Caption = NorvoFen.Main.Properties.Resources.PreviewShowAll;
				buttonPreviewShowAll.Hint = NorvoFen.Main.Properties.Resources.PreviewShowAllDescription;
			}
			else
			{	
				buttonPreviewShowAll.LargeGlyph = MainFormResourcesHolder.SwitchOff;
				buttonPreviewShowAll.Caption = NorvoFen.Main.Properties.Resources.PreviewShowNotAll;
				buttonPreviewShowAll.Hint = NorvoFen.Main.Properties.Resources.PreviewShowNotAllDescription;
				
			}
		}

		internal void NotifyAfterProgramUpdateCheck()
		{
			// Set before the call, so the finished check is already recorded when the layout check
			// runs.
			_programUpdateCheckDidFinish = true;
			checkStartCheckForLayoutUpdates();
		}

        protected override void Dispose(bool disposing)
        {
            // Only disposes the component container when it exists and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
