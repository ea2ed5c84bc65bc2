/*
 * Draws a horizontal row of thumbnail images, each inside a frame image taken from the current
 * skin and centered in the control, and lets the user pick one by left-click, or by the Left and
 * Right arrow keys when AllowKeyboard is on. AddVariants replaces the whole list: it releases
 * owned images that are not kept, recomputes the row's start offset and selects the first entry.
 * Painting and hit testing share the same geometry (_startOffsetX, a slot step of frame width plus
 * DistanceX, and a vertically centered top), so a change to one must be mirrored in the other. The
 * index only changes through SetActiveVariant, which raises a cancelable Changing event and then
 * stores the index, repaints and raises Changed. Ctrl+left-click and right-click raise their own
 * events and leave the selection unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection
{
	public class ImageHorizontalSelectionControl : Control
	{
	    /// <summary>
	    /// Box each content image is scaled into, drawn 4 px inside its frame; its height also sets
	    /// the vertical band that hitTest accepts.
	    /// </summary>
	    public static Size ContentImageSize = new Size(95, 73);
	    /// <summary>
	    /// Fixed to Center, so recalcStartOffsetX always takes the centered branch.
	    /// </summary>
	    private static TextTabAlignment Alignment => TextTabAlignment.Center;


        #region vars

	    private readonly ToolTipController _toolTip;
        private readonly List<BaseImageSelectionInfo> _variants = new List<BaseImageSelectionInfo>();
        /// <summary>
        /// -1 means nothing is selected.
        /// </summary>
        private int _activeVariantIndex = -1;
        /// <summary>
        /// Slot whose tooltip is currently shown, or -1; it only tracks slots that have tooltip
        /// text.
        /// </summary>
        private int _hoverIndex = -1;

        private bool _allowKeyboard;

        /// <summary>
        /// Cache for UI theme
        /// </summary>
        private UICache _uiCache;

		#endregion
			
		#region constants
        private const int DistanceX = 6;
        private const int StartOffsetY = -1;
        private const int WMSetfocus = 0x0007;
		#endregion

		#region ctor
       
        /// <summary>
        /// X of the first frame relative to the client area; it is negative when the row is wider
        /// than the control.
        /// </summary>
        int _startOffsetX;


        /// <summary>
        /// In design mode none of this setup runs, so no tooltip controller is created.
        /// </summary>
        public ImageHorizontalSelectionControl()
		{
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                UpdateStyles();

                Enabled = true;
                Visible = true;
                TabStop = true;

                _toolTip = new ToolTipController();

                // Goes through the hiding Height property below, which always applies the skin
                // height.
                Height = ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.GlobalHeight;
                BackColor = MyBackColor;
            }
		}

	    private Color MyBackColor => ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor;

	    [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get => MyBackColor; set => base.BackColor = MyBackColor; }

        /// <summary>
        /// Built on first access from the skin that is current at that moment.
        /// </summary>
        UICache uiCache => _uiCache ?? (_uiCache = new UICache());

        #endregion

	    [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowKeyboard
	    {
	        get { return _allowKeyboard; }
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

        #region public methods

        /// <summary>
        /// Base disposal runs first, then the tooltip controller; each owned image is detached from
        /// its info before disposal so the info no longer references a disposed image.
        /// </summary>
        protected override void Dispose(bool disposing)
	    {
	        base.Dispose(disposing);

	        if (disposing)
	            _toolTip?.Dispose();

	        // Free Variant-Images. They may have been allocated before being assigned to the own manufacturer, in which case only the
            // manufacturer will release them.
	        foreach (var info in _variants)
	            if (info.TakeImageOwnership && info.Image != null)
	            {
	                var image = info.Image;
                    info.Image = null;
	                image.Dispose();
	            }
	    }


	    public bool HasSelectedImage
	    {
	        get
	        {
	            // Design mode always reports no selection.
	            if (DesignModeHelper.IsDesignMode)
                    return false;
	            
                return _activeVariantIndex >= 0;
	        }
	    }

	    [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public int VariantCount => _variants.Count;

	    [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public new int
            Height
        {
            // The getter reports the skin height, and the setter ignores its value and applies the
            // skin height instead.
            get => ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.GlobalHeight;
            set => base.Height = ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.GlobalHeight;
        }


        public event EventHandler<SelectedImageChangedEventArgs> SelectedVariantChanged;
        public event EventHandler<SelectedImageChangingEventArgs> SelectedVariantChanging;
        public event EventHandler<ImageSpecialClickEventArgs> VariantSpecialClick;
        public event EventHandler<ImageRightClickEventArgs> RightClick;


        #endregion


        #region public methods

        /// <summary>Get the selected variant (null if none selected or none exist).</summary>
        public BaseImageSelectionInfo GetSelectedVariant()
        {
            // Returns null both for -1 and for any index outside the current list.
            if (_activeVariantIndex >= 0 && _activeVariantIndex <= _variants.Count - 1)
                return _variants[_activeVariantIndex];

            return null;
        }

        #endregion

        #region protected methods

        /// <summary>
        /// With keyboard use on, the focus message is answered by calling Select and is not passed
        /// to the base window procedure.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WMSetfocus && AllowKeyboard)
            {
                Select();
                m.Result = IntPtr.Zero;
            }
            else
                base.WndProc(ref m);
        }

	    /// <summary>
	    /// Repaints synchronously so hover frames follow the mouse.
	    /// </summary>
	    void checkUnhover()
	    {
	        Refresh();
	    }

	    /// <summary>
	    /// Clears hover state and the hint; the repaint drops the hover frame because the mouse is
	    /// now outside the control.
	    /// </summary>
	    protected override void OnMouseLeave(EventArgs e)
	    {
	        base.OnMouseLeave(e);

            _hoverIndex = -1;
	        checkUnhover();
	        _toolTip.HideHint();
	    }

	    /// <summary>
	    /// The hint is only reshown when the pointer enters a different slot, so moving inside one
	    /// slot keeps the hint at the point where it first appeared.
	    /// </summary>
	    protected override void OnMouseMove(MouseEventArgs e)
	    {
	        base.OnMouseMove(e);

	        checkUnhover();

	        int newHoverIndex = hitTest(e.Location);
	        if (newHoverIndex == -1)
	        {
	            Cursor = Cursors.Default;
	            _hoverIndex = -1;
	            _toolTip.HideHint();
	        }
	        else
	        {
	            // The hand cursor marks slots that a click would select.
	            Cursor = newHoverIndex == _activeVariantIndex ? Cursors.Default : Cursors.Hand;

	            if (!string.IsNullOrEmpty(_variants[newHoverIndex].ToolTipText))
	            {
	                if (_hoverIndex != newHoverIndex)
	                {
	                    _hoverIndex = newHoverIndex;
	                    _toolTip.ShowHint(_variants[newHoverIndex].ToolTipText, calcToolTipLocation(e.Location));
	                }
	            }
	            else
	            {
	                // Resetting to -1 makes a later return to a slot with text show its hint
	                // again.
	                _hoverIndex = -1;
	                _toolTip.HideHint();
	            }
	        }

	        Refresh();
	    }

	    Point calcToolTipLocation(Point location)
	    {
            return PointToScreen(location);
	    }




	    /// <summary>
	    /// Maps a client point to a slot index, or -1 for gaps, margins and points above or below.
	    /// Example with frame width 100 and DistanceX 6 (step 106) after subtracting the offset: x
	    /// 205 gives index 1 with remainder 99, inside the frame; x 102 gives index 0 with
	    /// remainder 102, in the gap, so -1.
	    /// </summary>
	    private int hitTest(Point location)
	    {
	        location.X -= _startOffsetX;
	        var rahmenWidth = uiCache.VariantenRahmenWidth;

	        int step = rahmenWidth + DistanceX;
	        int index = location.X / step;
	        // The X >= 0 check is needed because integer division truncates toward zero: x -50
	        // would give index 0 and hit the first slot.
	        if ((location.X >= 0) && (index >= 0) && (index < _variants.Count))
	        {
	            if (location.X % step < rahmenWidth) // inside image
	            {
	                // Same formula as imageY in OnPaint. Example: height 90 gives top -1 + (90 -
	                // 73 - 4) / 2 = 5, so y 5 to 78 is accepted.
	                int top = ClientRectangle.Top + StartOffsetY + (ClientRectangle.Height - ContentImageSize.Height - 4) / 2;
	                if ((location.Y >= top) && (location.Y <= top + ContentImageSize.Height))
	                    return index;
	            }
	        }

	        return -1;
	    }

	    protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                if (AllowKeyboard)
                    Select();

                int index = hitTest(e.Location);
                if (index != -1)
                {
                    // Exact comparison: Ctrl together with Shift or Alt counts as a plain click.
                    if (ModifierKeys == Keys.Control)
                    {
                        // special click
                        OnItemSpecialClicked(new ImageSpecialClickEventArgs()
                        {
                            Index = index,
                            BaseImageSelection = index >= 0 && index < _variants.Count ? _variants[index] : null
                        });
                    }
                    else
                    {
                        // Clicking the already selected slot does nothing, so no events repeat.
                        if (index != _activeVariantIndex)
                            SetActiveVariant(index);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                int index = hitTest(e.Location);
                // Right-clicking the selected slot raises no event.
                if (index != -1 && index != _activeVariantIndex)
                {
                    OnItemRightClicked(new ImageRightClickEventArgs()
                    {
                        SelectedIndex = index,
                        SelectedBaseImageSelection = index >= 0 && index < _variants.Count ? _variants[index] : null
                    });
                }
            }
        }


		protected virtual void OnSelectedItemChanged(SelectedImageChangedEventArgs args)
		{
		    SelectedVariantChanged?.Invoke(this, args);
		}

	    protected virtual void OnItemRightClicked(ImageRightClickEventArgs args)
	    {
	        RightClick?.Invoke(this, args);
	    }

	    protected virtual void OnItemSpecialClicked(ImageSpecialClickEventArgs args)
	    {
	        VariantSpecialClick?.Invoke(this, args);
	    }

	    /// <summary>
	    /// Marks the arrow keys as input keys so focus navigation does not take them before
	    /// OnKeyDown.
	    /// </summary>
	    protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
	    {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    e.IsInputKey = true;
                    break;
            }

            base.OnPreviewKeyDown(e);
	    }

	    /// <summary>
	    /// Wraps to the last entry from index 0 or -1; on an empty list the resulting -1 is ignored
	    /// by SetActiveVariant.
	    /// </summary>
	    public void GoLeft()
	    {
	        var newIndex = _activeVariantIndex - 1;
	        if (newIndex < 0)
	            newIndex = _variants.Count - 1;

	        SetActiveVariant(newIndex);
	    }

	    /// <summary>
	    /// Wraps to 0 past the end; from -1 this selects the first entry.
	    /// </summary>
	    public void GoRight()
	    {
	        var newIndex = _activeVariantIndex + 1;
	        if (newIndex >= _variants.Count)
	            newIndex = 0;

	        SetActiveVariant(newIndex);
	    }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Arrow keys only act when there is more than one entry to move between.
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
        /// Replaces the whole list, so despite its name nothing is appended. Owned images are
        /// disposed unless their info is found again in the new array by Array.IndexOf. A null or
        /// empty array clears the list. It then recomputes the offset and selects entry 0, which
        /// raises the Changing and Changed events.
        /// </summary>
        public void AddVariants(params BaseImageSelectionInfo[] baseImageSelection)
        {
            foreach (var info in _variants)
                if (info.TakeImageOwnership && info.Image != null && (baseImageSelection == null || Array.IndexOf(baseImageSelection, info) < 0))
                {
                    var image = info.Image;
                    info.Image = null;
                    image.Dispose();
                }
            _variants.Clear();
            if (baseImageSelection != null && baseImageSelection.Length > 0)
                _variants.AddRange(baseImageSelection);

            recalcStartOffsetX();
            SetActiveVariant(_variants.Count > 0 ? 0 : -1);
        }


        public int ElementCount => _variants?.Count ?? 0;
        public BaseImageSelectionInfo GetElementAtIndex(int index)
        {
            // No bounds check of its own; an out-of-range index throws from the list indexer.
            return _variants[index];
        }


        public int FindVariant(Predicate<BaseImageSelectionInfo> match)
        {
            // Returns -1 when no entry matches.
            return _variants.FindIndex(match);
        }

        /// <summary>
        /// Out-of-range indexes, including -1, are silently ignored. The same index can be set
        /// again and still raises both events. The changing args are only built when a handler is
        /// attached, and the repaint happens before Changed, so handlers see the updated control.
        /// </summary>
        public void SetActiveVariant(int index)
		{
		    if (index >= 0 && index < _variants.Count)
		    {
                if (SelectedVariantChanging != null)
		        {
		            var ev = new SelectedImageChangingEventArgs()
		            {
		                NewSelectedIndex = index,
                        PreviousSelectedIndex = _activeVariantIndex,
		                NewSelectedBaseImageSelection = index >= 0 && index < _variants.Count ? _variants[index] : null,
		                PreviousSelectedBaseImageSelection = _activeVariantIndex >= 0 && _activeVariantIndex < _variants.Count ? _variants[_activeVariantIndex] : null
		            };
		            SelectedVariantChanging(this, ev);
		            if (ev.Cancel)
		                return;
		        }

		        _activeVariantIndex = index;
                Refresh();

                OnSelectedItemChanged(new SelectedImageChangedEventArgs()
                {
                    SelectedIndex = index,
                    SelectedBaseImageSelection = index >= 0 && index < _variants.Count ? _variants[index] : null
                });
            }
		}

		#endregion




		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

            // BackColor always returns the skin color, so this compares the skin color with
            // Transparent.
            if (BackColor != Color.Transparent)
            {
                e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(MyBackColor), e.ClipRectangle);
            }
		}

	    /// <summary>
	    /// Refills the clip area, then for each slot draws the content image scaled to
	    /// ContentImageSize at a 4 px inset and the frame over it. dx advances by frame width plus
	    /// DistanceX: offset 10 and width 100 put frames at 10, 116 and 222.
	    /// </summary>
	    protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

            if (!DesignModeHelper.IsDesignMode)
            {
                e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(MyBackColor), e.ClipRectangle);

	            if (_variants.Count > 0)
	            {
	                int dx = ClientRectangle.Left + _startOffsetX;

	                int sizeY = ClientRectangle.Height;
                    int imageY = ClientRectangle.Top + StartOffsetY + (sizeY - ContentImageSize.Height - 4) / 2;

	                for (int i = 0; i < _variants.Count; ++i)
	                {
	                    BaseImageSelectionInfo info = _variants[i];

	                    // draw image
	                    e.Graphics.DrawImage(info.Image, new Rectangle(dx + 4, imageY + 4, ContentImageSize.Width, ContentImageSize.Height), 0, 0, info.Image.Width, info.Image.Height, GraphicsUnit.Pixel);

	                    // draw border
	                    bool isSelected = i == _activeVariantIndex;
	                    // Uses the live mouse position rather than _hoverIndex, so slots without
	                    // tooltip text still get the hover frame.
	                    bool isHover = isHoverOverIndex(i);
	                    // Selected wins over hover, and hover wins over the normal frame.
	                    var image = isSelected ? uiCache.VariantenRahmenSelektiert : (isHover ? uiCache.VariantenRahmenHover : uiCache.VariantenRahmen);

	                    // The source size comes from the normal frame for all three frame images.
	                    e.Graphics.DrawImage(image, new Rectangle(dx, imageY, image.Width, image.Height), 0, 0, uiCache.VariantenRahmenWidth,
	                        uiCache.VariantenRahmenHeight, GraphicsUnit.Pixel);

	                    dx += uiCache.VariantenRahmenWidth;
	                    dx += DistanceX;
	                }
	            }
            }


		    if (DesignModeHelper.IsDesignMode)
			{
				// draw design mode border
                using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
				{
                    using (Pen pen = new Pen(hatchBrush))
					{
						Rectangle rect = ClientRectangle;
						// Inset by 1 px so the dashed border stays inside the client area.
						rect.Inflate(-1, -1);
						e.Graphics.DrawRectangle(pen, rect);
                    }
				}
			}
		}







        /// <summary>
        /// Runs hitTest once for each slot on every paint.
        /// </summary>
        private bool isHoverOverIndex(int index)
        {
            return hitTest(PointToClient(Control.MousePosition)) == index;
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the row centered after resizing; ResizeRedraw then repaints it.
            recalcStartOffsetX();
        }

        int getTotalControlsWidthPlusSpacing()
        {
            // Counts n frames and n - 1 gaps: 3 frames of width 100 give 300 + 12 = 312; an empty
            // list gives -6.
            return uiCache.VariantenRahmenWidth * _variants.Count + DistanceX * (_variants.Count - 1);
        }

        /// <summary>
        /// Example for Center: width 400 and a row of 312 give (400 - 312) / 2 = 44. The Left and
        /// Right branches keep a 14 px margin instead.
        /// </summary>
        void recalcStartOffsetX()
        {
            int startOffsetX;
            switch (Alignment)
            {
                case TextTabAlignment.Left:
                    startOffsetX = 14;
                    break;
                case TextTabAlignment.Center:
                    startOffsetX = (ClientRectangle.Width - getTotalControlsWidthPlusSpacing()) / 2;
                    break;
                case TextTabAlignment.Right:
                    startOffsetX = ClientRectangle.Width - getTotalControlsWidthPlusSpacing() - 14;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            _startOffsetX = startOffsetX;
        }

        /// <summary>
        /// Store the cache used to quickly load and read resources
        /// </summary>
        private class UICache
        {
            public const int ContentImageOffsetToFrameX = 4;
            public const int ContentImageOffsetToFrameY = 4;

            public UICache()
            {
                Fill();
            }

            public Image VariantenRahmen { get; private set; }
            public Image VariantenRahmenSelektiert { get; private set; }
            public Image VariantenRahmenHover { get; private set; }
            public int VariantenRahmenWidth { get; private set; }
            public int VariantenRahmenHeight { get; private set; }

            private void Fill()
            {
                SkinningResourcesHolderBase srh = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder;
                VariantenRahmen = srh.FilterRahmenNormal;
                VariantenRahmenSelektiert = srh.FilterRahmenSelektiert;
                VariantenRahmenHover = srh.FilterRahmenHover;
                VariantenRahmenWidth = VariantenRahmen.Width;
                VariantenRahmenHeight = VariantenRahmen.Height;
            }
        }
    }
}
