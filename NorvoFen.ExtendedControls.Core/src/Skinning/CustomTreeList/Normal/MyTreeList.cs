/*
 * Extends a DevExpress tree list with skin-driven fonts and colours, optional hot tracking of the
 * row under the pointer, and an optional edit-menu icon in one column of hovered rows. At runtime,
 * mouse-move and mouse-leave handlers update the hot-tracked node and refresh the affected rows.
 * The paint overrides then read that state to fill row backgrounds and draw the icon. A left click
 * is tested against the same icon rectangle used for drawing: a click on the icon raises
 * NeedShowHoverMenu, and other cell clicks raise SingleClick when hot tracking is on. Subscribers
 * to WantShowHoverMenuIcon decide, node by node, whether the icon applies at all.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal
{
    public class MyTreeList : ExtendedTreeListControl
    {
        /// <summary>
        /// Node currently under the pointer while hot tracking is on. It is null when the pointer
        /// is outside any cell or has left the control. Write it through HotTrackNode so both
        /// affected rows get repainted.
        /// </summary>
        private TreeListNode _hotTrackNode;
        private readonly Dictionary<Font, Font> _hotTrackFonts = new Dictionary<Font, Font>();
        /// <summary>
        /// Args of the cell being drawn. They are kept from RaiseCustomDrawNodeCell until
        /// RaiseCustomDrawnNodeCell runs and clears them.
        /// </summary>
        private CustomDrawNodeCellEventArgs _customDrawNodeCellArgs;

        public MyTreeList()
        {
            init();
        }

        /// <summary>Appends a node under the parent (at the root for null) whose first column holds the ID.</summary>
        protected TreeListNode CreateNewNode(TreeListNode parentNode, int id, object tag)
        {
            return this.CreateNewNode(parentNode, new object[] { id }, tag);
        }

        /// <summary>
        /// After the base creation step, applies the skin's dialog font to the control and to the
        /// paint appearances for the empty area, the header panel and all row kinds.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            this.ViewInfo.PaintAppearance.Empty.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            this.ViewInfo.PaintAppearance.HeaderPanel.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            this.ViewInfo.PaintAppearance.OddRow.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            this.ViewInfo.PaintAppearance.EvenRow.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            this.ViewInfo.PaintAppearance.Row.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        /// <summary>
        /// Mouse tracking is attached only outside design mode, so the designer never hot-tracks
        /// rows or shows the icon.
        /// </summary>
        private void init()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                this.MouseMove += gridView1_MouseMove;
                this.MouseLeave += gridControl1_MouseLeave;                
            }
        }
        #region Painter
        /// <summary>
        /// The custom painter is used only at runtime; the designer gets the stock painter.
        /// </summary>
        protected override DevExpress.XtraTreeList.Painter.TreeListPainter CreatePainter()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                return new MyTreeListPainter(this);
            }
            return base.CreatePainter();
        }
        #endregion

        #region Properties

        /// <summary>
        /// No outer margin by default, so the control sits flush in its container.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get
            {
                return new Padding(0, 0, 0, 0);
            }
        }
        
        [DefaultValue(false)]
        public bool WantHotTrack { get; set; }
        [DefaultValue(false)]
        public bool WantHoverMenuIcon { get; set; }

        /// <summary>
        /// Visible index of the column that carries the hover-menu icon. The default is 0, the
        /// first visible column.
        /// </summary>
        [DefaultValue(default(int))]
        public int HoverMenuIconVisibleColumnIndex { get; set; }
        #endregion
        #region Events

        public event EventHandler<NeedShowHoverMenuEventArgs> NeedShowHoverMenu;

        public event EventHandler<SingleClickEventArgs> SingleClick;
        #endregion

        #region Functions

        /// <summary>
        /// True only when hot tracking is on and the given node is the same object as the tracked
        /// node. A null node always gives false.
        /// </summary>
        public bool IsRowHotTrack(TreeListNode rowHandle)
        {
            return WantHotTrack && rowHandle != null && _hotTrackNode != null && rowHandle == _hotTrackNode;
        }

        /// <summary>
        /// Converts the current pointer position to client coordinates, hit-tests it, and returns
        /// true when it lies over a cell of the given node.
        /// </summary>
        public bool IsRowHover(TreeListNode rowHandle)
        {
            Point p = PointToClient(Control.MousePosition);
            TreeListHitInfo hitInfo = CalcHitInfo(new Point(p.X, p.Y));
            return hitInfo.HitInfoType == HitInfoType.Cell && rowHandle != null && hitInfo.Node == rowHandle;
        }
        #endregion
        #region Mouse

        TreeListNode HotTrackNode
        {
            get { return _hotTrackNode; }
            // Setting an equal value does nothing. Otherwise an open editor is posted first. Then
            // the previous and the new rows are both refreshed so the highlight moves, and the
            // cursor becomes a hand over a tracked row.
            set
            {
                if (_hotTrackNode != value)
                {
                    var old = _hotTrackNode;

                    _hotTrackNode = value;

                    if (ActiveEditor != null) PostEditor();

                    RefreshNode(old);
                    RefreshNode(_hotTrackNode);
                    this.Cursor = _hotTrackNode != null ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Hot tracking follows only cell hits, so moving over headers, indents or empty space
        /// clears the tracked node.
        /// </summary>
        void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (WantHotTrack)
            {
                var hi = CalcHitInfo(new Point(e.X, e.Y));
                HotTrackNode = hi.HitInfoType == HitInfoType.Cell ? hi.Node : null;
            }

            // When the row under the pointer may show the icon, that row is refreshed on every
            // move. This lets the icon switch between its normal and hover images as the pointer
            // enters or leaves the icon rectangle.
            if (checkWantHoverMenuIcon(CalcHitInfo(new Point(e.X, e.Y))?.Node))
            {
                TreeListHitInfo hi = CalcHitInfo(new Point(e.X, e.Y));
                if (hi.HitInfoType == HitInfoType.Cell && hi.Node != null)
                {
                    RefreshNode(hi.Node);                    
                }
            }
        }

        /// <summary>
        /// Returns false without asking anyone when the feature is off or no node is given.
        /// Otherwise the result is whatever Show holds after the WantShowHoverMenuIcon handlers
        /// have run.
        /// </summary>
        private bool checkWantHoverMenuIcon(TreeListNode node)
        {
            if (!WantHoverMenuIcon || node == null) return false;

            var e = new WantShowHoverMenuIconEventArgs(node);
            WantShowHoverMenuIcon?.Invoke(this, e);

            return e.Show;
        }

        public event EventHandler<WantShowHoverMenuIconEventArgs> WantShowHoverMenuIcon;

        void gridControl1_MouseLeave(object sender, EventArgs e)
        {
            if (WantHotTrack) HotTrackNode = null;
        }
        #endregion

        #region Draw
        public event EventHandler<CustomDrawNodeCellEventArgs> CustomDrawnNodeCell;

        /// <summary>
        /// Remembers the args and paints the skinned row background. Only then does the base raise
        /// CustomDrawNodeCell, so handlers draw on top of that background.
        /// </summary>
        protected override void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            _customDrawNodeCellArgs = e;
            this.drawBackground(e);
            base.RaiseCustomDrawNodeCell(e);            
        }

        protected internal virtual void RaiseCustomDrawnNodeCell(CustomDrawNodeCellEventArgs e)
        {
            // A null argument falls back to the args kept from the current cell draw.
            if (e == null) e = _customDrawNodeCellArgs;
            CustomDrawnNodeCell?.Invoke(this, e);

            // draw hover menu icon
            if (checkWantHoverMenuIcon(e.Node))
            {
                // The icon sits at the right edge of the cell, 3 pixels below its top. For a cell
                // whose right edge is 200 and whose top is 40, a 16x16 image gives the rectangle
                // (184, 43, 16, 16). OnMouseClick rebuilds this same rectangle for hit testing.
                if (e?.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex
                    && IsRowHover(e.Node))
                {
                    Rectangle bounds = e.Bounds;
                    Size sz = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover.Size;
                    Rectangle iconRect = new Rectangle(bounds.Right - sz.Width, bounds.Top + 3, sz.Width, sz.Height);
                    Point clientMousePos = this.PointToClient(Control.MousePosition);
                    bool isInicon = iconRect.Contains(clientMousePos);

                    // The icon rectangle is filled with the cell's back colour first, so the image
                    // is drawn over a plain background.
                    e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), iconRect);
                    e.Graphics.DrawImageUnscaled(
                        isInicon ?
                        ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover :
                        ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenNormal,
                        iconRect);
                }
            }
            // Cleared so that a later call with null cannot pick up args from an earlier cell.
            _customDrawNodeCellArgs = null;
        }

        /// <summary>
        /// After the base style is computed, the hot-tracked row gets the skin's hover back colour
        /// and an underlined variant of its current font.
        /// </summary>
        protected override AppearanceObject RaiseGetCustomNodeCellStyle(DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            AppearanceObject o = base.RaiseGetCustomNodeCellStyle(e);

            if (WantHotTrack && e.Node == HotTrackNode)
            {
                e.Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.TreeViewAppearanceInfos.GridViewRowHoverItemBackgroundColor;

                Font hotFont;
                if (!_hotTrackFonts.TryGetValue(e.Appearance.Font, out hotFont))
                {
                    hotFont = new Font(e.Appearance.Font, FontStyle.Underline);
                    _hotTrackFonts[e.Appearance.Font] = hotFont;
                }
                e.Appearance.Font = hotFont;
            }

           
            return o;
        }

        /// <summary>
        /// The indent area gets the same skinned background as the cells and is marked handled
        /// before the base call.
        /// </summary>
        protected override void RaiseCustomDrawNodeIndent(CustomDrawNodeIndentEventArgs e)
        {
            drawBackground(e);
            e.Handled = true;
            base.RaiseCustomDrawNodeIndent(e);
        }


        protected override void RaiseCustomDrawNodeButton(CustomDrawNodeButtonEventArgs e)
        {
            // draw normal buttons
            base.RaiseCustomDrawNodeButton(e);
        }

        /// <summary>
        /// The base runs first, and the skinned background is applied to the image area after it.
        /// </summary>
        protected override void RaiseCustomDrawNodeImages(CustomDrawNodeImagesEventArgs e)
        {
            base.RaiseCustomDrawNodeImages(e);
            drawBackground(e);

        }


        protected override void RaiseCustomDrawNodeIndicator(CustomDrawNodeIndicatorEventArgs e)
        {
            base.RaiseCustomDrawNodeIndicator(e);
        }

        protected override void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
        {
            base.RaiseCustomDrawNodeCheckBox(e);
        }





        /// <summary>
        /// Acts only in extended mode. Hot tracking takes priority over focus and selection, so a
        /// hovered focused row shows the hover colour. The colour is also written into the
        /// appearance, but the fill happens only when the node has row info in the current view.
        /// The fill is one pixel wider than the bounds: a bounds width of 120 gives a 121-pixel
        /// fill.
        /// </summary>
        private void drawBackground(CustomDrawNodeEventArgs<StyleObjectInfoArgs> e)
        {
            if(WantExtendedMode)
            {
                if (WantHotTrack && e.Node == HotTrackNode)
                {
                    e.Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.TreeViewAppearanceInfos.GridViewRowHoverItemBackgroundColor;


                    if (ViewInfo.RowsInfo[e.Node] != null)
                    {
                        Rectangle rec = new Rectangle(
                        e.Bounds.X,
                        e.Bounds.Y,
                        e.Bounds.Width + 1,
                        e.Bounds.Height
                        );

                        e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.TreeViewAppearanceInfos.GridViewRowHoverItemBackgroundColor), rec);
                        return;
                   
                    }
                }
                else if (e.Node.Focused || e.Node.Selected)
                {
                    e.Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.TreeViewAppearanceInfos.GridViewRowSelectedItemBackgroundColor;

                    if (ViewInfo.RowsInfo[e.Node] != null)
                    {
                        Rectangle rec = new Rectangle(
                        e.Bounds.X,
                        e.Bounds.Y,
                        e.Bounds.Width+1,
                        e.Bounds.Height
                        );

                        e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.TreeViewAppearanceInfos.GridViewRowSelectedItemBackgroundColor), rec);
                       
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Handles left clicks only. When the clicked row may show the icon and a cell was hit, a
        /// click inside the icon rectangle of the icon column selects the node and raises
        /// NeedShowHoverMenu. The screen point passed with it lies at the icon's left edge and the
        /// cell's bottom. Any other cell click raises SingleClick when hot tracking is on.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hi = CalcHitInfo(e.Location);
                if (checkWantHoverMenuIcon(hi.Node))
                {                    
                    if (hi.HitInfoType == HitInfoType.Cell && hi.Node != null)
                    {
                        // The bounds come from the icon column's cell rather than the clicked
                        // column's, so this rectangle matches the one drawn in
                        // RaiseCustomDrawnNodeCell.
                        Rectangle nodeCellRect = ViewInfo.RowsInfo[hi.Node].Cells[HoverMenuIconVisibleColumnIndex].Bounds;
                        Size sz = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.GridResourcesHolder.BearbeitenHover.Size;
                        Rectangle iconRect = new Rectangle(nodeCellRect.Right - sz.Width, nodeCellRect.Top + 3, sz.Width, sz.Height);
                        Point clickPos = e.Location;

                        if (iconRect.Contains(clickPos) && hi.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex)
                        {
                            Point menuPos = new Point(iconRect.Left, nodeCellRect.Bottom);
                            this.SelectedNode = hi.Node;
                            NeedShowHoverMenu?.Invoke(this, new NeedShowHoverMenuEventArgs(hi.Node, this.PointToScreen(menuPos)));
                        }
                        else if (WantHotTrack)
                        {
                            SingleClick?.Invoke(this, new SingleClickEventArgs(hi.Node));
                        }
                    }
                }
                else if (WantHotTrack && hi.HitInfoType == HitInfoType.Cell && hi.Node != null)
                {
                    SingleClick?.Invoke(this, new SingleClickEventArgs(hi.Node));
                }
            }
        }

        /// <summary>
        /// Each call with true attaches the handler again, so two such calls make it run twice per
        /// cell. A call with false removes one attachment.
        /// </summary>
        public void ConfigureWantDrawAsInDialogTree(bool want)
        {
            if (want)
            {
                this.CustomDrawNodeCell += this_customDrawNodeCell;
            }
            else
            {
                this.CustomDrawNodeCell -= this_customDrawNodeCell;
            }
        }

        /// <summary>
        /// Paints the cell background, then draws the cell text in the skin's dialog text colour,
        /// inset 4 pixels from the left. Setting Handled makes the default cell drawing be skipped.
        /// </summary>
        private void this_customDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {           
            Brush normalBrush = ProducerSkinManager.Instance
                    .GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor);
            e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), e.Bounds);
            Rectangle drawRectangle = new Rectangle(e.Bounds.Left + 4, e.Bounds.Top, e.Bounds.Width - 4, e.Bounds.Height);
            e.Cache.DrawString(e.CellText, e.Appearance.Font, normalBrush, drawRectangle, e.Appearance.GetStringFormat());
            e.Handled = true;
        }
    }
}
