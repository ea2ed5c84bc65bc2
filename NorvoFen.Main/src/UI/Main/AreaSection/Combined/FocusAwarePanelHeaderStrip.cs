/*
 * Turns a top-docked ToolStrip into a caption-style header whose colours and font follow an active
 * or inactive state. It does this by installing a private professional renderer once and painting
 * the background gradient itself. The strip's height comes from the measured menu font. When the
 * user changes a system preference, the style and state are reapplied.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
    /// <summary>
    /// This class overrides the toolstrip renders, such that the display
    /// does look like a headerstrip.
    /// </summary>
    public class FocusAwarePanelHeaderStrip : ToolStrip
    {
        /// <summary>
        /// Created lazily on the first call to setRenderer and then reused, so the background
        /// handler is attached only once.
        /// </summary>
        private MyCustomerRenderer _pr;
        private bool _isActive;
        
        /// <summary>
        /// Both fonts are captured in the constructor, before setHeaderStyle assigns the menu font.
        /// </summary>
        private readonly Font _boldFont;
        private readonly Font _regularFont;
        
        public FocusAwarePanelHeaderStrip()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            AutoSize = false;

            setRenderer();

            // Observe user preference changes
            SystemEvents.UserPreferenceChanged += focusAwarePanelHeaderStrip_UserPreferenceChanged;

            // At this point Font is still the inherited default, so neither captured font is
            // derived from the menu font.
            _boldFont = new Font(Font, FontStyle.Bold);
            _regularFont = Font;

            // setHeaderStyle measures the height with the menu font. updateActiveState then
            // replaces Font with one of the captured fonts.
            setHeaderStyle();
            updateActiveState();
        }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                updateActiveState();
            }
        }

        /// <summary>
        /// Switches the text colour and font together; the background colours are chosen separately
        /// at paint time from IsActive.
        /// </summary>
        private void updateActiveState()
        {
            if (_isActive)
            {
                ForeColor = SystemColors.ActiveCaptionText;
                Font = _boldFont;
            }
            else
            {
                ForeColor = SystemColors.InactiveCaptionText;
                Font = _regularFont;
            }
        }

        protected override void OnRendererChanged(System.EventArgs e)
        {
            base.OnRendererChanged(e);

            setRenderer();
        }

        private void setHeaderStyle()
        {
            // Use proper fonts
            Font = SystemFonts.MenuFont;
            ForeColor = Color.Black;

            ToolStripLabel lb = new ToolStripLabel();
            lb.Font = this.Font;
            lb.Text = "I";
            // The height is the preferred height of a one-character label plus 6 pixels of
            // padding. A label that measures 15 pixels gives a strip 21 pixels tall.
            this.Height = lb.GetPreferredSize(Size.Empty).Height + 6;
        }

        private void setRenderer()
        {
            // A renderer of any other kind is left in place, so the custom background is painted
            // only over a professional renderer.
            if ((Renderer is ToolStripProfessionalRenderer) && (Renderer != _pr))
            {
                if (_pr == null)
                {
                    _pr = new MyCustomerRenderer(this);
                    _pr.RoundedEdges = false;
                    _pr.RenderToolStripBackground += 
                        renderer_RenderToolStripBackground;
                }
                
                // This assignment raises OnRendererChanged again. On that second pass Renderer
                // equals _pr, so the call stops there and does not recurse.
                Renderer = _pr;
            }
        }

        private void focusAwarePanelHeaderStrip_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Recomputes font and height when display settings change, then reapplies the active
            // or inactive font and colour.
            setHeaderStyle();
            updateActiveState();
        }

        private void renderer_RenderToolStripBackground(object sender, ToolStripRenderEventArgs e)
        {
            MyCustomerRenderer renderer = Renderer as MyCustomerRenderer;

            if (renderer != null)
            {
                Color start;
                Color end;

                if (IsActive)
                {
                    start = SystemColors.ActiveCaption;
                    end = SystemColors.GradientActiveCaption;
                }
                else
                {
                    start = SystemColors.InactiveCaption;
                    end = SystemColors.GradientInactiveCaption;
                }

                Rectangle rect = new Rectangle(Point.Empty, e.ToolStrip.Size);

                // A zero-width or zero-height rectangle cannot build a LinearGradientBrush, so
                // painting is skipped for a collapsed strip.
                if (rect.Width > 0 && rect.Height > 0)
                {
                    using (Brush brush = new LinearGradientBrush(rect,
                        start,
                        end,
                        LinearGradientMode.Vertical))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Holds a reference to its owning strip but adds no drawing of its own.
        /// </summary>
        private class MyCustomerRenderer : ToolStripProfessionalRenderer
        {
            private readonly FocusAwarePanelHeaderStrip _owner;

            public MyCustomerRenderer(FocusAwarePanelHeaderStrip owner)
            {
                _owner = owner;
            }
        }
    }
}
