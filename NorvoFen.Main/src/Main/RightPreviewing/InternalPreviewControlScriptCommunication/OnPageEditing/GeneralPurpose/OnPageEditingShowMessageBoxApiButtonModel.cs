/*
 * One message box button, described by a type string and a caption.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    using System;

    internal sealed class OnPageEditingShowMessageBoxApiButtonModel
    {
        public string Type { get; set; }

        public string Caption { get; set; }
    }
}
