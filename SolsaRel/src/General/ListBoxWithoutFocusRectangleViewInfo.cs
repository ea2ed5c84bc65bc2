/*
 * Supplies a list box view info whose item painter leaves out the focus frame. CreateItemPainter
 * picks a skin-based or a plain painter, and the skin painter replaces DrawItemBar with
 * DrawItemBarCore alone.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.General
{
    /// <summary>
    /// Präsentiert das Aussehen einer von einem <c>ListBoxControl</c> abgeleiteten
    /// Instanz, <b>ohne</b> den sonst immer vorhandenen Fokus-Rahmen
    /// um ein selektiertes Element.
    /// </summary>
    public class ListBoxWithoutFocusRectangleViewInfo : BaseListBoxViewInfo
    {
        /// <summary>
        /// Initialisiert eine neue ListBoxWithoutFocusRectangleViewInfo-Instanz.
        /// </summary>
        /// <param name="owner">Das zu verwendende <c>BaseListBoxControl</c>-Objekt.</param>
        public ListBoxWithoutFocusRectangleViewInfo(DevExpress.XtraEditors.BaseListBoxControl owner) : base(owner)
        {
        }

        protected override DevExpress.XtraEditors.Drawing.BaseListBoxItemPainter CreateItemPainter()
        {
            // With skinned highlighting on, the skin painter below is returned; otherwise the
            // non-skin painter is used.
            if (IsSkinnedHighlightingEnabled)
                return new ListBoxWithoutFocusRectangleSkinItemPainter();
            else
                return new ListBoxWithoutFocusRectangleItemPainter();
        }
    }

    public class ListBoxWithoutFocusRectangleSkinItemPainter : ListBoxSkinItemPainter
    {
        /// <summary>
        /// Only the core bar is drawn, skipping whatever else the base DrawItemBar adds around the
        /// item.
        /// </summary>
        protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
        {
            DrawItemBarCore(e);
        }
    }
}
