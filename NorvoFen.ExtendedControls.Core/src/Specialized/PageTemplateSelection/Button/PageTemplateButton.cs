/*
 * A DevExpress check button that stands for one PageTemplateElement inside a
 * PageTemplateSelectionControl, with its look driven by the owner's Dimensions. Outside design
 * mode the constructor sets alignment, height and caption, and sizes the width straight away.
 * OnCreateControl applies the font and ellipsis trimming and turns off focus once the control is
 * created. CreateViewInfo supplies PageTemplateButtonViewInfo, which in turn hands out
 * PageTemplateButtonSkinEditorPainter, so the custom painting path is reached only through this
 * override.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection.Button
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Text;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class PageTemplateButton
        : CheckButton,
            IMyButtonOffsetsProvider
    {
        internal PageTemplateElement AssociatedElement { get; }
        internal PageTemplateSelectionControl Owner { get; }
        public PageTemplateButton(
                PageTemplateElement associatedElement,
                PageTemplateSelectionControl owner)
        {
            this.AssociatedElement = associatedElement;
            this.Owner = owner;
            if (!DesignModeHelper.IsDesignMode)
            {
                // Sizing needs Owner.Dimensions, so the owner passed in must not be null outside
                // design mode.
                this.calcButtonWidth();
            }
        }
        private void calcButtonWidth()
        {
            MyPageTemplatesDimensions dimensions = this.Owner.Dimensions;
            this.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.Appearance.Options.UseTextOptions = true;
            this.Height = dimensions.SelectedHeight;
            this.Padding = new Padding(0);
            this.Margin = new Padding(0);
            // Ampersands are doubled so WinForms shows them literally instead of reading them as
            // mnemonic prefixes; "Save & Close" becomes "Save && Close".
            this.Text = AssociatedElement.Text.Replace("&", "&&");
            this.Width = 10;
            // The undoubled text is measured with Dimensions.Font, because the appearance font is
            // only assigned later in OnCreateControl.
            Size textSize = this.calcSize(this.AssociatedElement.Text);
            // A positive SelectedWidth gives a fixed width whatever the text is, and overlong
            // captions are then cut with an ellipsis; otherwise, with a text width of 60 and
            // SelectedPaddingX of 12, the width is 60 + 24 = 84.
            int width = ((dimensions.SelectedWidth > 0)
                            ? dimensions.SelectedWidth
                            : (textSize.Width + (dimensions.SelectedPaddingX * 2)));
            this.Width = width;
        }
        /// <summary>
        /// PageTemplateButtonSkinEditorPainter shifts the glyph rectangle by this offset; it is
        /// Point.Empty until set.
        /// </summary>
        public Point InternalImageOffset { get; set; }
        public Point InternalCaptionOffset { get; set; }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            MyPageTemplatesDimensions dimensions = this.Owner.Dimensions;
            this.Appearance.Font = dimensions.Font;
            this.AllowGlyphSkinning = DefaultBoolean.False;
            this.AllowFocus = false;
            this.TabStop = false;
            this.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.Appearance.Options.UseTextOptions = true;
        }
        private Size calcSize(string text)
        {
            // The Graphics object is disposed as soon as the measurement is done.
            using (Graphics g = this.CreateGraphics())
                return TextUtils.GetStringSize(g, text, Owner.Dimensions.Font);
        }
        /// <summary>
        /// In design mode the stock view info is kept, so the designer never needs the custom
        /// painter or an owner.
        /// </summary>
        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateViewInfo();
            return new PageTemplateButtonViewInfo(this);
        }
        /// <summary>
        /// Focus is always reported as false, and the setter writes false to the base whatever
        /// value it is given.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AllowFocus { get => false; set => base.AllowFocus = false; }
        /// <summary>
        /// The getter always returns False and the setter forces the base value to False, so glyphs
        /// are never tinted by the skin.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DefaultBoolean AllowGlyphSkinning
        {
            get => DefaultBoolean.False;
            set => base.AllowGlyphSkinning = DefaultBoolean.False;
        }
    }
}
