/*
 * Colour palette payload: an ID and its colours, each given both as a System.Drawing colour and in
 * HTML form.
 */
using System.Collections.Generic;
using System.Drawing;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingColorPaletteApiModel
{
    public int Id { get; set; }

    public List<OnPageEditingColorPaletteEntryApiModel> Colors { get; set; }
}

internal sealed class OnPageEditingColorPaletteEntryApiModel
{
    /// <summary>
    /// The same colour appears both here and in HtmlColor, so the two fields are expected to agree.
    /// </summary>
    public Color Color { get; set; }
    public string HtmlColor { get; set; }
}
