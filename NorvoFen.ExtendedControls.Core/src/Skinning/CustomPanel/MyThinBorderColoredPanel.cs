/*
 * Panel that draws a one-pixel rectangle in the skin thin-border color around its client area and
 * fills its background with either the dialog background or the main form tree-list background,
 * depending on IsFormMainWindow. The background color is re-read at every paint, so a skin change
 * or an IsFormMainWindow change shows on the next repaint. A default padding of 16 on each side
 * keeps child controls well inside the border.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPanel {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// An empty panel that has a thin border around it. 
    /// </summary>
    public class MyThinBorderColoredPanel: Panel, ISupportInitialize {
        protected override Padding DefaultMargin => new Padding(0,0,0,0);

        protected override Padding DefaultPadding => new Padding(16,16,16,16);

        public MyThinBorderColoredPanel() {
            if ( DesignModeHelper.IsDesignMode )
                return;
            // Double buffering plus ResizeRedraw repaints the whole panel on every resize, so the
            // border follows the new edges without flicker.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint , true);
            this.SetStyle(ControlStyles.ResizeRedraw , true);
            this.SetStyle(ControlStyles.UserPaint , true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer , true);
            this.UpdateStyles();
            // The border is painted from the skin color directly, so this ForeColor only affects
            // children that inherit it.
            this.ForeColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor;
        }

        /// <summary>
        /// These pass straight through to the base but are hidden from the designer and never
        /// serialized.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color ForeColor {
            get => base.ForeColor;
            set => base.ForeColor = value;
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();
            this.Font = SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            // BackColor is synchronized only at creation; later IsFormMainWindow changes affect
            // painting but not this stored value.
            this.BackColor = getBackColor();
        }

        public bool IsFormMainWindow {
            get;
            set;
        }

        /// <inheritdoc />
        protected override void OnPaintBackground(PaintEventArgs e) {
            base.OnPaintBackground(e);
            e.Graphics.Clear(getBackColor());
        }

        /// <summary>
        /// Returns the <see cref="Color"/> that should be used as back color.
        /// </summary>
        private Color getBackColor() {
            // false selects the dialog background, true the main form tree-list background.
            if ( !this.IsFormMainWindow )
                return SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
            return SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalBackgroundColor;
        }

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            var pen            = SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedPen(SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor);
            var rectangleClient = this.ClientRectangle;
            // DrawRectangle covers width + 1 pixels, so a 200 x 100 client area gets a rectangle
            // from 0,0 to 199,99 that stays fully visible.
            var positionBorder = new Rectangle(rectangleClient.Location, new Size(rectangleClient.Width - 1,rectangleClient.Height-1));
            e.Graphics.DrawRectangle(pen ,positionBorder);
        }

        /// <inheritdoc />
        public void BeginInit() {
        }

        /// <inheritdoc />
        public void EndInit() {
        }
    }
}
