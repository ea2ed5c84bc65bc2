/*
 * Simpler color selection request with only Left, Top and the current color string, and no scope
 * or field.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingSelectColorSimpleApiModel
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public string CurrentColor { get; set; }
    }
}
