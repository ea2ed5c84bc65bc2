/*
 * Draws a wizard list in which each entry is a fixed-height row with a separator line, and the
 * selected entry gets a highlight band and an arrow image. The constructor hooks MeasureItem and
 * DrawItem and sets the border and background from the current skin. OnDrawItem then paints each
 * row itself. Appearance, BorderStyle and BackColor are hidden from the designer and not
 * serialized, so designer code neither stores nor overrides them.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using SolsaRel.Skinning;

// ReSharper disable CheckNamespace
namespace SolsaRel.Specialized.NewWebsiteWizard
// ReSharper restore CheckNamespace
{
    public class ContentSelectionListBoxControl : ListBoxControl
    {
        #region Private Fields

        private readonly System.Drawing.Image _cacheForSelectedItemImage;

        #endregion Private Fields

        #region Public Constructors

        public ContentSelectionListBoxControl()
        {
            DrawItem += OnDrawItem;
            MeasureItem += OnMeasureItem;
            _cacheForSelectedItemImage = SkinningResources.inhaltsauswahl_pfeil;
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            BackColor = SkinHelper.GetCurrentSkin().TranslateColor(System.Drawing.SystemColors.Window);
        }

        #endregion Public Constructors

        #region Public Properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override DevExpress.Utils.AppearanceObject Appearance { get { return base.Appearance; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get { return base.BorderStyle; } set { base.BorderStyle = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override System.Drawing.Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

        #endregion Public Properties

        #region Private Methods

        private void OnMeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            e.ItemHeight = 28 + 1;
        }

        private void OnDrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            var bounds = e.Bounds;
            // The content area starts 6 pixels in and ends 12 pixels before the right edge. For a
            // row 200 wide it spans x 6 to 188, with width 182.
            bounds.Offset(6, 0);
            bounds.Width -= 6 + 12;
            // The whole row is cleared first, margins included, so an earlier highlight is painted
            // over.
            e.Graphics.FillRectangle(SkinHelper.GetCurrentSkin().TranslateBrush(System.Drawing.SystemColors.Window), e.Bounds);
            Boolean isItemSelected = (e.State & System.Windows.Forms.DrawItemState.Selected) != 0;
            if (isItemSelected)
            {
                e.Graphics.FillRectangle(SkinHelper.GetCurrentSkin().GetUntranslatedBrush(SkinHelper.SelectedItemBackgroundColor), bounds);
                e.Graphics.DrawImageUnscaled(_cacheForSelectedItemImage, bounds.X + 6, bounds.Y + 10);
            }
            e.Graphics.DrawLine(SkinHelper.GetCurrentSkin().GetUntranslatedPen(SkinHelper.NewWebsiteWizardListLineSeparatorColor), bounds.Left, bounds.Bottom, bounds.Right - 1, bounds.Bottom);
            var itemSize = e.Graphics.MeasureString(e.Item.ToString(), SkinHelper.StandardFont);
            // Selected rows move the text past the arrow. With a 16-pixel-wide image the indent is
            // 6 + 16 + 6 = 28; otherwise it is 6.
            int itemIndent = isItemSelected ? (6 + _cacheForSelectedItemImage.Width + 6) : 6;
            // Centers the text vertically, with the cast before the division. A 29-pixel row and a
            // text height of 15.5 give (int)13.5 / 2 = 6.
            int indentTopY = (int)(bounds.Height - itemSize.Height) / 2;
            System.Drawing.Rectangle targetRect = bounds;
            targetRect.Offset(itemIndent, indentTopY);
            // The indent is taken off twice, so the right side keeps the same margin. The height
            // shrinks by the top offset, so the rectangle still ends at the row bottom.
            targetRect.Width -= 2 * itemIndent;
            targetRect.Height -= indentTopY;
            e.Graphics.DrawString(e.Item.ToString(), SkinHelper.StandardFont, SkinHelper.GetCurrentSkin().TranslateBrush(System.Drawing.SystemColors.WindowText), targetRect);
            // Marks the item as drawn, so the list box skips its default painting.
            e.Handled = true;
        }

        #endregion Private Methods
    }
}
