/*
 * Message box request: the text, an icon string, an array of buttons and the index of the default
 * button within that array.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingShowMessageBoxApiModel
    {
        public string Text { get; set; }

        public string Icon { get; set; }

        public OnPageEditingShowMessageBoxApiButtonModel[] Buttons { get; set; }

        public int DefaultButtonIndex { get; set; }
    }
}
