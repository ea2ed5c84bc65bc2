/*
 * Hosts the thumbnail strip in a fixed-height outer control that lazily creates one
 * TopSelectionRootControl child and forwards every item operation to it. Every public member first
 * calls ensureChildControl, so the cast of Controls[0] always finds that child; any other control
 * added before it would break those casts. The child's events are raised again here with this
 * control as sender, so the hosting editor subscribes only to this control. Height, minimum and
 * maximum size and back color are pinned to skin and dimension values. The child is centered
 * vertically on resize, and horizontally while it fits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZetaLongPaths;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendBase;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class CombinedTopSelectionSelectionControl : MyScrollableControl
    {
        public event EventHandler PlusClick;
        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;
        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedHeaderItemChanging;
        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedHeaderItemChanged;

        /// <summary>
        /// Static, so callers can size thumbnails to the layout without an instance.
        /// </summary>
        public static Size GetContentImageDimensions() => ImageInfos.LayoutInhaltSize;

        public CombinedTopSelectionSelectionControl()
        {
            // Styles are set only at runtime; in the designer the control keeps its default styles
            // and gets only the fixed height and back color below.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                // With StandardDoubleClick off, the control raises no DoubleClick event, so rapid
                // clicks reach the child as separate clicks.
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                SetStyle(ControlStyles.Selectable, true);
                UpdateStyles();

                Enabled = true;
                Visible = true;
                TabStop = true;
            }

            // Inside this class Height refers to the hiding property below, so the assigned value
            // is always replaced by OuterControlTotalHeight.
            Height = DimensionInfos.OuterControlTotalHeight;
            BackColor = SkinHelper.TextTabsImageEditingDimensions.BackColor;
        }

        /// <summary>
        /// Repaints the whole child strip rather than one thumbnail, so the changed image appears
        /// on its next paint.
        /// </summary>
        public void NotifyHeaderItemThumbImageChanged(BaseHeaderItemInfo item)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).Invalidate();
        }

        /// <summary>
        /// Focuses this control first and then the child, so keyboard focus ends up on the child.
        /// </summary>
        public void SelectAndFocus()
        {
            Select();
            Focus();
            ensureChildControl();
            Controls[0].Select();
            Controls[0].Focus();
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        /// <summary>
        /// Each single add moves the selection to the child's last entry, so callers need no
        /// separate SelectItemAt call.
        /// </summary>
        public void AddItem(BaseHeaderItemInfo info)
        {
            ensureChildControl();
            var child = (TopSelectionRootControl)Controls[0];
            child.AddItem(info);
            child.SelectLast();
        }

        public void AddItems(params BaseHeaderItemInfo[] infos)
        {
            // The guard checks ItemCount, so it rejects any call made while items exist, including
            // after AddItem. On success the first entry is selected.
            if (ItemCount > 0)
                throw new Exception("AddItems für das Header-Auswahl-Control darf nur einmal aufgerufen werden.");
            ensureChildControl();
            var child = (TopSelectionRootControl)Controls[0];
            child.AddItems(infos);
            child.SelectFirst();
        }

        public string EmptyText
        {
            get { ensureChildControl(); return ((TopSelectionRootControl)Controls[0]).EmptyText; }
            set { ensureChildControl(); ((TopSelectionRootControl)Controls[0]).EmptyText = value; }
        }

        public int ItemCount
        {
            get { ensureChildControl(); return ((TopSelectionRootControl)Controls[0]).ItemCount; }
        }

        public BaseHeaderItemInfo[] GetItems()
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).GetItems();
        }

        public BaseHeaderItemInfo GetSelectedHeaderItem()
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).GetSelectedHeaderItem();
        }

        public int GetSelectedHeaderItemIndex()
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).GetSelectedHeaderItemIndex();
        }

        public BaseHeaderItemInfo GetHeaderItemAt(int index)
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).GetHeaderItemAt(index);
        }

        public void UpdateHeaderItemAt(int index, BaseHeaderItemInfo info)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).UpdateHeaderItemAt(index, info);
        }

        public void UpdateHeaderItem(BaseHeaderItemInfo info)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).UpdateHeaderItem(info);
        }

        public void DeleteItem(BaseHeaderItemInfo item)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).DeleteItem(item);
        }

        public void RemoveItemAt(int index)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).RemoveItemAt(index);
        }

        public void RemoveSelection()
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).RemoveSelection();
        }

        public void SelectItemAt(int index)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).SelectItemAt(index);
        }

        /// <summary>
        /// Creates the child as soon as the control is created, so it exists before the first
        /// layout and paint even if no item method was called.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ensureChildControl();
        }

        /// <summary>
        /// Raised again from the child with empty arguments, so handlers learn only that the UI
        /// should be refreshed.
        /// </summary>
        public event EventHandler NeedUpdateUI;

        /// <summary>
        /// Carries no drop details; handlers see only that a drop happened on the strip.
        /// </summary>
        public event EventHandler DropOccurred;

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);

            ensureChildControl();
            // For example, a client height of 60 and a child height of 40 give Top 10; a child
            // taller than the client gets a negative Top.
            Controls[0].Top = (ClientSize.Height - Controls[0].Height) / 2;
        }

        /// <summary>
        /// Creates the child only while Controls is empty, so repeated calls always leave exactly
        /// one child.
        /// </summary>
        private void ensureChildControl()
        {
            if (Controls.Count > 0)
                return;

            // Anchored top-left so the child never stretches; this control positions it by hand.
            // Its Top subtracts an extra 17 before halving: an outer height of 80 and an inner
            // height of 40 give (80 - 40 - 17) / 2 = 11.
            var child = new TopSelectionRootControl
            {
                TabIndex = 0,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                Height = DimensionInfos.CoreGlobalInnerControlHeight,
                Left = 0,
                Top = (Height - DimensionInfos.CoreGlobalInnerControlHeight - 17) / 2,
            };
            // Every handler sets this control as sender. Changing and right-click arguments pass
            // on as the same objects, so a Cancel set by a host handler is visible to the child
            // once its own invoke returns.
            child.DropOccurred += (sender, args) => DropOccurred?.Invoke(this, EventArgs.Empty);
            child.PlusClick += (sender, args) => PlusClick?.Invoke(this, args);
            child.SelectedHeaderItemChanging += (sender, args) => SelectedHeaderItemChanging?.Invoke(this, args);
            child.RightClickOnItem += (sender, args) => RightClickOnItem?.Invoke(this, args);
            child.SelectedHeaderItemChanged += (sender, args) => SelectedHeaderItemChanged?.Invoke(this, args);
            child.NeedUpdateUI += (b, c) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
            Controls.Add(child);
        }

        /// <summary>
        /// The getter always returns the skin color and the setter discards the value; the
        /// attributes hide the property from the property grid and designer serialization.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return SkinHelper.TextTabsImageEditingDimensions.BackColor; }
            set { base.BackColor = SkinHelper.TextTabsImageEditingDimensions.BackColor; }
        }

        /// <summary>
        /// Hides Control.Height only for callers using this type; access through a Control
        /// reference reaches the base property.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get { return DimensionInfos.OuterControlTotalHeight; }
            set { base.Height = DimensionInfos.OuterControlTotalHeight; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // Width may go down to 10 pixels while the height stays fixed; any assigned size is
            // ignored.
            get { return new Size(10, DimensionInfos.OuterControlTotalHeight); }
            set { base.MinimumSize = new Size(10, DimensionInfos.OuterControlTotalHeight); }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get { return new Size(16384, DimensionInfos.OuterControlTotalHeight); }
            set { base.MaximumSize = new Size(16384, DimensionInfos.OuterControlTotalHeight); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // At runtime the base background is overwritten with the skin color; in the designer
            // it stays, under the dashed frame drawn in OnPaint.
            base.OnPaintBackground(e);
            if (!DesignModeHelper.IsDesignMode)
                e.Graphics.Clear(BackColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                // In the designer only a dashed rectangle, inset by one pixel, marks the control's
                // bounds.
                using (var brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (var pen = new Pen(brush))
                {
                    var r = ClientRectangle;
                    r.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(pen, r);
                }
            }
            else
            {
                // Draws the separator on Bottom - 1, because Bottom itself is the first row
                // outside the client area.
                e.Graphics.Clear(BackColor);
                e.Graphics.DrawLine(SkinHelper.GetUntranslatedPen(SkinHelper.AssetManagementImagesDialogSeparatorColor),
                    new Point(ClientRectangle.Left, ClientRectangle.Bottom - 1),
                    new Point(ClientRectangle.Right, ClientRectangle.Bottom - 1));
            }
        }

        /// <summary>
        /// Centers the child horizontally only while it fits: a client width of 500 and a child
        /// width of 300 give Left 100, and a wider child keeps its current Left. Invalidate(true)
        /// includes the child, and Update paints at once so the new layout shows immediately.
        /// </summary>
        internal void CheckRepositionRedrawChildAfterCountChange()
        {
            ensureChildControl();
            var ctrl = Controls[0];
            if (ctrl.Width <= ClientSize.Width)
                ctrl.Left = (ClientSize.Width - ctrl.Width) / 2;
            Invalidate(true);
            Update();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Skipped in the designer. Evaluating ItemCount also creates the child, so the first
            // runtime resize ensures it exists.
            if (!DesignModeHelper.IsDesignMode && ItemCount > 0)
            {
                CheckRepositionRedrawChildAfterCountChange();
            }
        }
    }
}
