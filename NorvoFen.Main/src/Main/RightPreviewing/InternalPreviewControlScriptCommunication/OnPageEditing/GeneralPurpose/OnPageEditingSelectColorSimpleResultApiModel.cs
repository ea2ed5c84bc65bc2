/*
 * Result of the simple color selection: a success flag and a color string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingSelectColorSimpleResultApiModel
    {
        public bool Success { get; set; }

        public string Color { get; set; }
    }
}
