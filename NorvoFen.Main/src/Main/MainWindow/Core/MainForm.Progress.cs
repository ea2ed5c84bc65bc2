namespace NorvoFen.Main.Main.MainWindow.Core
{
    public partial class MainForm
    {
        /// <summary>
        /// Shows (or takes away) that the preview is still loading a page: the wait cursor over
        /// the main window (the preview's progress trigger calls it when loading takes long).
        /// </summary>
        public void SetProgressIndicatorVisible(bool visible)
        {
            UseWaitCursor = visible;
        }
    }
}
