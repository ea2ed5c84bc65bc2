/*
 * Result of the message box, given as a dialog result string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingShowMessageBoxResultApiModel
    {
        public string DialogResult { get; set; }
    }
}
