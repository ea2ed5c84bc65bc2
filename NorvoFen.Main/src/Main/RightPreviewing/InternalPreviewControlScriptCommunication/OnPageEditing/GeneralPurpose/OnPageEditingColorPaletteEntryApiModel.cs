/*
 * One palette color, held both as a Color and as an HTML string; nothing here keeps the two in
 * sync.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    using System.Drawing;

    internal sealed class OnPageEditingColorPaletteEntryApiModel
    {
        public Color Color { get; set; }

        public string HtmlColor { get; set; }
    }
}
