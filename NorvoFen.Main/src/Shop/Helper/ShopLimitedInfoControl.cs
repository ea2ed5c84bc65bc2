/*
 * A fixed-height, clickable info bar styled from the current skin's top dialog info bar. It
 * advertises the online shop to licenses that lack the shop feature, and a click runs an online
 * command. When the license does include the feature, the bar removes itself as its form loads,
 * then shrinks and re-centers that form by its own height. Size, Height, MinimumSize and
 * MaximumSize all keep the height computed in the constructor. Mouse movement triggers a repaint
 * so the text is underlined while the pointer is over the bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.Shop.Helper
{
    /// <summary>
    /// Hinweis "Onlineshop ab Business-Version" - Klick zeigt Informationen zum Freischalten
    /// </summary>
    public class ShopLimitedInfoControl : Control
    {
        /// <summary>
        /// Computed once in the constructor as the skin font height plus 17. For example, a
        /// 13-pixel font gives 30, and every size property returns or enforces this value.
        /// </summary>
        readonly int _myHeight;
        readonly Color _myForeColor;
        readonly Color _myBackColor;
        readonly Color _myLineColor;
        readonly Font _myFont;
        /// <summary>
        /// Underlined copy of the skin font, created here and owned by this control; the plain font
        /// comes from the skin and is not disposed by this control.
        /// </summary>
        readonly Font _myUnderlineFont;

        /// <summary>
        /// Set once the Load handler has been attached, so later parent changes do not subscribe it
        /// a second time.
        /// </summary>
        private bool _connected = false;

        public ShopLimitedInfoControl()
        {
            // Paint styles are applied only at run time; in the designer the control keeps its
            // default styles.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.StandardClick, true);
                UpdateStyles();
            }

            NorvoFen.ExtendedControls.Core.Specialized.DialogInfoBar.MyTopDialogInfoBarAppearanceInfos infos = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.TopDialogInfoBarAppearanceInfos;
            // 16 pixels of vertical room plus one pixel for the bottom line drawn in OnPaint.
            _myHeight = infos.Font.Height + 16 + 1;
            _myForeColor = infos.TextColor;
            _myBackColor = infos.BackgroundColor;
            _myLineColor = infos.LineColor;
            _myFont = infos.Font;
            _myUnderlineFont = new Font(infos.Font, FontStyle.Underline);

            // White is only the base value: OnPaintBackground and OnPaint fill with the skin
            // background, and a Transparent BackColor skips the fill in OnPaintBackground.
            BackColor = Color.White;
            Height = _myHeight;
            this.Cursor = Cursors.Hand;
            TabStop = false;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Freeware licenses get the freeware command name; every other license gets the
            // express one.
            MainHost.Instance.ExecuteOnlineCommand(LicenseManager.Instance.IsFreeware
                                                       ? "want-unlimited-onlineshop-from-freeware"
                                                       : "want-unlimited-onlineshop-from-express", null);
        }

        protected override void Dispose(bool disposing)
        {
            // Released together with the control.
            if (disposing)
                _myUnderlineFont.CheckDispose();
            base.Dispose(disposing);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (!DesignModeHelper.IsDesignMode)
            {
                // If FindForm returns null or a form that is not a DevExpressXtraFormBase,
                // _connected stays false and the next parent change tries again.
                if (ShopLimitedInfoHelper.IsUnlimited && !_connected)
                {
                    // verbergen
                    Form form = this.FindForm();
                    DevExpressXtraFormBase devExpressXtraFormBase = form as DevExpressXtraFormBase;
                    if (devExpressXtraFormBase != null)
                    {
                        devExpressXtraFormBase.Load += delegate
                                                       {
                                                           // At form Load the bar leaves its parent and the
                                                           // form loses exactly the fixed bar height. For
                                                           // example, a 400-pixel form with a 30-pixel bar ends
                                                           // up 370 pixels high.
                                                           this.Parent.Controls.Remove(this);

                                                           // A zero minimum height means no minimum, so only a
                                                           // set minimum is lowered; otherwise a minimum above
                                                           // the new height would keep the form from shrinking.
                                                           if(devExpressXtraFormBase.MinimumSize.Height > 0)
                                                            devExpressXtraFormBase.MinimumSize = new Size(devExpressXtraFormBase.MinimumSize.Width, devExpressXtraFormBase.MinimumSize.Height - this.Height);

                                                           devExpressXtraFormBase.Height -= this.Height;

                                                           // Because the size changed, a top-level form is
                                                           // re-centered on the screen and any other form on
                                                           // its parent.
                                                           if (devExpressXtraFormBase.TopLevel)
                                                           {
                                                               devExpressXtraFormBase.PublicCenterToScreen();
                                                           }
                                                           else
                                                           {
                                                               devExpressXtraFormBase.PublicCenterToParent();
                                                           }
                                                       };
                        _connected = true;
                    }
                }
            }
        }

        #region Properties

        /// <summary>
        /// The setter keeps the given width and replaces any height with the fixed one.
        /// </summary>
        public new Size Size
        {
            get
            {
                return new Size(base.Size.Width, _myHeight);
            }
            set
            {
                Size size = value;
                size.Height = _myHeight;
                base.Size = size;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get
            {
                return _myHeight;
            }
            set
            {
                // The assigned value is ignored; the base height is reset to the fixed height.
                base.Height = _myHeight;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                // Width is capped at 4096 here, and MinimumSize sets a minimum width of 340; both
                // pin the height.
                return new Size(4096, _myHeight);
            }
            set
            {
                base.MaximumSize = new Size(4096, _myHeight);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                return new Size(340, _myHeight);
            }
            set
            {
                base.MinimumSize = new Size(340, _myHeight);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get
            {
                // Padding is always empty; the text inset comes from the 4-pixel inflate in
                // OnPaint instead.
                return Padding.Empty;
            }
            set
            {
                base.Padding = Padding.Empty;
            }
        }

        #endregion

        #region Event Handler

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Repaints on every move because the hover state is not stored; isHover reads it from
            // the mouse position during paint.
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Repaints after the pointer leaves so the underline disappears.
            this.Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (BackColor == Color.Transparent)
                return;

            e.Graphics.Clear(_myBackColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                // In the designer the bar is drawn as a plain dark orange block with no text.
                e.Graphics.Clear(Color.DarkOrange);
                return;
            }

            e.Graphics.Clear(_myBackColor);

            // Linie drüber machen
            using (Pen pen = new Pen(_myLineColor))
            {
                Rectangle r = this.ClientRectangle;
                // Rectangle.Bottom and Right lie one past the last pixel, so shrinking by one puts
                // the line on the last visible row, e.g. row 29 of a 30-pixel bar.
                r.Width--;
                r.Height--;

                e.Graphics.DrawLine(pen, new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom));
            }


            Rectangle rect = ClientRectangle;
            rect.Inflate(-4, -4);

            // Blank or whitespace Text falls back to the built-in German hint; any other Text is
            // trimmed.
            String text = String.IsNullOrWhiteSpace(this.Text) ? "Onlineshop ab Business-Version. Klick für Infos!" : this.Text.Trim();

            Font font = isHover && _myUnderlineFont != null ? _myUnderlineFont : _myFont;

            // Centers the text vertically. With a 30-pixel bar the inset rectangle is 22 high, so
            // a 13-pixel font gives dy = 4 and the text starts at y = 8.
            int dy = (rect.Height - font.Height) / 2;
            rect = new Rectangle(rect.X, rect.Y + dy, rect.Width, rect.Height - dy);

            TextRenderer.DrawText(e.Graphics, text, font, rect, _myForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
        }

        private bool isHover
        {
            get
            {
                // Compares the live cursor position with the client area, so the result holds even
                // if no mouse event came before the paint.
                return this.ClientRectangle.Contains(this.PointToClient(MousePosition));
            }
        }

        #endregion
    }
}
