/*
 * Wraps a single TopSelectionRootControl child and presents it as a fixed-height strip: every
 * public member first calls ensureChildControl, which creates the root on demand, and then
 * forwards to Controls[0]. Events from the root are re-raised from this control with itself as
 * sender, so callers never deal with the child directly. Height, minimum and maximum size and
 * BackColor are pinned to DimensionInfos and the current skin, and their setters discard the
 * incoming value. Size changes re-centre the child vertically and, once items exist, horizontally.
 * Painting clears to the skin colour and draws a bottom separator at runtime, or a dashed frame in
 * design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend
{
    public class CombinedTopSelectionSelectionControl : MyScrollableControl
    {
        public static Size GetContentImageDimensions() => ImageInfos.LayoutInhaltSize;

        public CombinedTopSelectionSelectionControl()
        {
            // Paint styles are applied only outside design mode; with UserPaint and
            // AllPaintingInWmPaint, all drawing happens in OnPaintBackground and OnPaint into the
            // double buffer.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.StandardDoubleClick, false);
                this.SetStyle(ControlStyles.StandardClick, true);
                this.SetStyle(ControlStyles.Selectable, true);
                this.UpdateStyles();
                this.Enabled = true;
                this.Visible = true;
                this.TabStop = true;
            }

            // This assignment goes through the Height property declared below, which writes
            // DimensionInfos.OuterControlTotalHeight to the base height.
            Height = DimensionInfos.OuterControlTotalHeight;
            if (!DesignModeHelper.IsDesignMode)
            {
                // The BackColor setter ignores its value and stores the skin colour, so this line
                // only pushes that colour into the base property; it is skipped in design mode.
                BackColor = ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor;
            }
        }

        public event EventHandler? PlusClick;

        public event EventHandler<RightClickOnItemEventArgs>? RightClickOnItem;

        /// <summary>
        /// Invalidates the entire root regardless of which item changed, so the new thumbnail
        /// appears on the next paint.
        /// </summary>
        public void NotifyHeaderItemThumbImageChanged(BaseHeaderItemInfo item)
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).Invalidate();
        }

        /// <summary>
        /// Ein SelectAndFocus muss aufgerufen werden, damit das Control auch mit Klick auf den den Pfeil in der Combobox
        /// aufgeht
        /// </summary>
        public void SelectAndFocus()
        {
            // This control is focused first and the root second, so keyboard focus ends up on the
            // root that holds the items.
            Select();
            Focus();
            ensureChildControl();
            Controls[0].Select();
            Controls[0].Focus();
        }

        #region Events

        public event EventHandler<SelectedHeaderItemChangingEventArgs>? SelectedHeaderItemChanging;

        public event EventHandler<SelectedHeaderItemChangedEventArgs>? SelectedHeaderItemChanged;

        #endregion

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        /// <summary>
        /// After adding, the root selects its last item; any selection events the root raises reach
        /// subscribers through the handlers wired in ensureChildControl.
        /// </summary>
        public void AddItem(BaseHeaderItemInfo info)
        {
            ensureChildControl();
            var root = (TopSelectionRootControl)Controls[0];
            root.AddItem(info);
            root.SelectLast();
        }

        public void AddItems(params BaseHeaderItemInfo[] infos)
        {
            // ItemCount creates the root if needed. Any existing item, including one added through
            // AddItem, makes this throw, so bulk loading works only on an empty control;
            // afterwards the first item is selected.
            if (this.ItemCount> 0)
            {
                throw new Exception("AddItems für das Header-Auswahl-Control darf nur einmal aufgerufen werden.");
            }

            ensureChildControl();
            var root = (TopSelectionRootControl)Controls[0];
            root.AddItems(infos);
            root.SelectFirst();
        }

        /// <summary>
        /// Like the other forwarding members, this creates the root on first access, so it can be
        /// read or set before the control is shown.
        /// </summary>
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

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Makes sure the root exists even when no member was used before the control was
            // created.
            ensureChildControl();
        }

        /// <summary>
        /// Raised when the root reports a drop; the root's own arguments are replaced by
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler DropOccurred;

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            ensureChildControl();
            // Centres the root vertically in the client area; for example a client height of 50
            // and a root height of 30 give Top = 10, and integer division drops an odd leftover
            // pixel.
            Controls[0].Top = (ClientSize.Height - Controls[0].Height) / 2;
        }

        private void ensureChildControl()
        {
            // Only checks that some child exists, not its type; every member casts Controls[0] to
            // TopSelectionRootControl, so no other control may be added here before the root.
            if (!(Controls.Count > 0))
            {
                // The initial Top uses this class's Height, which always returns
                // DimensionInfos.OuterControlTotalHeight; OnClientSizeChanged later re-centres
                // with the real client height.
                var root = new TopSelectionRootControl
                {
                    TabIndex = 0,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left,
                    Height = DimensionInfos.CoreGlobalInnerControlHeight,
                    Left = 0,
                    Top = (Height - DimensionInfos.CoreGlobalInnerControlHeight - 17) / 2
                };
                // Each handler re-raises the root's event with this control as sender;
                // DropOccurred and NeedUpdateUI drop the root's arguments, the others pass them
                // through.
                root.DropOccurred += (_, _) => DropOccurred?.Invoke(this, EventArgs.Empty);
                root.PlusClick += (_, args) =>
                {
                    PlusClick?.Invoke(this, args);
                    // Refresh repaints synchronously after the subscribers have run, so whatever
                    // they changed in response to the plus click is visible at once.
                    Refresh();
                };
                // The same args object is passed on, so a Cancel set by a subscriber is seen by
                // the root once the invoke returns.
                root.SelectedHeaderItemChanging += (_, args) => SelectedHeaderItemChanging?.Invoke(this, args);
                root.RightClickOnItem += (_, args) => RightClickOnItem?.Invoke(this, args);
                root.SelectedHeaderItemChanged += (_, args) => SelectedHeaderItemChanged?.Invoke(this, args);
                root.NeedUpdateUI += (_, _) => NotifyNeedUpdateUI();
                Controls.Add(root);
            }
        }

        #region Custom

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // Reads the current skin on every access, so after a skin switch the next paint uses
            // the new colour without any setter call.
            get => ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor;
            set
            {
                // key! Wird im Konstruktor so gesetzt und wenn im Designer etwas nicht so ist, z.B BackColor auf Black, so wird das aufgehoben
                base.BackColor = ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            // This hides rather than overrides Control.Height, so code holding the control as
            // Control uses the base property; MinimumSize and MaximumSize below pin that height as
            // well.
            get => DimensionInfos.OuterControlTotalHeight;
            set =>
                 base.Height = DimensionInfos.OuterControlTotalHeight;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // Minimum and maximum share the height OuterControlTotalHeight, so WinForms keeps the
            // base height at exactly that value; only the width can vary, from 10 to 16384 pixels.
            get => new Size(10, DimensionInfos.OuterControlTotalHeight);
            set => base.MinimumSize = new Size(10, DimensionInfos.OuterControlTotalHeight);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get => new Size(16384, DimensionInfos.OuterControlTotalHeight);
            set => base.MaximumSize = new Size(16384, DimensionInfos.OuterControlTotalHeight);
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (!DesignModeHelper.IsDesignMode)
            {
                // Clears over whatever the base painted, using the skin colour from the BackColor
                // getter.
                e.Graphics.Clear(BackColor);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DesignModeHelper.IsDesignMode)
            {
                e.Graphics.Clear(BackColor);


                // The separator sits at Bottom - 1 because ClientRectangle.Bottom is exclusive,
                // which makes it the last visible pixel row; a client height of 40 draws it at y =
                // 39.
                e.Graphics.DrawLine(ProducerSkinManager.Instance.GetUntranslatedPen(
                                        ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos
                                            .AssetManagementImagesDialogSeparatorColor),
                                    new Point(ClientRectangle.Left, ClientRectangle.Bottom - 1),
                                    new Point(ClientRectangle.Right, ClientRectangle.Bottom - 1));
            }
            else
            {
                using (var hb = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                {
                    using (var p = new Pen(hb))
                    {
                        var rc = ClientRectangle;
                        // In design mode only a dashed frame is drawn, inset by one pixel so it
                        // lies inside the client edges.
                        rc.Inflate(-1, -1);
                        e.Graphics.DrawRectangle(p, rc);
                    }
                }
            }
        }

        internal void CheckRepositionRedrawChildAfterCountChange()
        {
            this.ensureChildControl();
            var child = this.Controls[0];
            //! Hier ist child.Width noch immer wie vorher
            if (child.Width <= ClientSize.Width)
            {
                // The root is centred horizontally only when it fits; a client width of 400 and a
                // root width of 300 give Left = 50, while a wider root keeps its previous Left.
                child.Left = (ClientSize.Width - child.Width) / 2;
            }

            // Invalidate(true) includes the root, and Update paints at once instead of waiting for
            // the next paint message.
            Invalidate(true);
            Update();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Skipped in design mode and while the control is empty; reading ItemCount creates the
            // root if it is missing.
            if (!DesignModeHelper.IsDesignMode && this.ItemCount > 0)
            {
                CheckRepositionRedrawChildAfterCountChange();
            }
        }

        #endregion
    }
}
