/*
 * Draws a fixed-height bar telling the user that the edited element is linked, taking its colours,
 * font and height from the current skin's symlink info bar appearance. Callers set AttachedType
 * and then call Initialize. When told the element is not linked, the bar removes and disposes
 * itself once its form loads, then shrinks and recentres that form by the bar's height. The
 * size-related properties are overridden so the height always stays at the value computed in the
 * constructor. Painting fills the skin background, draws a bottom line and centres one line of
 * text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Specialized;
using NorvoFen.Main.PageContent.Articles.Helper;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.PageContent.Symlink
{
    public class SymlinkInfoControl : Control
    {
        /// <summary>
        /// Picks which built-in message getText shows when Text is blank.
        /// </summary>
        public enum ElementType
        {
            Container,
            Paragraph,
            Column,
            Article
        }

        /// <summary>
        /// Computed once from the skin font; every size property below returns or enforces it.
        /// </summary>
        private readonly int _myHeight;
        private bool _isSymlinkOrTargetArticle;
        private bool _isInitialized;

        private readonly Color _myForeColor;
        private readonly Color _myBackColor;
        private readonly Color _myLineColor;
        private readonly Font _myFont;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ElementType AttachedType { get; set; } = ElementType.Article;

        public SymlinkInfoControl()
            : base()
        {
            // Custom double-buffered painting is set up only outside the designer; in design mode
            // OnPaint just fills the area.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.DoubleBuffered = true;
                
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardClick, true);

                UpdateStyles();
            }

            var dialognfobarinfo = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.TopDialogSymlinkInfoBarAppearanceInfos;
            // Font height plus 17 pixels; for example, a 13-pixel font gives a 30-pixel bar.
            _myHeight = dialognfobarinfo.Font.Height + 16 + 1;
            this._myForeColor = dialognfobarinfo.TextColor;
            this._myBackColor = dialognfobarinfo.BackgroundColor;
            this._myLineColor = dialognfobarinfo.LineColor;
            this._myFont = dialognfobarinfo.Font;

            // BackColor is only tested against Transparent in OnPaintBackground; the visible fill
            // uses the skin background colour.
            BackColor = Color.White;
            base.Height = _myHeight;
            Cursor = Cursors.Default;
            TabStop = false;
        }

        /// <summary>
        /// Call after the control sits on its form: hiding relies on FindForm, which returns null
        /// while the control has no parent chain, and then nothing is hooked.
        /// </summary>
        public void Initialize(bool isSymlinkOrTargetArticle)
        {
            _isInitialized = true;

            _isSymlinkOrTargetArticle = isSymlinkOrTargetArticle;

            if (isSymlinkOrTargetArticle)
            {
            }
            else
            {
                hideMyself();
            }
        }

        /// <summary>
        /// The work happens only when the form is a DevExpressXtraFormBase, and only in its Load
        /// event; with any other form the bar stays in place.
        /// </summary>
        private void hideMyself()
        {
            Form f = this.FindForm();
            DevExpressXtraFormBase form = f as DevExpressXtraFormBase;

            if (form != null)
            {
                form.Load += (a, b) =>
                {
                    Parent?.Controls.Remove(this);
                    this.Dispose();
                    // Resizing and recentring are skipped only when a restore result reports that
                    // the form moved. A form that is not an ArticleEditFormBase, or has no restore
                    // result, is always resized. this.Height still reads the fixed field after
                    // Dispose.
                    if ((form as ArticleEditFormBase)?.RestoreResult?.DidMoveForm != true)
                    {
                        // A zero minimum height is left alone; otherwise the minimum drops by the
                        // bar height so that the smaller form height below is allowed.
                        if (form.MinimumSize.Height > 0)
                        {
                            form.MinimumSize = new Size(form.MinimumSize.Width, form.MinimumSize.Height - this.Height);
                        }

                        form.Height -= this.Height;

                        // A free-standing, non-modal top-level form with no owner or parent form
                        // is centred on the screen; any other form is centred on its parent.
                        if (form.TopLevel && !form.Modal && form.Owner == null && form.ParentForm == null)
                        {
                            form.PublicCenterToScreen();
                        }
                        else
                        {
                            form.PublicCenterToParent();
                        }
                    }
                };
            }
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);

            if (!DesignModeHelper.IsDesignMode)
            {
            }
        }

        /// <summary>
        /// These hiding members apply only when the control is used through its own type; through a
        /// Control reference the base members run. The setter keeps the requested width but forces
        /// the fixed height.
        /// </summary>
        public new Size Size
        {
            get { return new Size(base.Size.Width, _myHeight); }
            set
            {
                Size s = value;
                s.Height = _myHeight;
                base.Size = s;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get { return _myHeight; }
            // The assigned value is ignored, and the height is reset to the fixed value.
            set { base.Height = _myHeight; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // Width is capped at 4096 and height is pinned; any value set stores this same size.
            get { return new Size(4096, _myHeight); }
            set { base.MaximumSize = new Size(4096, _myHeight); }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // Width never goes below 340, and height is pinned to the fixed value.
            get { return new Size(340, _myHeight); }
            set { base.MinimumSize = new Size(340, _myHeight); }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            // Padding stays empty, and any value set is replaced by empty.
            get { return Padding.Empty; }
            set { base.Padding = Padding.Empty; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Repaints on every mouse move and when the pointer leaves.
            Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The skin background replaces the default fill unless BackColor is Transparent.
            if (BackColor == Color.Transparent)
            {
            }
            else
            {
                e.Graphics.Clear(_myBackColor);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                e.Graphics.Clear(Color.DeepSkyBlue);
            }
            else
            {
                e.Graphics.Clear(_myBackColor);

                using (Pen p = new Pen(_myLineColor))
                {
                    Rectangle rr = this.ClientRectangle;
                    // ClientRectangle's Right and Bottom lie one pixel outside the area, so
                    // shrinking by one puts the line on the last visible row, such as y = 29 in a
                    // 30-pixel bar.
                    rr.Width--;
                    rr.Height--;
                    e.Graphics.DrawLine(p, new Point(rr.Left, rr.Bottom), new Point(rr.Right, rr.Bottom));
                }

                Rectangle rect = this.ClientRectangle;
                // Leaves a 4-pixel margin on every side.
                rect.Inflate(-4, -4);

                // A non-blank Text, trimmed, overrides the built-in message for AttachedType.
                var text = string.IsNullOrWhiteSpace(Text) ? getText() : Text.Trim();
                var font = _myFont;
                // Centres the font vertically in the inset area. For a 30-pixel bar and a 13-pixel
                // font, the inset height is 22 and dy is 4, so the text box starts at y = 8 with
                // height 18.
                int dy = (rect.Height - font.Height) / 2;
                Rectangle rect2 = rect;
                rect2.Y = rect.Y + dy;
                rect2.Height = rect.Height - dy;
                var rectToUse = rect2;
                // Draws one line, centred horizontally and cut with an ellipsis when too wide.
                TextRenderer.DrawText(e.Graphics, text, font, rectToUse, _myForeColor, (TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding));
            }
        }

        private string getText()
        {
            switch (AttachedType)
            {
                case ElementType.Container:
                    return "Verknüpfter Container. Änderungen wirken sich auf alle anderen damit verknüpften Container aus";
                case ElementType.Paragraph:
                    return "Verknüpfte Reihe. Änderungen wirken sich auf alle anderen damit verknüpften Reihen aus";
                case ElementType.Column:
                    return "Verknüpfte Spalte. Änderungen wirken sich auf alle anderen damit verknüpften Spalten aus";
                case ElementType.Article:
                    return "Verknüpfter Artikel. Änderungen wirken sich auf alle anderen damit verknüpften Artikel aus";

                default:
                    // Reached only for a value outside the four enum members, such as a cast
                    // integer.
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        private bool isHover
        {
            // True while the mouse position, converted to client coordinates, lies inside the
            // client area.
            get { return this.ClientRectangle.Contains(PointToClient(Control.MousePosition)); }
        }
    }
}
