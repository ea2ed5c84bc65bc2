/*
 * A top-area panel for the layout designer whose background always reports the skin's dialog
 * color, and which ignores attempts to set another color.
 */
using System.ComponentModel;
using System.Drawing;
using SolsaRel.Skinning;
using SolsaRel.Specialized.Custom;

namespace SolsaRel.Specialized.LayoutDesigner
{
    /// <summary>
    ///     Panel für den oberen Bereich des Layout-Designers.
    /// </summary>
    public class LayoutDesignerHeaderPanel : CustomUniColorPanel
    {
        /// <summary>
        /// </summary>
        public LayoutDesignerHeaderPanel()
        {
            // This assignment goes through the overridden setter, which stores the skin color
            // whatever value is passed.
            BackColor = SkinHelper.DialogBackgroundColor;
            Text = string.Empty;
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return SkinHelper.DialogBackgroundColor; }
            set { base.BackColor = SkinHelper.DialogBackgroundColor; }
        }
    }
}
