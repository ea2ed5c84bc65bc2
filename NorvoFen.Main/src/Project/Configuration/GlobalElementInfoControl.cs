/*
 * Paints a fixed-height banner: a background, a one-pixel line along the bottom edge and one line
 * of horizontally centred text. When Text is blank it shows a built-in German sentence instead.
 * The constructor reads the font and colours of the current skin's top dialog info bar once into
 * readonly fields, so this instance keeps those values afterwards. The height is derived from that
 * font. Size, Height, MinimumSize, MaximumSize and Padding are redefined so that values assigned
 * through them are replaced by the fixed height and an empty padding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Project.Configuration
{
    /// <summary>
    /// Kontrolle, um den Nutzer darauf hinzuweisen, dass hier globale Einstellungen gelten.
    /// </summary>
    [SuppressMessage("ReSharper", "LocalizableElement")]
    public class GlobalElementInfoControl : Control
    {
        /// <summary>
        /// Fixed control height, computed as the skin font height + 16 + 1; a font 19 pixels high
        /// gives 36.
        /// </summary>
        private readonly int _myHeight;
        private readonly Color _myForeColor;
        private readonly Color _myBackColor;
        private readonly Color _myLineColor;
        private readonly Font _myFont;

        /// <summary>
        /// Initialisiert die <see cref="GlobalElementInfoControl"/>. Die Höhe ergibt sich aus der Schrift des aktuellen Skins.
        /// </summary>
        public GlobalElementInfoControl()
        {
            // Custom double-buffered painting is enabled only at run time; the designer keeps
            // default painting.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
            }
            NorvoFen.ExtendedControls.Core.Specialized.DialogInfoBar.MyTopDialogInfoBarAppearanceInfos andInfos = ProducerSkinManager.Instance.CurrentSkin.TopDialogInfoBarAppearanceInfos;
            _myHeight = andInfos.Font.Height + 16 + 1;
            _myForeColor = andInfos.TextColor;
            _myBackColor = andInfos.BackgroundColor;
            _myLineColor = andInfos.LineColor;
            _myFont = andInfos.Font;
            // White is not Transparent, so by default OnPaintBackground clears with the skin
            // background colour.
            BackColor = Color.White;
            Height = _myHeight;
        }

        /// <summary>
        /// Die Größe ist fest, dieser Wert kann nicht verändert werden.
        /// </summary>
        public new Size Size
        {
            // The stored height is always reported, regardless of the base control's actual
            // height.
            get => new Size(base.Size.Width, _myHeight);
            set
            {
                // Size is a struct, so a copy gets the fixed height before it is assigned; only
                // the width from value is kept.
                Size sizeFitting = value;
                sizeFitting.Height = _myHeight;
                base.Size = sizeFitting;
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get => _myHeight;
            // The assigned value is ignored and the fixed height is set instead.
            set => base.Height = _myHeight;
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // The maximum width is held at 4096 and the minimum width (below) at 340; both use the
            // fixed height.
            get => new Size(4096, _myHeight);
            set => base.MaximumSize = new Size(4096, _myHeight);
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get => new Size(340, _myHeight);
            set => base.MinimumSize = new Size(340, _myHeight);
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            // Padding always reads as empty, and any assigned padding is replaced by empty.
            get => Padding.Empty;
            set => base.Padding = Padding.Empty;
        }

        /// <summary>
        /// Zeichnet den Hintergrund.
        /// </summary>
        /// <param name="e">Event.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Transparency?
            if (BackColor == Color.Transparent)
                return;

            e.Graphics.Clear(_myBackColor);
        }

        /// <summary>
        /// Zeichnet die Kontrolle mit Linie unten und zentriertem Text.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(_myBackColor);

            // Linie unten zeichnen
            using (Pen linePen = new Pen(_myLineColor))
            {
                Rectangle lineRect = ClientRectangle;
                // Shrinking the width and height by one puts Bottom on the last visible row: with
                // a height of 36, Bottom is 35.
                lineRect.Width--;
                lineRect.Height--;
                e.Graphics.DrawLine(linePen, new Point(lineRect.Left, lineRect.Bottom), new Point(lineRect.Right, lineRect.Bottom));
            }

            // Daten holen
            Rectangle r = ClientRectangle;
            // Shrinks each side by 4 pixels, so a 36-pixel-high client area leaves 28.
            r.Inflate(-4, -4);
            string text = string.IsNullOrWhiteSpace(Text) ? "Diese Einstellungen gelten für die gesamte Website" : Text.Trim();
            Font f = _myFont;

            // Mittig um die Font-Hoehe verschieben
            int mittig = (r.Height - f.Height) / 2;
            Rectangle rF = r;
            rF.Y += mittig;
            rF.Height -= mittig;

            // Horizontal centring comes from the flags and vertical centring from the manual
            // offset. NoPadding stops TextRenderer from adding side padding, and EndEllipsis cuts
            // text that is too wide.
            TextRenderer.DrawText
            (
                e.Graphics,
                text,
                f,
                rF,
                _myForeColor,
                TextFormatFlags.EndEllipsis
                | TextFormatFlags.HorizontalCenter
                | TextFormatFlags.SingleLine
                | TextFormatFlags.PreserveGraphicsClipping
                | TextFormatFlags.NoPadding
            );
        }
    }
}
