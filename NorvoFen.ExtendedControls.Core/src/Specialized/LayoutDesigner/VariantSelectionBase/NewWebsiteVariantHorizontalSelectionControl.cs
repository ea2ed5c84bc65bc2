/*
 * Shows one color swatch per variant in a horizontal strip, optionally followed by an add icon.
 * The user selects a swatch with the mouse or the arrow keys. Each swatch slot is as wide as the
 * skin's normal variant image plus an 8-pixel gap, starting at x 0. Painting, hit testing and the
 * mouse handlers all repeat that slot arithmetic, so they have to change together. Selections go
 * through SetActiveVariant, which raises a cancellable Changing event and then Changed.
 * EventsPaused silences all of the control's events but not selection itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using EltaTor.Tools.Imaging;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.VariantSelectionBase
{
    public class NewWebsiteVariantHorizontalSelectionControl : Control, IEventPausable
    {
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex { get; private set; } = -1;

        /// <summary>
        /// Windows WM_SETFOCUS message number.
        /// </summary>
        private const int WMSetfocus = 0x0007;
        private readonly ToolTipController _toolTip;

        public NewWebsiteVariantHorizontalSelectionControl()
        {
            // In the designer none of this runs, so _toolTip stays null and AddIconToolTipText
            // unset.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;

                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                // With StandardDoubleClick off, a quick second click reaches OnMouseClick like any
                // other click instead of becoming a double click.
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                UpdateStyles();

                Enabled = true;
                Visible = true;
                TabStop = true;

                _toolTip = new ToolTipController();
                AddIconToolTipText = Properties.Resources.SR_New;
            }

            ShowAddIcon = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip?.Dispose();
            base.Dispose(disposing);
        }

        public bool EventsPaused { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowKeyboard
        {
            get
            {
                return _allowKeyboard;
            }
            // Switches focusability and tab stop together; OnKeyDown and the focus handling in
            // WndProc and OnMouseClick act only while this is true.
            set
            {
                _allowKeyboard = value;
                if (value)
                {
                    SetStyle(ControlStyles.Selectable, true);
                    TabStop = true;
                    UpdateStyles();
                }
                else
                {
                    SetStyle(ControlStyles.Selectable, false);
                    TabStop = false;
                    UpdateStyles();
                }
            }
        }

        public bool ShowAddIcon { get; set; }

        protected string AddIconToolTipText { get; set; }

        public bool HasSelectedVariant
        {
            get
            {
                // Always false in the designer, whatever SelectedIndex holds.
                return DesignModeHelper.IsDesignMode ? false : SelectedIndex >= 0;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int VariantCount
        {
            get
            {
                return _variants.Count;
            }
        }

        private int coreHeight
        {
            get
            {
                return oneVariantCoreHeight;
            }
        }

        private int oneVariantCoreHeight
        {
            get
            {
                // Swatch height and width follow the current skin's normal variant image; the
                // selected and hover images are drawn from a source rectangle of this size.
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.VariantImageNormal.Height;
            }
        }

        private int oneVariantCoreWidth
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.VariantImageNormal.Width;
            }
        }

        public override Size MinimumSize
        {
            get
            {
                // Both size limits pin the height to the swatch height and keep the width between
                // 100 and 16384; assigned sizes are replaced.
                return new Size(MinWidth, coreHeight);
            }
            set => base.MinimumSize = new Size(MinWidth, coreHeight);
        }

        public override Size MaximumSize
        {
            get
            {
                return new Size(MaxWidth, coreHeight);
            }
            set => base.MaximumSize = new Size(MaxWidth, coreHeight);
        }

        public event EventHandler<SelectedVariantChangedEventArgs> SelectedVariantChanged;
        public event EventHandler<SelectedVariantChangingEventArgs> SelectedVariantChanging;
        public event EventHandler<VariantSpecialClickEventArgs> VariantSpecialClick;
        public event EventHandler<VariantRightClickEventArgs> RightClick;
        public event EventHandler AddIconClicked;

        public BaseVariantInfo GetSelectedVariant()
        {
            // Null when nothing is selected.
            return SelectedIndex >= 0 && SelectedIndex <= _variants.Count - 1 ? _variants[SelectedIndex] : null;
        }

        private readonly List<BaseVariantInfo> _variants = new List<BaseVariantInfo>();
        private bool _allowKeyboard;
        /// <summary>
        /// Index whose tooltip is showing, -1 for none; painting does not read it but checks the
        /// live mouse position.
        /// </summary>
        private int _hoverIndex = -1;
        /// <summary>
        /// True while the mouse is over the add icon; picks the hover plus image in OnPaint.
        /// </summary>
        private bool _hoverAdd;
        private Rectangle? _plusRect;
        private const int MinWidth = 100;
        private const int MaxWidth = 16384;
        private const int StartOffsetX = 0;
        private const int StartOffsetY = 0;
        private bool isMouseOverAdd()
        {
            var pt = PointToClient(MousePosition);
            return getPlusRect().IntersectsWith(new Rectangle(pt.X, pt.Y, 1, 1));
        }

        /// <summary>
        /// Sits right after the last slot. With swatches 30 wide and 3 variants, the slots start at
        /// 0, 38 and 76 and the icon at 38 * 3 + 6 = 120, the same x OnPaint reaches. The icon is
        /// centered vertically from the SVG's own size and recomputed on each call, so it follows
        /// the variant count and the control height.
        /// </summary>
        private Rectangle getPlusRect()
        {
            var img = (SvgImage)ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.AddVariantSvgImage;
            _plusRect = new Rectangle((oneVariantCoreWidth + 8) * _variants.Count - -6,
                (int)((Height - img.Height) / 2d), (int)img.Width, (int)img.Height);
            return _plusRect.Value;
        }

        protected override void WndProc(ref Message m)
        {
            // While keyboard use is allowed, focus gained by any route is turned into Select() and
            // the message is not passed to the base procedure.
            if (m.Msg == WMSetfocus && AllowKeyboard)
            {
                Select();
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void checkUnhover()
        {
            if (_hoverAdd && !isMouseOverAdd())
            {
                _hoverAdd = false;

                // The add icon's hint is hidden unless a variant hint is recorded as showing.
                if (_hoverIndex < 0)
                    _toolTip.HideHint();

                Refresh();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving clears both hover states and hides any hint; the repaint removes the hover
            // frame.
            _hoverIndex = -1;
            checkUnhover();
            _toolTip.HideHint();
            Refresh();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The add icon is tested before the slots and ends the handler when hit; its hint is
            // shown only on entering, not on every move, and any variant hover is dropped.
            if (ShowAddIcon)
            {
                var addRect = getPlusRect();
                var addHover = addRect.IntersectsWith(new Rectangle(e.Location.X, e.Location.Y, 1, 1));
                if (addHover)
                {
                    if (!_hoverAdd)
                    {
                        if (!string.IsNullOrEmpty(AddIconToolTipText))
                            _toolTip.ShowHint(AddIconToolTipText, calcToolTipLocation(e.Location));
                    }

                    Cursor = Cursors.Hand;

                    _hoverAdd = true;
                    _hoverIndex = -1;
                    Refresh();
                    return;
                }
            }

            checkUnhover();

            // Slot lookup by integer division: with swatches 30 wide, x 45 is index 1 with
            // remainder 7, inside the swatch; x 34 is index 0 with remainder 34, in the gap.
            var totalWidth = oneVariantCoreWidth + 8;
            var index = e.Location.X / totalWidth;
            if (index >= 0 && index < _variants.Count)
            {
                // The selected swatch keeps the default cursor, matching OnMouseClick where a
                // plain click on it does nothing, but it still shows its text as a hint.
                if (index == SelectedIndex)
                {
                    Cursor = Cursors.Default;

                    // A hint appears only when the hovered index changes, so moving inside one
                    // swatch doesn't re-show it; variants with empty text get none.
                    if (_hoverIndex != index && !string.IsNullOrEmpty(_variants[index].Text))
                    {
                        _hoverIndex = index;
                        _toolTip.ShowHint(_variants[index].Text, calcToolTipLocation(e.Location));
                    }
                }
                else
                {
                    var rem = e.Location.X % totalWidth;
                    // Only the swatch itself gets the hand cursor and hint; the 8-pixel gap after
                    // it clears both.
                    Cursor = rem < oneVariantCoreWidth ? Cursors.Hand : Cursors.Default;
                    if (Cursor == Cursors.Hand && !string.IsNullOrEmpty(_variants[index].Text))
                    {
                        if (_hoverIndex != index)
                        {
                            _hoverIndex = index;
                            _toolTip.ShowHint(_variants[index].Text, calcToolTipLocation(e.Location));
                        }
                    }
                    else
                    {
                        _hoverIndex = -1;
                        _toolTip.HideHint();
                    }
                }
            }
            else
            {
                Cursor = Cursors.Default;
            }

            // Repaints on every move because OnPaint derives the hover frame from the live mouse
            // position.
            Refresh();
        }

        private Point calcToolTipLocation(Point location)
        {
            // The hint is placed at the mouse point converted to screen coordinates.
            return PointToScreen(location);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                if (ShowAddIcon)
                {
                    var addRect = getPlusRect();
                    var addHover = addRect.IntersectsWith(new Rectangle(e.Location.X, e.Location.Y, 1, 1));
                    if (addHover)
                    {
                        // A click on the add icon only raises AddIconClicked; focus and selection
                        // stay untouched.
                        var ev = AddIconClicked;
                        if (ev != null && !EventsPaused)
                            ev.Invoke(this, EventArgs.Empty);

                        return;
                    }
                }

                if (AllowKeyboard)
                    Select();

                var totalWidth = oneVariantCoreWidth + 8;
                var index = e.Location.X / totalWidth;
                if (index >= 0 && index < _variants.Count)
                {
                    if (e.Location.X % totalWidth < oneVariantCoreWidth)
                    {
                        // Exactly Ctrl, with no other modifier, raises VariantSpecialClick instead
                        // of selecting, and the selection stays as it was.
                        if (ModifierKeys == Keys.Control)
                        {
                            var ev = VariantSpecialClick;
                            if (ev != null && !EventsPaused)
                                ev.Invoke(this, new VariantSpecialClickEventArgs()
                                {
                                    Index = index,
                                    BaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null
                                });
                        }
                        else if (index != SelectedIndex)
                        {
                            // A plain click on the already selected swatch raises nothing.
                            this.SetActiveVariant(index);
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {

                // Right clicks are processed only when a RightClick handler exists and events
                // aren't paused; otherwise the swatch isn't selected either.
                var ev = RightClick;
                if (ev != null && !EventsPaused)
                {
                    var totalWidth = oneVariantCoreWidth + 8;
                    var index = e.Location.X / totalWidth;
                    if (index >= 0 && index < _variants.Count)
                    {
                        if (e.Location.X % totalWidth < oneVariantCoreWidth)
                        {
                            // Stays true while the clicked swatch is selected and RightClick runs,
                            // so Changing/Changed handlers can tell this path apart. The finally
                            // resets it even if a handler throws. If a Changing handler cancels,
                            // RightClick still fires with the clicked index while SelectedIndex
                            // keeps its old value.
                            InsideRightClick = true;
                            try
                            {
                                if (index != SelectedIndex)
                                {
                                    this.SetActiveVariant(index);
                                }
                                ev.Invoke(this, new VariantRightClickEventArgs()
                                {
                                    SelectedIndex = index,
                                    SelectedBaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null
                                });
                            }
                            finally
                            {
                                InsideRightClick = false;
                            }
                        }
                    }
                }
            }
        }

        public bool InsideRightClick { get; private set; }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                // Marks Left and Right as input keys so they reach OnKeyDown instead of moving
                // focus.
                e.IsInputKey = true;
            }
            base.OnPreviewKeyDown(e);
        }

        public void GoLeft()
        {
            // Wraps around: with 3 variants index 0 becomes -1, then 2; with nothing selected (-1)
            // it also goes to the last one. An empty list yields -1, which SetActiveVariant
            // ignores.
            var newIndex = SelectedIndex - 1;
            if (newIndex < 0)
                newIndex = _variants.Count - 1;
            SetActiveVariant(newIndex);
        }

        public void GoRight()
        {
            // With 3 variants index 2 becomes 3 and wraps to 0; on an empty list 0 is out of range
            // and ignored.
            var newIndex = SelectedIndex + 1;
            if (newIndex >= _variants.Count)
                newIndex = 0;
            SetActiveVariant(newIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // With a single variant GoLeft and GoRight would select it again and raise both
            // events; the count check keeps the arrow keys from doing that.
            if (AllowKeyboard && _variants.Count > 1)
            {
                if (e.KeyCode == Keys.Left)
                {
                    GoLeft();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    GoRight();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Replaces the whole list and selects the first variant. Resetting SelectedIndex first
        /// makes the Changing event report -1 and null as previous values. The events fire even if
        /// index 0 was selected before, and a cancelling handler leaves nothing selected. Null or
        /// empty input just empties the list, with no events and no repaint requested here.
        /// </summary>
        public void AddVariants(params BaseVariantInfo[] baseVariant)
        {
            _variants.Clear();
            SelectedIndex = -1;
            if (baseVariant != null && baseVariant.Length > 0)
                _variants.AddRange(baseVariant);

            SetActiveVariant(_variants.Count > 0 ? 0 : -1);
        }

        public int FindVariant(Predicate<BaseVariantInfo> match)
        {
            // -1 when no variant matches.
            return _variants.FindIndex(match);
        }
       
        public void SetActiveVariant(int index)
        {
            // Out-of-range indices, -1 included, are ignored without events or repaint. The
            // current index is not filtered out, so selecting it again raises both events again.
            if (index >= 0 && index < _variants.Count)
            {
                var evChanging = SelectedVariantChanging;
                // With events paused the selection still changes, just silently.
                if (evChanging != null && !EventsPaused)
                {
                    var ev = new SelectedVariantChangingEventArgs()
                    {
                        NewSelectedIndex = index,
                        PreviousSelectedIndex = SelectedIndex,
                        NewSelectedBaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null,
                        PreviousSelectedBaseVariant = SelectedIndex >= 0 && SelectedIndex < _variants.Count ? _variants[SelectedIndex] : null
                    };

                    evChanging.Invoke(this, ev);
                    if (ev.Cancel)
                        return;
                }

                SelectedIndex = index;
                // Repaints synchronously before SelectedVariantChanged, so handlers see the new
                // selection already drawn.
                Refresh();

                var ev2 = SelectedVariantChanged;
                if (ev2 != null && !EventsPaused)
                {
                    ev2.Invoke(this, new SelectedVariantChangedEventArgs()
                    {
                        SelectedIndex = index,
                        SelectedBaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null
                    });
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Clears with the skin color after the base background; subclasses choose the color by
            // overriding MyBackgroundColor.
            e.Graphics
                .Clear(MyBackgroundColor);
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected virtual Color MyBackgroundColor
        {
            get { return ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor; }
        }

        private bool isHoverOverIndex(int index)
        {
            // Uses the current mouse position, not _hoverIndex, so a swatch shows its hover frame
            // even when no hint is tracked for it.
            return hitTest(PointToClient(MousePosition)) == index;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!DesignModeHelper.IsDesignMode)
            {
                // The add icon is painted only inside this block, so not while the list is empty.
                if (_variants.Count > 0)
                {
                    var holder = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder;

                    var x = ClientRectangle.Left;
                    var y = ClientRectangle.Top;
                    for (var i = 0; i < _variants.Count; i++)
                    {
                        var item = _variants[i];
                        using (var brush = new SolidBrush(makeColor(item.Color)))
                        {
                            var selected = i == SelectedIndex;
                            var hover = isHoverOverIndex(i);

                            // Selected wins over hover for both the frame image and the padding
                            // that insets the color fill and checkerboard.
                            var img = selected ? holder.VariantImageSelected : hover ? holder.VariantImageHover : holder.VariantImageNormal;
                            var padding = selected || hover ? LayoutDesignerDimensions.VariantColorPaddingSelected : LayoutDesignerDimensions.VariantColorPaddingNormal;

                            // render button bg image
                            e.Graphics.DrawImage(img, new Rectangle(x, y, img.Width, img.Height),
                                0, 0, oneVariantCoreWidth, oneVariantCoreHeight, GraphicsUnit.Pixel);
                            // checkerboard behind semi-transparent colors
                            if (item.Color.A < 255)
                            {
                                // The checkerboard goes only under colors with alpha below 255, so
                                // partial transparency stays visible; the brush's pattern origin
                                // is shifted by the padding.
                                using (var txBrush = new TextureBrush(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.CheckerboardSkinned))
                                {
                                    txBrush.TranslateTransform(padding.Left, padding.Top);
                                    e.Graphics.FillRectangle(txBrush, x + padding.Left, y + padding.Top, oneVariantCoreWidth - padding.Horizontal, oneVariantCoreHeight - padding.Vertical);
                                }
                            }
                            // render variant color
                            e.Graphics.FillRectangle(brush, x + padding.Left, y + padding.Top, oneVariantCoreWidth - padding.Horizontal, oneVariantCoreHeight - padding.Vertical);

                            // Advances one swatch plus the 8-pixel gap that every hit test
                            // assumes.
                            x += oneVariantCoreWidth;

                            x += 8;
                        }
                    }

                    if (ShowAddIcon)
                    {
                        // Steps back over the trailing gap and adds 14, landing 6 pixels after the
                        // last swatch, where getPlusRect puts the icon's hit area.
                        x -= 8;
                        x += 14;

                        var img = _hoverAdd ? getPlusImageHover() : getPlusImageNormal();
                        y += (Height - img.Height) / 2;

                        e.Graphics.DrawImageUnscaled(img, x, y);
                    }
                }
            }

            // container border
            if (DesignModeHelper.IsDesignMode)
            {
                // In the designer only a dashed outline inset by one pixel is drawn, because the
                // variants are not painted there.
                using (var hatcher = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (var pen = new Pen(hatcher))
                {
                    var rectangle = ClientRectangle;
                    rectangle.Inflate(-1, -1);

                    e.Graphics.DrawRectangle(pen, rectangle);
                }
            }
        }

        private static Image getPlusImageNormal()
        {
            // Normal and hover plus images use separate cache keys and separate tint colors from
            // the skin.
            return ProducerSkinManager.Instance.GetCachedSvgImage("Variants.PlusImageNormal", () =>
            {
                var opt = new SvgHelperRenderInformation()
                {
                    Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.AddVariantSvgImageColorNormal,
                };

                return SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.AddVariantSvgImage, opt);
            });
        }

        private static Image getPlusImageHover()
        {
            return ProducerSkinManager.Instance.GetCachedSvgImage("Variants.PlusImageHover", () =>
            {
                var opt = new SvgHelperRenderInformation()
                {
                    Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.AddVariantSvgImageColorHover,
                };

                return SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.AddVariantSvgImage, opt);
            });
        }

        private static Color makeColor(Color color)
        {
            // Transparent and Empty fall back to opaque white; any other color, partly transparent
            // ones included, is used as is.
            if (color != Color.Transparent && color != Color.Empty)
                return color;

            return Color.White;
        }

        /// <summary>
        /// Returns the slot under a point, or -1 for gaps, points past the last slot and points
        /// outside the client height, using the same slot math as the mouse handlers.
        /// </summary>
        private int hitTest(Point location)
        {
            location.X -= 0;

            var totalWidth = oneVariantCoreWidth + 8;
            var index = location.X / totalWidth;
            if (index >= 0 && index < _variants.Count)
            {
                var rem = location.X % totalWidth;
                if (rem < oneVariantCoreWidth)
                {
                    var y = ClientRectangle.Top;
                    if (location.Y >= y && location.Y <= y + ClientRectangle.Height)
                    {
                        return index;
                    }
                }
            }

            return -1;
        }
    }

    /// <summary>
    /// Previous values are -1 and null when nothing was selected; setting Cancel makes
    /// SetActiveVariant return without changing the selection.
    /// </summary>
    public class SelectedVariantChangingEventArgs : CancelEventArgs
    {
        public int PreviousSelectedIndex { get; internal set; }
        public int NewSelectedIndex { get; internal set; }
        public BaseVariantInfo PreviousSelectedBaseVariant { get; internal set; }
        public BaseVariantInfo NewSelectedBaseVariant { get; internal set; }
    }

    /// <summary>
    /// Raised after SelectedIndex has been updated and the control repainted.
    /// </summary>
    public class SelectedVariantChangedEventArgs : EventArgs
    {

        public int SelectedIndex { get; internal set; }
        public BaseVariantInfo SelectedBaseVariant { get; internal set; }
    }

    /// <summary>
    /// Raised for a Ctrl-only left click on a swatch; the selection is not changed.
    /// </summary>
    public class VariantSpecialClickEventArgs : EventArgs
    {
        public int Index { get; internal set; }
        public BaseVariantInfo BaseVariant { get; internal set; }
    }

    /// <summary>
    /// SelectedIndex is the right-clicked index, which can differ from the control's own
    /// SelectedIndex when the selection change was cancelled.
    /// </summary>
    public class VariantRightClickEventArgs : EventArgs
    {
        public int SelectedIndex { get; internal set; }
        public BaseVariantInfo SelectedBaseVariant { get; internal set; }
    }

}
