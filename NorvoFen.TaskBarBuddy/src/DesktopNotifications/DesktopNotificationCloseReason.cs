namespace NorvoFen.TaskBarBuddy.DesktopNotifications
{
    /// <summary>
    /// Why a desktop notification closed; handed to its CloseAction. The popup reports the first
    /// names; the news and reminder code asks by the newer names of the same reasons.
    /// </summary>
    public enum DesktopNotificationCloseReason
    {
        ProgramClosed,
        Timer,
        UserClickedOnNonLinkText,
        UserClickedOnCloseButton,
        UserClickedOnLink,
        TimedOut = Timer,
        UserClickedClose = UserClickedOnCloseButton,
        ClickedOnExclamationLink = UserClickedOnLink
    }
}
