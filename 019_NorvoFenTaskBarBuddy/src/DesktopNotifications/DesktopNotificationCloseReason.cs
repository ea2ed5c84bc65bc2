namespace NorvoFen.TaskBarBuddy.DesktopNotifications
{
    /// <summary>
    /// Why a desktop notification closed; handed to its CloseAction.
    /// </summary>
    public enum DesktopNotificationCloseReason
    {
        ProgramClosed,
        Timer,
        TimedOut,
        UserClickedOnNonLinkText,
        UserClickedOnCloseButton,
        UserClickedOnLink,
        UserClickedClose,
        ClickedOnExclamationLink
    }
}
