/*
 * Draws a row of colour swatches from a private variant list, each framed by one of four skin
 * images chosen by selection state and live mouse hover, with an optional add icon after the last
 * swatch. Mouse and key handlers turn a pixel position into a swatch index by dividing X by the
 * frame width plus a one-pixel gap. Every selection change passes through SetActiveVariant, which
 * raises a cancellable changing event, stores the index, repaints and raises a changed event. A
 * lazily built UICache holds the images and places the add icon from the live variant count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using EltaTor.Logging;
using JetBrains.Annotations;
using SolsaRel.General;
using SolsaRel.Skinning;
using SolsaRel.Specialized.ImageEditor.ImageSelection;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;

namespace SolsaRel.Specialized.LayoutDesigner.VariantSelectionBase
{
    /// <summary>
    /// The layout is fixed: swatches start at the client's left edge with no offset, and
    /// MinimumSize and MaximumSize pin the control's height to the frame image height.
    /// </summary>
    public class NewWebsiteVariantHorizontalSelectionControl : Control, IEventPausable
    {
        /// <summary>
        /// One-pixel gap between swatches; it is also the size of the 1x1 probe rectangle used to
        /// hit-test the mouse against the add icon.
        /// </summary>
        private const int DistanceX = 1;
        /// <summary>
        /// Gap before the add icon, used in place of the last swatch's trailing one-pixel gap.
        /// </summary>
        private const int DistancePlusX = 5;
        /// <summary>
        /// Win32 WM_SETFOCUS message id, intercepted in WndProc.
        /// </summary>
        private const int WMSetfocus = 0x0007;
        private readonly ToolTipController _toolTip;
        private bool _allowKeyboard;
        /// <summary>
        /// True while the cursor is over the add icon; it selects the PlusHover image and makes
        /// sure the add hint is shown only once on entry.
        /// </summary>
        private bool _hoverAdd;
        private UICache _uiCache;

        private const int StartOffsetX = 0;
        private const int StartOffsetY = 0;
        private static readonly Padding ColorPaddingNormal = new Padding(5);
        private static readonly Padding ColorPaddingSelected = new Padding(5);

        private readonly List<BaseVariantInfo> _variants = new List<BaseVariantInfo>();
        /// <summary>
        /// -1 means nothing is selected; AddVariants resets it to -1, and any other value is only
        /// stored by SetActiveVariant after a range check against the list at that moment.
        /// </summary>
        private int _activeVariantIndex = -1;
        /// <summary>
        /// Index whose tooltip is currently shown, or -1; it only stops the same hint from being
        /// shown again on every move, while OnPaint works out the hover highlight from the live
        /// cursor position.
        /// </summary>
        private int _hoverIndex = -1;

        public NewWebsiteVariantHorizontalSelectionControl()
        {
            // At design time no tooltip controller is created and the styles are left alone; only
            // ShowAddIcon is set.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;

                // The control paints itself with double buffering, and ResizeRedraw repaints the
                // whole area on resize instead of only the newly exposed strip.
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                // Selection is handled in OnMouseClick; standard double-click handling is switched
                // off.
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);

                UpdateStyles();

                Enabled = true;
                Visible = true;
                TabStop = true;

                _toolTip = new ToolTipController();
                _toolTip.ConfigureMetrics();
                // The default add-icon hint comes from skin resources; subclasses can replace it,
                // and an empty text shows no hint at all.
                AddIconToolTipText = SkinningResources.SR_New;
            }
            ShowAddIcon = true;
        }

        public bool EventsPaused { get; set; }
           
        /// <summary>
        /// Created on first use, so the skin images are not read until layout, hit testing or
        /// painting needs them.
        /// </summary>
        private UICache uiCache
        {
            get
            {
                return _uiCache ?? (_uiCache = new UICache(this));
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                return _activeVariantIndex;
            }       
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowKeyboard
        {
            get
            {
                return _allowKeyboard;
            }
            // Switches both focusability and tab stop together; when off, OnKeyDown ignores arrow
            // keys and clicks do not call Select.
            set
            {
                _allowKeyboard = value;
                if (value)
                {
                    SetStyle(ControlStyles.Selectable, true);
                    TabStop = true;
                    UpdateStyles();
                } else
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
                // Always false at design time, whatever index is stored.
                if (DesignModeHelper.IsDesignMode)
                {
                    return false;
                }
                return _activeVariantIndex >= 0;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int VariantCount
        {
            get
            {
                return _variants.Count;
            }
        }

        public override Size MinimumSize
        {
            get
            {
                // The getter returns the size of one unselected frame image whatever was set, so
                // the control always has room for at least one swatch.
                return new Size(uiCache.VariantenRahmen.Width, uiCache.VariantenRahmen.Height);
            }
            set
            {
                base.MinimumSize = value;
            }
        }

        public override Size MaximumSize
        {
            get
            {
                // The width cap is 16384 pixels and the height equals the frame height; together
                // with MinimumSize this fixes the height to one row.
                return new Size(16384, uiCache.VariantenRahmen.Height);
            }
            set
            {
                base.MaximumSize = value;
            }
        }

        public event EventHandler<SelectedVariantChangedEventArgs> SelectedVariantChanged;

        /// <summary>
        /// Raised by SetActiveVariant before the index changes; setting Cancel keeps the old
        /// selection and suppresses SelectedVariantChanged.
        /// </summary>
        public event EventHandler<SelectedVariantChangingEventArgs> SelectedVariantChanging;

        /// <summary>
        /// Raised for a left click with Ctrl alone held on a swatch; it does not change the
        /// selection.
        /// </summary>
        public event EventHandler<VariantSpecialClickEventArgs> VariantSpecialClick;

        /// <summary>
        /// Raised for a right click on a swatch, after SetActiveVariant has been asked to activate
        /// the clicked swatch.
        /// </summary>
        public event EventHandler<VariantRightClickEventArgs> RightClick;

        public event EventHandler AddIconClicked;

        public BaseVariantInfo GetSelectedVariant()
        {
            // Returns null when nothing is selected or the stored index lies beyond the current
            // list.
            if (_activeVariantIndex >= 0 && _activeVariantIndex <= _variants.Count - 1)
            {
                return _variants[_activeVariantIndex];
            }
            return null;
        }

        private bool isMouseOverAdd()
        {
            // Converts the screen cursor position to client coordinates and tests a 1x1 rectangle
            // there against the add icon; used where no mouse event location is available.
            Point location = PointToClient(MousePosition);
            var lRect = uiCache.GetPlusRect();
            return lRect.IntersectsWith(new Rectangle(location.X, location.Y, DistanceX, DistanceX));
        }

        protected override void WndProc(ref Message m)
        {

            // With keyboard use on, WM_SETFOCUS is answered by Select() and given a zero result,
            // and the base window procedure never sees it.
            if ((m.Msg == WMSetfocus) && AllowKeyboard)
            {
                Select();
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        private void checkUnhover()
        {
            // Acts only once the cursor has left the add icon; the hint is hidden only if no
            // swatch tooltip is active, and only the icon's area is invalidated.
            if (_hoverAdd && !isMouseOverAdd())
            {
                _hoverAdd = false;
                if (_hoverIndex < 0)
                {
                    _toolTip.HideHint();
                }
                Invalidate(uiCache.GetPlusRect());
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Hover state is reset and Refresh repaints at once; because OnPaint reads the cursor
            // position directly, the swatch the cursor left loses its highlight in that repaint.
            _hoverIndex = -1;

            checkUnhover();
            _toolTip.HideHint();
            Refresh();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The add icon is tested first; while the cursor is over it, swatch hover is cleared
            // and the method returns before the full Refresh, repainting only the icon.
            if (ShowAddIcon)
            {
                Rectangle lRect = uiCache.GetPlusRect();
                if (lRect.IntersectsWith(new Rectangle(e.Location.X, e.Location.Y, DistanceX, DistanceX)))
                {
                    // The hint appears only on entering the icon, not on every move inside it.
                    if (!_hoverAdd && !string.IsNullOrEmpty(AddIconToolTipText))
                    {
                        _toolTip.ShowHint(AddIconToolTipText, calcToolTipLocation(e.Location));
                    }
                    Cursor = Cursors.Hand;
                    _hoverAdd = true;
                    _hoverIndex = -1;
                    Invalidate(uiCache.GetPlusRect());
                    return;
                }
            }

            checkUnhover();
            // Each slot is one frame plus one gap. With a frame width of 40 the slot is 41 pixels,
            // so X = 85 gives index 2 with an offset of 3 into that swatch.
            int lFullWidth = uiCache.VariantenRahmen.Width + DistanceX;
            int lIndex = e.Location.X / lFullWidth;
            // Beyond the last swatch, for example in the gap before the add icon, only the cursor
            // is reset.
            if ((lIndex < 0) || (lIndex >= _variants.Count))
            {
                Cursor = Cursors.Default;
            } else
            {
                // The active swatch gets no hand cursor because a left click on it does nothing,
                // but its name is still shown once per entry.
                if (lIndex == _activeVariantIndex)
                {
                    Cursor = Cursors.Default;
                    if (_hoverIndex != lIndex)
                    {
                        if (!string.IsNullOrEmpty(_variants[lIndex].Text))
                        {
                            _hoverIndex = lIndex;
                            _toolTip.ShowHint(_variants[lIndex].Text, calcToolTipLocation(e.Location));
                        }
                    }
                }
                else
                {
                    // The hand cursor and tooltip need an offset below the frame width, as a click
                    // does: with width 40, offsets 0 to 39 qualify.
                    int lXOffsetToRight = e.Location.X % lFullWidth;
                    Cursor = lXOffsetToRight < uiCache.VariantenRahmen.Width ? Cursors.Hand : Cursors.Default;
                    if ((Cursor == Cursors.Hand) && !string.IsNullOrEmpty(_variants[lIndex].Text))
                    {
                        if (_hoverIndex != lIndex)
                        {

                            _hoverIndex = lIndex;
                            _toolTip.ShowHint(_variants[lIndex].Text, calcToolTipLocation(e.Location));
                        }
                    } else
                    {
                        _hoverIndex = -1;
                        _toolTip.HideHint();
                    }
                }
            }
            // A full synchronous repaint lets the hover frame follow the cursor.
            Refresh();
        }

        private Point calcToolTipLocation(Point location)
        {
            // The hint is placed in screen coordinates, so the client point is converted.
            return PointToScreen(location);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                // The add icon takes precedence, and the click is consumed there even when nobody
                // handles AddIconClicked or events are paused.
                if (ShowAddIcon)
                {
                    Rectangle lRect = uiCache.GetPlusRect();
                    if (lRect.IntersectsWith(new Rectangle(e.Location.X, e.Location.Y, DistanceX, DistanceX)))
                    {
                        var lEventhandler = AddIconClicked;
                        if ((lEventhandler != null) && !EventsPaused)
                        {
                            lEventhandler(this, EventArgs.Empty);
                        }
                        return;
                    }
                }
                if (AllowKeyboard)
                {
                    // Focus is taken before selecting, so the arrow keys act on this control next.
                    Select();
                }
                int lFullWidth = uiCache.VariantenRahmen.Width + DistanceX;
                int lIndex = e.Location.X / lFullWidth;
                if ((lIndex >= 0) && (lIndex < _variants.Count))
                {
                    int lXOffsetToRight = e.Location.X % lFullWidth;
                    // Here the whole frame width counts as a hit, and clicks in the one-pixel gap
                    // are ignored.
                    if (lXOffsetToRight < uiCache.VariantenRahmen.Width)
                    {
                        // This needs Ctrl alone: with Shift or Alt also held, the click falls
                        // through to a normal selection.
                        if (ModifierKeys == Keys.Control)
                        {
                            var lHandler = VariantSpecialClick;
                            if ((lHandler != null) && !EventsPaused)
                            {
                                lHandler(this, new VariantSpecialClickEventArgs { Index = lIndex, BaseVariant = ((lIndex >= 0) && (lIndex < _variants.Count)) ? _variants[lIndex] : null});
                            }
                        } else
                        {
                            // Clicking the swatch that is already active raises no events.
                            if (lIndex != _activeVariantIndex)
                            {
                                SetActiveVariant(lIndex);
                            }
                        }
                    }
                }
            } else if (e.Button == MouseButtons.Right)
            {
                // Without a RightClick subscriber, or while events are paused, a right click does
                // nothing, not even a selection change.
                var lHandler = RightClick;
                if ((lHandler != null) && !EventsPaused)
                {
                    int lFullWidth = uiCache.VariantenRahmen.Width + DistanceX;
                    int lIndex = e.Location.X / lFullWidth;
                    if ((lIndex >= 0) && (lIndex < _variants.Count))
                    {
                        int lXOffsetToRight = e.Location.X % lFullWidth;
                        if (lXOffsetToRight < uiCache.VariantenRahmen.Width)
                        {
                            // InsideRightClick lets SelectedVariantChanging and
                            // SelectedVariantChanged handlers tell that the change came from a
                            // right click; finally clears it even if a handler throws.
                            InsideRightClick = true;
                            try
                            {
                                if (lIndex != _activeVariantIndex)
                                {
                                    SetActiveVariant(lIndex);
                                }
                                // The handler gets the clicked index even when a changing handler
                                // cancelled the selection, so it may differ from the control's
                                // SelectedIndex.
                                lHandler(this, new VariantRightClickEventArgs { SelectedIndex = lIndex, SelectedBaseVariant = ((lIndex >= 0) && (lIndex < _variants.Count)) ? _variants[lIndex] : null});
                            } finally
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
            // Arrow keys are normally treated as navigation keys and never reach OnKeyDown;
            // marking them as input keys delivers them there.
            if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
            {
                e.IsInputKey = true;
            }
            base.OnPreviewKeyDown(e);
        }

        public void GoLeft()
        {
            // Steps left with wrap-around: with four variants, index 0 goes to 3, and with nothing
            // selected (-1) it also goes to the last. With no variants the result is -1, which
            // SetActiveVariant ignores.
            int newIndex = _activeVariantIndex - 1;
            if (newIndex < 0)
            {
                newIndex = _variants.Count - 1;
            }
            SetActiveVariant(newIndex);
        }

        public void GoRight()
        {
            // Steps right, wrapping from the last index to 0, and from -1 to 0. A changing handler
            // can still cancel the move.
            int newIndex = _activeVariantIndex + 1;
            if (newIndex >= _variants.Count)
            {
                newIndex = 0;
            }
            SetActiveVariant(newIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // At least two variants are needed; with one, wrapping would only reselect the same
            // swatch and raise SelectedVariantChanged again.
            if (AllowKeyboard && (_variants.Count > 1))
            {
                if (e.KeyCode == Keys.Left)
                {
                    GoLeft();
                    e.Handled = true;
                } else if (e.KeyCode == Keys.Right)
                {
                    GoRight();
                    e.Handled = true;
                }
            }
        }

        public void AddVariants([NotNull] [ItemNotNull] params BaseVariantInfo[] baseVariant)
        {
            // Replaces the whole list instead of appending to it, then selects the first entry
            // through SetActiveVariant so the usual events fire. For a null or empty array it
            // passes -1, which SetActiveVariant ignores.
            _variants.Clear();
            _activeVariantIndex = -1;
            if ((baseVariant != null) && (baseVariant.Length > 0))
            {
                _variants.AddRange(baseVariant);
            }
            SetActiveVariant(_variants.Count > 0 ? 0 : -1);
        }

        public int FindVariant(Predicate<BaseVariantInfo> match)
        {
            // Returns the index of the first match, or -1 when none matches, ready to pass to
            // SetActiveVariant.
            return _variants.FindIndex(match);
        }

        public void SetActiveVariant(int index)
        {
            // Out-of-range indexes, including -1, are ignored without notice, so this method
            // cannot clear a selection.
            if ((index >= 0) && (index < _variants.Count))
            {
                // Copying the delegate to a local means the null check and the call see the same
                // handler list.
                var lHandler = SelectedVariantChanging;
                if ((lHandler != null) && !EventsPaused)
                {
                    var lArgs = new SelectedVariantChangingEventArgs
                    {
                        NewSelectedIndex = index,
                        PreviousSelectedIndex = _activeVariantIndex,
                        // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                        NewSelectedBaseVariant = ((index >= 0) && (index < _variants.Count)) ? _variants[index] : null,
                        // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                        PreviousSelectedBaseVariant = ((_activeVariantIndex >= 0) && (_activeVariantIndex < _variants.Count)) ? _variants[_activeVariantIndex] : null
                    };
                    lHandler(this, lArgs);
                    // A cancelled change leaves both the index and the display untouched and
                    // raises no changed event.
                    if (lArgs.Cancel)
                    {
                        return;
                    }
                }

                // EventsPaused only mutes the events; the selection itself still changes and is
                // repainted.
                _activeVariantIndex = index;
                Refresh();

                // Event auch wenn keine Veränderung -- eigentlich doch schon ok, weil von selektierter Variante auf selektierte Variante ist wohl doch keine Änderung, oder? oder doch eine ;) ... nein weil der den wert manuell gesetzt haben könnte und visuell select in veränderter Form neu darstellen möchte.
                var lO = SelectedVariantChanged;
                if ((lO != null) && !EventsPaused)
                {
                    lO(this, new SelectedVariantChangedEventArgs { SelectedIndex = index, SelectedBaseVariant = ((index >= 0) && (index < _variants.Count)) ? _variants[index] : null });
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Paints over the base background with MyBackgroundColor, so subclasses recolour it by
            // overriding that property.
            e.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(MyBackgroundColor), ClientRectangle);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected virtual Color MyBackgroundColor
        {
            get
            {
                return SkinHelper.NewWebsiteWizardContentBackgroundColor; 
            }
        }

        private bool isHoverOverIndex(int index)
        {
            // Hover is recomputed from the current cursor position on every paint rather than
            // taken from _hoverIndex.
            return hitTest(PointToClient(MousePosition)) == index;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics lGraphics = e.Graphics;
            if (!DesignModeHelper.IsDesignMode)
            {
                if (_variants.Count > 0)
                {
                    // Swatches are laid out from the client's left edge; each frame is drawn at
                    // its own size and followed by a one-pixel gap.
                    int x = ClientRectangle.Left;
                    int y = ClientRectangle.Top;
                    for (int lI = 0; lI < _variants.Count; lI++)
                    {
                        BaseVariantInfo lBaseVariant = _variants[lI];
                        using (var lBrush = new SolidBrush(makeColor(lBaseVariant.Color)))
                        {
                            bool lIsSelected = lI == _activeVariantIndex;
                            bool lIsHover = isHoverOverIndex(lI);
                            // The four frame images cover selected or not, crossed with hovered or
                            // not.
                            Image lImage = lIsSelected ? (lIsHover ? uiCache.VariantenRahmenSelektiertHover : uiCache.VariantenRahmenSelektiert) : (lIsHover ? uiCache.VariantenRahmenHover : uiCache.VariantenRahmen);
                            // The colour area is inset by the padding: with a 40x30 frame and 5 on
                            // each side, the colour fills 30x20 starting 5 pixels in.
                            Padding lColorPadding = (lIsSelected | lIsHover) ? ColorPaddingSelected : ColorPaddingNormal;
                            // The source rectangle is the full cached frame size and the target is
                            // the image's own size, so the frame is copied without scaling.
                            lGraphics.DrawImage(lImage, new Rectangle(new Point(x, y), lImage.Size), StartOffsetX, StartOffsetY, uiCache.VariantenRahmenWidth, uiCache.VariantenRahmenHeight, GraphicsUnit.Pixel);
                            // For colours that are not fully opaque, a skin texture is tiled
                            // first, so the translucent fill painted next shows it through.
                            if (lBaseVariant.Color.A < 255)
                            {
                                using (var lHatchBrush = new TextureBrush(SkinningResourcesHolder.X56))
                                {
                                    lHatchBrush.TranslateTransform(lColorPadding.Left, lColorPadding.Top);
                                    lGraphics.FillRectangle(lHatchBrush, x + lColorPadding.Left, y + lColorPadding.Top, uiCache.VariantenRahmen.Width - lColorPadding.Horizontal, uiCache.VariantenRahmen.Height - lColorPadding.Vertical);
                                }
                            }
                            lGraphics.FillRectangle(lBrush, x + lColorPadding.Left, y + lColorPadding.Top, uiCache.VariantenRahmen.Width - lColorPadding.Horizontal, uiCache.VariantenRahmen.Height - lColorPadding.Vertical);
                            x += uiCache.VariantenRahmen.Width; // Breite Rahmen.
                            x += DistanceX;
                        }

                    }

                    if (ShowAddIcon)
                    {
                        // The icon lands at count times (width + 1), minus 1, plus 5, the same
                        // spot GetPlusRect uses for hit testing; three 40-pixel swatches put it at
                        // X = 127.
                        x -= DistanceX; // zu viel Abstand an letzter Stelle!
                        x += DistancePlusX;
                        lGraphics.DrawImageUnscaled(_hoverAdd ? uiCache.PlusHover : uiCache.Plus, x, y);
                    }

                }
            }

            if (DesignModeHelper.IsDesignMode)
            {
                // At design time only a dashed border is drawn, one pixel inside the client area.
                using (HatchBrush lHatchBrush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                {
                    using (var lPen = new Pen(lHatchBrush))
                    {
                        var lRect = ClientRectangle;
                        lRect.Inflate(-1, -1);
                        lGraphics.DrawRectangle(lPen, lRect);
                    }
                }
            }
        }

        private static Color makeColor(Color color)
        {
            // Transparent and empty colours both map to white for the fill brush; every other
            // colour, including partly transparent ones, is kept.
            if ((color == Color.Transparent) || (color == Color.Empty))
            {
                return Color.White;
            }
            return color;
        }

        // ReSharper disable once FunctionComplexityOverflow
        private int hitTest(Point location)
        {
            // Uses the same slot arithmetic as the mouse handlers with the cached width and
            // returns -1 for gaps or positions past the last swatch. The Y test is inclusive at
            // the bottom, so Top plus Height still counts as inside.
            location.X += StartOffsetX;
            int lFullWidth = uiCache.VariantenRahmenWidth + DistanceX;
            int lIndex = location.X / lFullWidth;
            if ((lIndex >= 0) && (lIndex < _variants.Count))
            {
                int lXOffsetToRight = location.X % lFullWidth;
                if (lXOffsetToRight < uiCache.VariantenRahmenWidth)
                {
                    int lY = ClientRectangle.Top + StartOffsetY;
                    if (location.Y >= lY)
                    {
                        if (location.Y <= lY + ClientRectangle.Height)
                        {
                            return lIndex;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Loads the skin images once in its constructor and keeps the owner so GetPlusRect reads
        /// the live variant count.
        /// </summary>
        private class UICache
        {
            private readonly NewWebsiteVariantHorizontalSelectionControl _owner;

            public UICache([NotNull] NewWebsiteVariantHorizontalSelectionControl owner)
            {
                _owner = owner;
                fill();
            }

            public Image VariantenRahmen { get; private set; }
            public Image VariantenRahmenSelektiert { get; private set; }
            public Image VariantenRahmenHover { get; private set; }
            public Image VariantenRahmenSelektiertHover { get; private set; }
            public Image Plus { get; private set; }
            public Image PlusHover { get; private set; }

            public int VariantenRahmenWidth { get; private set; }
            public int VariantenRahmenHeight { get; private set; }

            private void fill()
            {
                VariantenRahmen = SkinningResourcesHolder.X06;
                VariantenRahmenSelektiert = SkinningResourcesHolder.X07;
                VariantenRahmenHover = SkinningResourcesHolder.X08;
                VariantenRahmenSelektiertHover = SkinningResourcesHolder.X09;
                Plus = SkinningResourcesHolder.X49;
                PlusHover = SkinningResourcesHolder.X50;

                // Layout uses the unselected frame's size for every swatch; the other frame images
                // are drawn at their own sizes.
                VariantenRahmenWidth = VariantenRahmen.Width;
                VariantenRahmenHeight = VariantenRahmen.Height;
            }

            public Rectangle GetPlusRect()
            {
                // Computes X = (width + 1) * count - 1 + 5 with Y = 0, sized to the normal plus
                // image, to match where OnPaint draws the icon.
                return new Rectangle((VariantenRahmen.Width + DistanceX) * _owner._variants.Count - DistanceX + DistancePlusX, 0, Plus.Width, Plus.Height);
            }

        }

    }

    /// <summary>
    /// Derives from CancelEventArgs for Cancel; the internal setters leave handlers only able to
    /// read the indexes and variants and set Cancel.
    /// </summary>
    public class SelectedVariantChangingEventArgs : CancelEventArgs
    {
        public int PreviousSelectedIndex { get; internal set; }
        public int NewSelectedIndex { get; internal set; }
        public BaseVariantInfo PreviousSelectedBaseVariant { get; internal set; }
        public BaseVariantInfo NewSelectedBaseVariant { get; internal set; }
    }

    public class SelectedVariantChangedEventArgs : EventArgs
    {
        /// <summary>
        /// SelectedIndex was within the list when the event was raised, so SelectedBaseVariant is
        /// never null here.
        /// </summary>
        public int SelectedIndex { get; internal set; }
        public BaseVariantInfo SelectedBaseVariant { get; internal set; }
    }

    public class VariantSpecialClickEventArgs : EventArgs
    {
        public int Index { get; internal set; }
        public BaseVariantInfo BaseVariant { get; internal set; }
    }

    public class VariantRightClickEventArgs : EventArgs
    {
        /// <summary>
        /// The clicked swatch's index and variant, captured before the handler runs.
        /// </summary>
        public int SelectedIndex { get; internal set; }
        public BaseVariantInfo SelectedBaseVariant { get; internal set; }
    }

}
