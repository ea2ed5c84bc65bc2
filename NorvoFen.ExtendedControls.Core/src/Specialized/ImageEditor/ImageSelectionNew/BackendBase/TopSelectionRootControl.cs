/*
 * Hosts a horizontal strip of image-selection header items, optionally followed by a plus button,
 * inside a scrollable parent that it casts to MyScrollableControl and
 * CombinedTopSelectionSelectionControl. The items are an array of BackendHeaderItemWrapper whose
 * Index must match array position. The control's Width grows and shrinks to fit the items so the
 * parent can scroll. Mouse and drag events are hit-tested with OneCombinedItemViewInfo.HitTest and
 * passed to HitTestController for hover and selection and to DragAndDropController for dragging,
 * while painting draws only the item blocks the clip rectangle touches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using Transitions;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Properties;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Frontend;
using BaseImageSelectionInfo = NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration.BaseImageSelectionInfo;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    public class TopSelectionRootControl : Control
	{
        #region Fields

        private readonly HitTestController _hitTestController;
        private readonly DragAndDropController _dragAndDropController;
        private readonly LocalToolTipController _localToolTipController;
        /// <summary>
        /// Item wrappers in display order. The array is null until AddItem or AddItems runs, is
        /// replaced wholesale rather than resized in place, and is passed by reference to the
        /// drag-and-drop controller on drop.
        /// </summary>
        private BackendHeaderItemWrapper[] _infos;
        private ItemState _plusState = ItemState.None;
        private readonly ToolTipController _toolTip;
        /// <summary>
        /// True while the add tooltip is shown and the hand cursor is set, which keeps OnMouseMove
        /// from reshowing the hint on every move.
        /// </summary>
        private bool _hoverAdd;
        private const int WMSetfocus = 0x0007;

        #endregion

        #region Events

        public event EventHandler PlusClick;
        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;
        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedHeaderItemChanging;
        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedHeaderItemChanged;

        #endregion

        #region Properties

        public bool ShowPlus { get; set; }

        public bool AllowDragAndDrop { get; set; }

        #endregion

        #region Constructor

        public TopSelectionRootControl()
		{
		    // Styles, controllers and the tooltip are set up only at run time. In design mode they
		    // stay null, and the paint overrides skip their custom drawing.
		    if (!DesignModeHelper.IsDesignMode)
		    {
		        DoubleBuffered = true;
		        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		        SetStyle(ControlStyles.ResizeRedraw, true);
		        SetStyle(ControlStyles.UserPaint, true);
		        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		        SetStyle(ControlStyles.StandardDoubleClick, false);
		        SetStyle(ControlStyles.StandardClick, true);
		        Enabled = true;
		        Visible = true;
		        SetStyle(ControlStyles.Selectable, true);
		        TabStop = true;
		        UpdateStyles();

		        _toolTip = new ToolTipController();
		        _toolTip.ConfigureMetrics();
		        AddIconToolTipText = Resources.SR_New;

                _dragAndDropController = new DragAndDropController(this);
                _hitTestController = new HitTestController(this);
                // The controller's events are re-raised with this control as the sender.
                _hitTestController.SelectedLayoutChanging += (_, args) => SelectedHeaderItemChanging?.Invoke(this, args);
                _hitTestController.RightClickOnItem += (_, args) => RightClickOnItem?.Invoke(this, args);
                _hitTestController.SelectedLayoutChanged += (_, args) => SelectedHeaderItemChanged?.Invoke(this, args);

		        _localToolTipController = new LocalToolTipController();
            }
		}

	    /// <summary>
	    /// WM_SETFOCUS is answered by selecting this control and reporting 0, without passing the
	    /// message to the base handler.
	    /// </summary>
	    protected override void WndProc(ref Message m)
	    {
	        if (m.Msg == WMSetfocus)
	        {
	            Select();
	            m.Result = IntPtr.Zero;
	        }
	        else
	        {
	            base.WndProc(ref m);
	        }
	    }

        #endregion

        #region Properties 

        protected string AddIconToolTipText { get; set; }

        #endregion

        #region Events

        public event EventHandler NeedUpdateUI; 

        #endregion

        #region NotifyNeedUpdateUI

        internal void NotifyNeedUpdateUI()
	    {
	        NeedUpdateUI?.Invoke(this, System.EventArgs.Empty);
	    }

        #endregion

        #region ProcessCmdKey

        /// <summary>
        /// Every command key is first offered to OnKeyDown, so arrow, Home and End keys reach the
        /// navigation there. A handled key stops further processing by returning true.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	    {
	        var args = new KeyEventArgs(keyData);
	        OnKeyDown(args);
	        if (args.Handled)
	        {
	            return true;
	        }
	        return base.ProcessCmdKey(ref msg, keyData);
	    }

        #endregion
        
        #region Infos

        public int ItemCount => _infos?.Length ?? 0;

	    public BaseImageSelectionInfo[] GetItems()
	    {
	        return _infos?.Select(i => i.UnderlyingInfo).ToArray();
	    }

	    public BaseImageSelectionInfo GetSelectedHeaderItem()
	    {
	        // The selection is read from the Selected flags on the wrappers, not from
	        // HitTestController's tracked fields.
	        return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
	    }

	    public BaseImageSelectionInfo GetHeaderItemAt(int index)
	    {
            if (index < 0 || index >= ItemCount)
	        {
	            return null;
	        }
	        return _infos[index].UnderlyingInfo;
	    }

	    /// <summary>
	    /// Swaps the info in place and repaints just that item's hit rectangle at once.
	    /// Out-of-range indexes are ignored.
	    /// </summary>
	    public void UpdateHeaderItemAt(int index, BaseImageSelectionInfo info)
	    {
	        if (index >= 0 && index < ItemCount)
	        {
	            _infos[index].UnderlyingInfo = info;
	            Invalidate(OneCombinedItemViewInfo.GetHitItemRect(_infos[index]));
	            Update();
	        }
	    }

	    /// <summary>
	    /// Matches by reference. When no wrapper holds the info, the whole control is invalidated
	    /// instead.
	    /// </summary>
	    public void UpdateHeaderItem(BaseImageSelectionInfo info)
	    {
	        if (info != null)
	        {
	            var layout = _infos.FirstOrDefault(i => i.UnderlyingInfo == info);
	            if (layout == null)
	            {
	                Invalidate();
	            }
	            else
	            {
	                Invalidate(OneCombinedItemViewInfo.GetHitItemRect(layout));
	            }
	            Update();
	        }
	    }

	    /// <summary>
	    /// Removes each wrapper whose info is the same reference as item, using that wrapper's
	    /// Index.
	    /// </summary>
	    public void DeleteItem(BaseImageSelectionInfo item)
	    {
	        if (item != null && _infos != null)
	        {
	            foreach (BackendHeaderItemWrapper layout in _infos)
	            {
	                if (layout.UnderlyingInfo == item)
	                {
	                    RemoveItemAt(layout.Index);
	                }
	            }
	        }
	    }

	    /// <summary>
	    /// Renumbering keeps each Index equal to its array position. The width shrinks by one
	    /// block, plus the 6-pixel gap unless the strip is now empty, mirroring AddItem. Selection
	    /// then moves to the left neighbour: removing index 3 selects 2, and removing index 0
	    /// selects the new first item if one remains. Redrawing is paused for the whole change, and
	    /// the parent re-lays out afterwards.
	    /// </summary>
	    public void RemoveItemAt(int index)
	    {
	        if (index >= 0 && index < ItemCount)
	        {
	            using (new ControlRedrawPauser(this))
	            {
	                List<BackendHeaderItemWrapper> items = _infos.ToList();
	                items.RemoveAt(index);
	                _infos = items.ToArray();
	                renumberInfos();
	                Width -= DimensionInfos.OneLayoutBlockWidth;
	                if (_infos.Length != 0)
	                {
	                    Width -= 6;
	                }
	                _hitTestController.RemoveSelection();
	                if (index > 0)
	                {
	                    SelectItemAt(index - 1);
	                }
	                else
	                {
	                    SelectFirst();
	                }
	            }
	            ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
            }
	    }

	    private void renumberInfos()
        {
            if (_infos != null)
            {
                for (var i = 0; i < _infos.Length; i++)
                {
                    _infos[i].Index = i;
                }
            }
        }

        #endregion

        #region Selection

        public void RemoveSelection()
        {
            _hitTestController.RemoveSelection();
        }

        /// <summary>
        /// An out-of-range index produces a hit result with no layout. Afterwards the Selected flag
        /// is cleared on every other item, even if the Changing event cancelled the move, because
        /// RemoveSelection leaves old flags in place.
        /// </summary>
        public void SelectItemAt(int index)
	    {
	        var hitTestResult = new HitTestResult() { Layout = (index >= 0 && index < _infos.Length) ? _infos[index] : null };
	        _hitTestController.NotifyMouseClick(hitTestResult, MouseButtons.Left);
	        for (var i = 0; i < _infos.Length; i++)
	        {
	            if (i != index)
	            {
	                _infos[i].State &= ~ItemState.Selected;
	            }
	        }
	    }

	    /// <summary>
	    /// The first call on an empty control goes to AddItems, which sets the full width,
	    /// including both 19-pixel ends and the plus area. Later calls add one block, plus the
	    /// 6-pixel gap when items already exist. The new item is appended unselected, with Index
	    /// equal to the old length.
	    /// </summary>
	    public void AddItem(BaseImageSelectionInfo info)
	    {
	        if (_infos == null)
	        {
	            AddItems(new[] { info });
	            return;
	        }
	        Width += DimensionInfos.OneLayoutBlockWidth + (_infos.Length==0 ? 0 : 6);
	        var layout = new BackendHeaderItemWrapper()
	        {
	            UnderlyingInfo = info,
	            Index = _infos.Length,
	            State = ItemState.None,
	            Tag = null
	        };
	        List<BackendHeaderItemWrapper> collection = _infos.ToList();
	        collection.Add(layout);
            _infos = collection.ToArray();
	        ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
        }

        /// <summary>
        /// Replaces all items and recomputes Width from scratch: n blocks, n - 1 gaps of 6, 19 on
        /// each side and, when ShowPlus is set at this moment, 7 plus the plus width. For example,
        /// 3 items with a block width of 100 and a plus width of 20 give 300 + 12 + 19 + 27 + 19 =
        /// 377.
        /// </summary>
        public void AddItems(BaseImageSelectionInfo[] infos)
        {
	        Width = (infos.Length * DimensionInfos.OneLayoutBlockWidth) + ((infos.Length - 1) * 6) + 19 +
                (ShowPlus ? 7 + ImageInfos.PlusWidth : 0) + 19;

	        var layouts = new List<BackendHeaderItemWrapper>();
	        int i = 0;
	        foreach (var info in infos)
	        {
	            var layout = new BackendHeaderItemWrapper()
	            {
	                UnderlyingInfo = info,
	                Index = i,
	                State = ItemState.None,
	                Tag = null
	            };
	            layouts.Add(layout);
	            i++;
	        }
	        _infos = layouts.ToArray();
	        
	        ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
        }

        #endregion
        
        #region OnPaintBackground

        /// <summary>
        /// Fills only the invalidated area with the skin's background colour.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs args)
		{
	        base.OnPaintBackground(args);
		    if (!DesignModeHelper.IsDesignMode)
		    {
		        args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor), args.ClipRectangle);
            }
		}
        #endregion

        #region OnPaint

        /// <summary>
        /// Only items whose blocks overlap the clip rectangle are painted, each at the x position
        /// derived from its index. The bounds check skips indexes beyond the current array.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
		{
		    base.OnPaint(e);
		    if (!DesignModeHelper.IsDesignMode)
		    {
		        Rectangle clipRectangle = adjustClipRectangle(e.ClipRectangle);
		        var itemIndexes = HitTestHelper.GetCombinedItemIndexesInRect(clipRectangle, ItemCount);
                foreach (var index in itemIndexes)
                {
                    if (_infos != null && _infos.Length > 0 && index < _infos.Length)
                    {
                        var layout = _infos[index];
                        OneHeaderItemPainter.Paint(e.Graphics, layout, HitTestHelper.GetCombinedItemStartX(index));
                    }
                }

                if (ShowPlus)
		        {
		            Rectangle circleRect = GetPlusRect();
		            if (clipRectangle.IntersectsWith(circleRect))
		            {
                        PlusPainter.Paint(e.Graphics, _plusState, circleRect.Left, Height);
                    }

		            // The drag indicator is drawn inside the ShowPlus branch. It sits 2 pixels
		            // left of the target item's start, or at start + OneLayoutBlockWidth - 1 when
		            // it is right of the item. With a start of 231 and a block of 100, that is 229
		            // or 330.
		            if (_dragAndDropController.DragIndicatorInformation.DragIndicatorVisible)
		            {
		                var x = HitTestHelper.GetCombinedItemStartX(_dragAndDropController.DragIndicatorInformation.ShowIndicatorBesideItem.Index) 
                            - (_dragAndDropController.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem ? 2 : -(DimensionInfos.OneLayoutBlockWidth-1));
		                DragIndicatorPainter.Paint(e.Graphics, x, Height);
		            }
		        }
            }
        }

        private Rectangle adjustClipRectangle(Rectangle clipRectangle)
	    {
	        return clipRectangle;
	    }

        #endregion
        
        #region Xscroll

        /// <summary>
        /// The scroll offset lives on the parent, so this reads it through a cast to
        /// MyScrollableControl.
        /// </summary>
        public int GetXScrollPosition()
        {
            return ((MyScrollableControl) Parent).AutoScrollPositionX;
        }

	    /// <summary>
	    /// The animated path tweens the parent's AutoScrollPositionX property by name over 150 ms
	    /// with acceleration. Only the immediate path clamps negative positions to 0.
	    /// </summary>
	    public void SetXScrollPosition(int posX, bool animate = true)
	    {
	        if (animate)
	        {
	            var t = new Transition(new TransitionType_Acceleration(150));
	            t.add(Parent, "AutoScrollPositionX", posX);
	            t.run();
	        }
	        else
	        {
	            ((MyScrollableControl) Parent).AutoScrollPositionX = posX <= 0 ? 0 : posX;
	        }
	    }

        #endregion
        
        #region DragAndDrop

        /// <summary>
        /// Drag coordinates arrive in screen space and are converted to client space before hit
        /// testing. The item array is passed by reference so the controller can replace it on drop.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)), _infos, ClientSize, ShowPlus);
            _dragAndDropController.NotifyDragDrop(e, hitTestResult, ref _infos);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)), _infos, ClientSize, ShowPlus);
            _dragAndDropController.NotifyDragEnter(e, hitTestResult);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)), _infos, ClientSize, ShowPlus);
            _dragAndDropController.NotifyDragOver(e, hitTestResult);
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
            _dragAndDropController.NotifyGiveFeedback(e);
        }

        protected override void OnDragLeave(System.EventArgs e)
	    {
	        base.OnDragLeave(e);
	        _dragAndDropController.NotifyDragLeave();
	    }

        #endregion

        #region MouseMove

        /// <summary>
        /// On first entering the plus area, the add tooltip, hand cursor and a full repaint happen
        /// once, and checkUnhover undoes them once the pointer is off the plus. Hover tracking runs
        /// before the drag controller sees the move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize, ShowPlus);
            _plusState = hitTestResult.OverPlus ? ItemState.Hover : ItemState.None;
            if (hitTestResult.OverPlus && !_hoverAdd && !string.IsNullOrEmpty(AddIconToolTipText))
            {
                _toolTip.ShowHint(AddIconToolTipText, calcToolTipLocation(e.Location));
                Cursor = Cursors.Hand;
                _hoverAdd = true;
                Refresh();
            }
            checkUnhover();
            _hitTestController.NotifyMouseMove(hitTestResult);
            _dragAndDropController.NotifyMouseMove(e, hitTestResult);
        }

        protected override void OnMouseLeave(System.EventArgs e)
	    {
	        base.OnMouseLeave(e);
	        checkUnhover();
	        _hitTestController.NotifyMouseLeave();
	        _localToolTipController.NotifyMouseLeave();
	    }

	    /// <summary>
	    /// The wheel delta is subtracted without animation. From position 300, one notch up (delta
	    /// 120) gives 180 and one notch down gives 420.
	    /// </summary>
	    protected override void OnMouseWheel(MouseEventArgs e)
	    {
	        base.OnMouseWheel(e);
	        SetXScrollPosition(GetXScrollPosition() - e.Delta, false);
	    }

        #endregion
        
        #region MouseDown

        /// <summary>
        /// Any add-button hover is cleared before the drag controller sees the press.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            checkUnhover();
            HitTestResult hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize, ShowPlus);
            _dragAndDropController.NotifyMouseDown(e, hitTestResult);
        }

        #endregion
        
        #region MouseUp

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            HitTestResult hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize, ShowPlus);
            _dragAndDropController.NotifyMouseUp(e, hitTestResult);
        }

        #endregion
        
        #region MouseClick

        /// <summary>
        /// A left click takes focus so later key presses reach OnKeyDown. Every click goes to the
        /// hit controller with its button and location, which drives selection and right-click
        /// events. A left click on the plus also force-clears the add hover and raises PlusClick.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }

            var hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize, ShowPlus);
                    _hitTestController.NotifyMouseClick(hitTestResult, e.Button, e.Location);

            if (hitTestResult.OverPlus && e.Button == MouseButtons.Left)
            {
                checkUnhover(force: true);
                PlusClick?.Invoke(this, System.EventArgs.Empty);
            }
        }

        #endregion

        #region Hover

        /// <summary>
        /// Hit-tests the pointer's current position rather than an event location.
        /// </summary>
        private bool isMouseOverAdd()
        {
            return OneCombinedItemViewInfo.HitTest(PointToClient(Control.MousePosition), _infos, ClientSize, ShowPlus).OverPlus;
        }

        /// <summary>
        /// With force, the hover state is reset unconditionally. Otherwise it is reset only while
        /// the add hover is active and the pointer is no longer over the plus.
        /// </summary>
        private void checkUnhover(bool force = false)
        {
            if ((_hoverAdd || force) && (!isMouseOverAdd() || force))
            {
                _hoverAdd = false;
                _toolTip.HideHint();
                Refresh();
                Cursor = Cursors.Default;
            }
        }

        private Point calcToolTipLocation(Point location)
	    {
	        return PointToScreen(location);
	    }

        #endregion
        
        #region OnKeyDown

        /// <summary>
        /// Navigation keys are handled only when there are at least two items, and handled keys
        /// make ProcessCmdKey return true.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_infos?.Length > 1)
            {
                if (e.KeyCode == Keys.Left)
                {
                    _hitTestController.KeyboardGoLeft(_infos);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    _hitTestController.KeyboardGoRight(_infos);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Home)
                {
                    _hitTestController.KeyboardGoFirst(_infos);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.End)
                {
                    _hitTestController.KeyboardGoLast(_infos);
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region SelectFirst SelectLast

        public void SelectFirst()
        {
            if (_infos?.Length > 0)
            {
                _hitTestController.KeyboardGoFirst(_infos);
            }
        }

        public void SelectLast()
        {
            if (_infos?.Length > 0)
            {
                _hitTestController.KeyboardGoLast(_infos);
            }
        }

        #endregion

        #region GetPlusRect

        /// <summary>
        /// The plus sits 19 pixels in from the right edge and is centred vertically. For a Height
        /// of 40 and a PlusHeight of 20, its top is 10.
        /// </summary>
        public Rectangle GetPlusRect()
        {
            return new Rectangle(Width - 19 - ImageInfos.PlusWidth, (Height - ImageInfos.PlusHeight) / 2, ImageInfos.PlusWidth, ImageInfos.PlusHeight);
	    }

        #endregion

        #region Hover

        /// <summary>
        /// Called by HitTestController after a hover change has been repainted.
        /// </summary>
        internal void NotifyHoverChanged(BackendHeaderItemWrapper currentHoverLayout)
	    {
	        _localToolTipController.NotifyHoverChanged(currentHoverLayout);
	    }

        #endregion
    }
}
