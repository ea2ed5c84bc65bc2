/*
 * Wraps one lazily created TopSelectionRootControl child in a fixed-height, skin-coloured strip
 * and passes every item operation on to it. Every public member first calls ensureChildControl, so
 * the child exists before Controls[0] is cast and used, whatever the call order. Events raised by
 * the child are re-raised from this control with itself as sender. Height, size limits and
 * background colour are pinned to skin and dimension values, and painting adds a one-pixel
 * separator along the bottom edge while the child is kept vertically centred.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendBase;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.TabArticle.TopSelection.Configuration;

namespace SolsaRel.Specialized.TabArticle.TopSelection.Frontend
{
    public class CombinedTopSelectionSelectionControl : MyScrollableControl
    {
        /// <summary>
        /// Returns the layout content image size from ImageInfos and needs no instance.
        /// </summary>
        public static Size GetContentImageDimensions()
        {
            return ImageInfos.LayoutInhaltSize;
        }

        public CombinedTopSelectionSelectionControl()
        {
            // Outside the designer the control paints itself fully with double buffering and can
            // take focus; in the designer these styles keep their defaults.
            if (DesignModeHelper.IsDesignMode == false)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                SetStyle(ControlStyles.Selectable, true);
                this.UpdateStyles();
                Enabled = true;
                Visible = true;
                TabStop = true;
            }
            // Both assignments go through the overriding members below, so the values passed in
            // are ignored and the fixed height and skin colour apply.
            Height = DimensionInfos.OuterControlTotalHeight;
            BackColor = SkinHelper.TextTabsImageEditingDimensions.BackColor;
        }

        /// <summary>
        /// Handlers receive this control as sender, not the inner child, because ensureChildControl
        /// re-raises the child's events.
        /// </summary>
        public event EventHandler PlusClick;
        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;
        public event EventHandler<SelectedTabItemChangingEventArgs> SelectedHeaderItemChanging;
        public event EventHandler<SelectedTabItemChangedEventArgs> SelectedHeaderItemChanged;

        public void SelectAndFocus()
        {
            // Focuses the strip itself first, then moves selection and focus on to the inner child
            // so keyboard input lands there.
            Select();
            Focus();
            ensureChildControl();
            Controls[0].Select();
            Controls[0].Focus();
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        public void AddItem(BaseTabItemInfo info)
        {
            ensureChildControl();
            var theControl = (TopSelectionRootControl)Controls[0];
            theControl.AddItem(info);
            // Every single add moves the selection to the newly appended item.
            theControl.SelectLast();
        }

        public void AddItems(params BaseTabItemInfo[] infos)
        {
            // Only allowed on an empty strip: any existing item throws, so this is the one initial
            // fill, after which the first item is selected.
            if (this.ItemCount > 0)
                throw new Exception("AddItems für das Header-Auswahl-Control darf nur einmal aufgerufen werden.");
            ensureChildControl();
            var theControl = (TopSelectionRootControl)Controls[0];
            theControl.AddItems(infos);
            theControl.SelectFirst();
        }

        public string EmptyText
        {
            get
            {
                ensureChildControl();
                return ((TopSelectionRootControl)Controls[0]).EmptyText;
            }
            set
            {
                ensureChildControl();
                ((TopSelectionRootControl)Controls[0]).EmptyText = value;
            }
        }

        public int ItemCount
        {
            get
            {
                ensureChildControl();
                return ((TopSelectionRootControl)Controls[0]).ItemCount;
            }
        }

        public BaseTabItemInfo[] GetItems()
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).GetItems();
        }

        public BaseTabItemInfo GetSelectedHeaderItem()
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).GetSelectedHeaderItem();
        }

        public BaseTabItemInfo GetHeaderItemAt(int index)
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).GetHeaderItemAt(index);
        }

        public void UpdateHeaderItemAt(int index, BaseTabItemInfo info)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).UpdateHeaderItemAt(index, info);
        }

        public void UpdateHeaderItem(BaseTabItemInfo info)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).UpdateHeaderItem(info);
        }

        public void DeleteItem(BaseTabItemInfo item)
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

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Creating the child here makes sure it exists once the control is created, even if no
            // item method has been called yet.
            ensureChildControl();
        }

        public event EventHandler NeedUpdateUI;

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            ensureChildControl();
            // Centres the child vertically on every client size change; integer division rounds
            // down, e.g. client height 41 with child height 30 gives Top 5.
            Controls[0].Top = (this.ClientSize.Height - Controls[0].Height) / 2;
        }

        /// <summary>
        /// Builds the child only while the control has no children, so it is created once and every
        /// Controls[0] cast in this class finds it.
        /// </summary>
        private void ensureChildControl()
        {
            if (Controls.Count <= 0)
            {
                var childControl = new TopSelectionRootControl()
                {
                    TabIndex = 0,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left,
                    Height = DimensionInfos.CoreGlobalInnerControlHeight,
                    Left = 0,
                    Top = (this.Height - DimensionInfos.CoreGlobalInnerControlHeight - 17) / 2,
                };
                // Each forwarder swaps in this control as sender; NeedUpdateUI also drops the
                // child's event data and sends EventArgs.Empty.
                childControl.PlusClick += (sender, args) => PlusClick?.Invoke(this, args);
                childControl.SelectedHeaderItemChanging += (sender, args) => SelectedHeaderItemChanging?.Invoke(this, args);
                childControl.RightClickOnItem += (sender, args) => RightClickOnItem?.Invoke(this, args);
                childControl.SelectedHeaderItemChanged += (sender, args) => SelectedHeaderItemChanged?.Invoke(this, args);
                childControl.NeedUpdateUI += (b, c) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
                Controls.Add(childControl);
            }
        }

        /// <summary>
        /// Reads always return the skin colour and writes ignore the value, so neither callers nor
        /// the designer can change the background.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return SkinHelper.TextTabsImageEditingDimensions.BackColor;
            }
            set
            {
                base.BackColor = SkinHelper.TextTabsImageEditingDimensions.BackColor;
            }
        }

        /// <summary>
        /// Hides Control.Height: the getter reports the fixed total height and the setter discards
        /// the value; assignments made through a plain Control reference reach the base property
        /// instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new int Height
        {
            get
            {
                return DimensionInfos.OuterControlTotalHeight;
            }
            set
            {
                base.Height = DimensionInfos.OuterControlTotalHeight;
            }
        }

        /// <summary>
        /// Minimum and maximum sizes both use the fixed total height, so resizing can only change
        /// the width, between 10 and 16384 pixels.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                return new Size(10, DimensionInfos.OuterControlTotalHeight);
            }
            set
            {
                base.MinimumSize = new Size(10, DimensionInfos.OuterControlTotalHeight);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Size MaximumSize
        {
            get
            {
                return new Size(16384, DimensionInfos.OuterControlTotalHeight);
            }
            set
            {
                base.MaximumSize = new Size(16384, DimensionInfos.OuterControlTotalHeight);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (DesignModeHelper.IsDesignMode == false)
            {
                e.Graphics.Clear(this.BackColor);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // In the designer only a dashed outline is drawn; Inflate(-1, -1) shrinks the
            // rectangle so the right and bottom edges, which DrawRectangle draws one pixel past
            // the width and height, stay inside the client area.
            if (DesignModeHelper.IsDesignMode)
            {
                using (var brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (var pen = new Pen(brush))
                {
                    var rect = this.ClientRectangle;
                    rect.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(pen, rect);
                }
                return;
            }
            e.Graphics.Clear(BackColor);
            // Bottom is exclusive, so Bottom - 1 is the last visible pixel row; e.g. a
            // 40-pixel-high client gets the separator at y = 39 across the full width.
            e.Graphics.DrawLine(SkinHelper.GetUntranslatedPen(SkinHelper.AssetManagementImagesDialogSeparatorColor), new Point(
                                this.ClientRectangle.Left,
                                this.ClientRectangle.Bottom - 1),
                            new Point(
                                this.ClientRectangle.Right,
                                this.ClientRectangle.Bottom - 1));
        }

        /// <summary>
        /// Run after the item count changes; it indexes Controls[0] directly, so the child must
        /// already exist. It centres the child horizontally only when it fits, e.g. client width
        /// 500 and child width 300 give Left 100, while a wider child keeps its current Left.
        /// Invalidate(true) includes the child and Update paints at once instead of waiting for the
        /// message queue.
        /// </summary>
        internal void CheckRepositionRedrawChildAfterCountChange()
        {
            var child = Controls[0];
            if (child.Width <= this.ClientSize.Width)
            {
                child.Left = (this.ClientSize.Width - child.Width) / 2;
            }
            this.Invalidate(true);
            this.Update();
        }
    }
}
