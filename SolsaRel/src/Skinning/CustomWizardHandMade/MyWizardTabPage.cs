/*
 * A wizard page whose background color and padding are fixed. The colour is the dialog background
 * colour read once per instance; the padding is 44 left, 19 top, 41 right, 18 bottom. The
 * overridden setters ignore any assigned value and reapply these. The page-client appearance color
 * is set both in the constructor and again after creation. In design mode, OnPaint outlines the
 * padded content area with a dashed rectangle.
 */
namespace SolsaRel.Skinning.CustomWizardHandMade
{
    #region Using Directives

    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using DevExpress.XtraTab;

    #endregion

    /// <summary>
    /// Wizard tab page.
    /// </summary>
    public class MyWizardTabPage : XtraTabPage
    {
    #region  Static Fields

        /// <summary>
        /// My padding.
        /// </summary>
        private static readonly Padding MyPadding = new Padding(44, 19, 41, 18);

        #endregion
        #region Fields

        /// <summary>
        /// Background color.
        /// </summary>
        private readonly Color _bgColor = SkinHelper.DialogBackgroundColor;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the MyWizardTabPage class.
        /// </summary>
        public MyWizardTabPage()
        {
            this.BackColor = this._bgColor;
            this.Padding = MyPadding;

            // Also sets the appearance used to paint the page client, which is a separate setting
            // from the control's BackColor.
            this.Appearance.PageClient.BackColor = this._bgColor;
            this.Appearance.PageClient.Options.UseBackColor = true;
        }
        #endregion

        #region Protected Methods


        /// <summary>
        /// Paint the page border.
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                using (HatchBrush brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                {
                    using (Pen pen = new Pen(brush))
                    {
                        // For example, a 400x300 client area gives (44, 19, 315, 263), and after
                        // Inflate (45, 20, 313, 261), which keeps the one-pixel outline inside the
                        // padded area.
                        var rect = new Rectangle(this.ClientRectangle.Left + this.Padding.Left, this.ClientRectangle.Top + this.Padding.Top, this.ClientRectangle.Width - this.Padding.Horizontal, this.ClientRectangle.Height - this.Padding.Vertical);
                        rect.Inflate(-1, -1);

                        e.Graphics.DrawRectangle(pen, rect);
                    }
                }
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Page padding.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get
            {
                // Always returns the constant, whatever has been assigned.
                return MyPadding;
            }

            set
            {
                // The assigned value is discarded.
                base.Padding = MyPadding;
            }
        }

        /// <summary>
        /// Back color.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return this._bgColor;
            }

            set
            {
                // The assigned value is discarded, so the page keeps the color read at
                // construction.
                base.BackColor = this._bgColor;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create control.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Reapplied after creation so the page client keeps the fixed color.
            this.Appearance.PageClient.BackColor = this._bgColor;
            this.Appearance.PageClient.Options.UseBackColor = true;
        }

        #endregion
    }
}
