/*
 * Draws the wizard's fixed 96-pixel header, with the caption on the left and a step-indicator
 * image chosen by PageIndex on the right. Height, size limits, padding and background colour are
 * pinned by overrides whose setters ignore the passed value, so neither the designer nor code can
 * change them. Setting PageIndex repaints the control. Font and colours come from SkinHelper. In
 * design mode the control only outlines its padded area with a dashed border.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard {
    /// <summary>
    /// 96 px Höhe
    /// </summary>
    public class NewWebsiteWizardHeaderControl : Panel {
        /// <summary>
        /// Double buffering, full user painting and repaint-on-resize are switched on only at run
        /// time; in design mode the default styles stay.
        /// </summary>
        public NewWebsiteWizardHeaderControl() {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode) {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();

                base.Height = MyHeight;
                BackColor = SkinHelper.NewWebsiteWizardHeaderBackgroundColor;
            }
        }

        /// <summary>
        /// The header font is assigned once the control is created, so OnPaint measures with the
        /// same font it draws with.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
            Font = SkinHelper.NewWebsiteWizardHeaderFont;
        }

        private const int MyHeight = 96;
        private IContainer components;
        /// <summary>
        /// Inset of 26 pixels left and 32 right around the caption; top and bottom are zero, so the
        /// caption is centred over the full 96-pixel height.
        /// </summary>
        private readonly Padding _myPadding = new Padding(26, 0, 32, 0);

        public string Caption { get { return Text; } set { Text = value; } }
        
        private int _pageIndex;
        /// <summary>
        /// Any int is accepted: OnPaint maps 1, 2 and 3 to the second to fourth indicator images,
        /// and every other value, including 0 and negatives, to the first.
        /// </summary>
        public int PageIndex {
            get { return _pageIndex; }
            set {
                _pageIndex = value;
                Invalidate();
            }
        }

        /// <summary>
        /// These size, Padding, Height and BackColor members return fixed values and write the same
        /// fixed values to the base on set. They are also hidden from the property grid and from
        /// serialization, so the header stays 96 pixels high and 10 to 16384 pixels wide.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize { get { return new Size(16384, MyHeight); } set { base.MaximumSize = new Size(16384, MyHeight); } }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize { get { return new Size(10, MyHeight); } set { base.MinimumSize = new Size(10, MyHeight); } }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding { get { return _myPadding; } set { base.Padding = _myPadding; } }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height { get { return MyHeight; } set { base.Height = MyHeight; } }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get { return SkinHelper.NewWebsiteWizardHeaderBackgroundColor; } set { base.BackColor = SkinHelper.NewWebsiteWizardHeaderBackgroundColor; } }        

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // The design-time outline is inset one pixel so its right and bottom edges stay inside
            // the client area.
            if(DesignModeHelper.IsDesignMode) {
                using(HatchBrush hb = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark)) {
                    using(Pen p = new Pen(hb)) {
                        var rc = new Rectangle(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top, ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
                        rc.Inflate(-1, -1);
                        e.Graphics.DrawRectangle(p, rc);
                    }
                }
                return;
            }
            // With no caption nothing more is drawn, not even the step indicator.
            if(string.IsNullOrEmpty(Text)) return;
            var clientRectangle = ClientRectangle;
            var r = new Rectangle(clientRectangle.Left + Padding.Left, clientRectangle.Top + Padding.Top, clientRectangle.Width - Padding.Horizontal, clientRectangle.Height - Padding.Vertical);
            var measure = e.Graphics.MeasureString(Text, Font);
            // The box is one measured line tall and centred, e.g. a 20-pixel line in 96 pixels
            // starts at (96 - 20) / 2 = 38. Text too wide for it is trimmed with an ellipsis.
            Rectangle rText = new Rectangle(r.Left, (int)(r.Top + (r.Height - measure.Height) / 2f), r.Width, (int)measure.Height);
            using (var x = new StringFormat() { Trimming = StringTrimming.EllipsisCharacter })
                e.Graphics.DrawString(Text, SkinHelper.NewWebsiteWizardHeaderFont, SkinHelper.GetUntranslatedBrush(SkinHelper.NewWebsiteWizardHeaderTextColor), rText, x);
            Image image;
            switch(_pageIndex) {
                default:
                    image = NewWebsiteWizardResourcesHolder.Pos1;
                    break;
                case 1:
                    image = NewWebsiteWizardResourcesHolder.Pos2;
                    break;
                case 2:
                    image = NewWebsiteWizardResourcesHolder.Pos3;
                    break;
                case 3:
                    image = NewWebsiteWizardResourcesHolder.Pos4;
                    break;
            }
            // The indicator is drawn at its natural size, 28 pixels from the right edge and
            // centred vertically. For example, a 120×40 image in a 600-wide header lands at x =
            // 452, y = 28.
            e.Graphics.DrawImage(
                image,
                new Rectangle(
                    Width - 28 - image.Width,
                    (Height - image.Height) / 2,
                    image.Width, image.Height
                ),
                new Rectangle(0, 0, image.Width, image.Height),
                GraphicsUnit.Pixel
            );
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent() {
            SuspendLayout();
            Name = "HeaderControl";
            Size = new Size(153, 104);
            ResumeLayout(false);
        }
    }
}
