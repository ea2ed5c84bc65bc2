/*
 * Pairs an id with a list of palette colors. Each color carries both a System.Drawing color and an
 * HTML color string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    using System.Collections.Generic;

    internal sealed class OnPageEditingColorPaletteApiModel
    {
        /// <summary>Page id.</summary>
        public int Id { get; set; }

        /// <summary>Colors.</summary>
        public List<OnPageEditingColorPaletteEntryApiModel> Colors { get; set; }
    }
}
