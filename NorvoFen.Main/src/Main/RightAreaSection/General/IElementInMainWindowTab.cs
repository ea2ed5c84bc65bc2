namespace NorvoFen.Main.Main.RightAreaSection.General
{
    /// <summary>
    /// A control on a tab of the main window's area section that is told when its tab is shown.
    /// </summary>
    public interface IElementInMainWindowTab
    {
        void NotifyAfterTabSwitchedToMe();
    }
}
