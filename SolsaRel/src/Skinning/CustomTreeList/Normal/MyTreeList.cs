/*
 * Extends the tree list with pointer-driven row highlighting and an optional per-row icon that
 * opens a menu. Mouse moves update a single hot-tracked node and repaint it. The style and
 * custom-draw overrides then color and underline that node, or color focused and selected rows.
 * Clicks become either a NeedShowHoverMenu or a SingleClick event. The hover icon is drawn and
 * hit-tested with the same geometry at the right edge of the cell in
 * HoverMenuIconVisibleColumnIndex, and WantShowHoverMenuIcon subscribers are asked per node
 * whether it applies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomTreeList.Extended;
using NorvoFenSkin.Helpers;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public class MyTreeList : ExtendedTreeListControl
    {
        public MyTreeList()
        {
            init();
        }

        /// <summary>
        /// The dialog font is applied after the base creation, so it replaces the control font and
        /// each of the five paint appearance fonts set by the base.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Font = SkinHelper.DialogNormalControlFont;
            ViewInfo.PaintAppearance.Empty.Font = SkinHelper.DialogNormalControlFont;
            ViewInfo.PaintAppearance.HeaderPanel.Font = SkinHelper.DialogNormalControlFont;
            ViewInfo.PaintAppearance.OddRow.Font = SkinHelper.DialogNormalControlFont;
            ViewInfo.PaintAppearance.EvenRow.Font = SkinHelper.DialogNormalControlFont;
            ViewInfo.PaintAppearance.Row.Font = SkinHelper.DialogNormalControlFont;
        }

        private void init()
        {
            // In design mode no mouse handlers are attached, so hot tracking and hover-icon
            // repaints never happen there.
            if (DesignModeHelper.IsDesignMode)
                return;
            MouseMove += gridView1_MouseMove;
            MouseLeave += gridControl1_MouseLeave;
        }

        protected override TreeListPainter CreatePainter()
        {
            // The custom painter is likewise only used outside design mode.
            if (DesignModeHelper.IsDesignMode)
                return base.CreatePainter();
            return new MyTreeListPainter(this);
        }

        /// <summary>
        /// Zero margin on every side instead of the inherited default.
        /// </summary>
        protected override Padding DefaultMargin { get; } = new Padding(0, 0, 0, 0);

        /// <summary>
        /// Turns on the tracked node: hover background, underlined font, hand cursor, and
        /// SingleClick events on cell clicks.
        /// </summary>
        [DefaultValue(false)]
        public bool WantHotTrack { get; set; }

        /// <summary>
        /// When set, each node is still offered to WantShowHoverMenuIcon subscribers, and only
        /// nodes whose args come back with Show set get the icon.
        /// </summary>
        [DefaultValue(false)]
        public bool WantHoverMenuIcon { get; set; }

        /// <summary>
        /// Compared with a column's VisibleIndex when drawing and clicking, but also used directly
        /// as a position in the row's Cells collection when the click rectangle is computed, so
        /// both must refer to the same cell.
        /// </summary>
        [DefaultValue(0)]
        public int HoverMenuIconVisibleColumnIndex { get; set; }

        public event EventHandler<NeedShowHoverMenuEventArgs> NeedShowHoverMenu;

        public event EventHandler<SingleClickEventArgs> SingleClick;

        /// <summary>
        /// True only for the node recorded by the last mouse move, and only while hot tracking is
        /// on; nodes are compared by reference.
        /// </summary>
        public bool IsRowHotTrack(TreeListNode rowHandle) => 
            WantHotTrack && rowHandle != null && _hotTrackNode != null && rowHandle == _hotTrackNode;

        /// <summary>
        /// Reads the live pointer position rather than an event's, so it works from painting code;
        /// a node counts as hovered only when the pointer is over one of its cells, not its indent
        /// or button.
        /// </summary>
        public bool IsRowHover(TreeListNode rowHandle)
        {
            var pt = PointToClient(MousePosition);
            var hitInfo = CalcHitInfo(new Point(pt.X, pt.Y));
            return hitInfo.HitInfoType == HitInfoType.Cell && rowHandle != null && hitInfo.Node == rowHandle;
        }

        TreeListNode _hotTrackNode;

        /// <summary>
        /// Underlined variants keyed by the base font, created on first use and owned by this
        /// control; Dispose releases them, so callers must not dispose them.
        /// </summary>
        private readonly Dictionary<Font, Font> _hotTrackFonts = new Dictionary<Font, Font>();

        private Font getHotTrackFont(Font baseFont)
        {
            Font hotFont;
            // Example: the first hot-track paint with the 14 px dialog font creates one underlined
            // copy, and every later paint with that font reuses it.
            if (!_hotTrackFonts.TryGetValue(baseFont, out hotFont))
            {
                hotFont = new Font(baseFont, FontStyle.Underline);
                _hotTrackFonts[baseFont] = hotFont;
            }
            return hotFont;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var hotFont in _hotTrackFonts.Values)
                    hotFont.Dispose();
                _hotTrackFonts.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The setter is the one place the tracked node changes. It ignores repeats, posts any open
        /// editor, repaints both the node losing and the node gaining the highlight, and shows the
        /// hand cursor while a node is tracked.
        /// </summary>
        private TreeListNode HotTrackNode
        {
            get => _hotTrackNode;
            set
            {
                if (_hotTrackNode == value)
                    return;
                var oldHotTrackNode = _hotTrackNode;
                _hotTrackNode = value;
                if (ActiveEditor != null)
                    PostEditor();
                RefreshNode(oldHotTrackNode);
                RefreshNode(_hotTrackNode);
                Cursor = _hotTrackNode != null ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Hot tracking reacts only to cell hits; moving onto an indent, header or empty space
        /// clears the tracked node. The hover-icon part repaints the node under the pointer on each
        /// move, so the icon switches between its normal and hover image as the pointer crosses it.
        /// </summary>
        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (WantHotTrack)
            {
                var hitInfo = CalcHitInfo(new Point(e.X, e.Y));
                HotTrackNode = hitInfo.HitInfoType == HitInfoType.Cell ? hitInfo.Node : null;
            }
            // Hover-icon repaints run even when hot tracking is off, but only for nodes the
            // subscribers accept.
            if (!checkWantHoverMenuIcon(CalcHitInfo(new Point(e.X, e.Y))?.Node))
                return;
            var hitInfo1 = CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo1.HitInfoType != HitInfoType.Cell || hitInfo1.Node == null)
                return;
            RefreshNode(hitInfo1.Node);
        }

        /// <summary>
        /// Subscribers are asked again on every call, so the answer can differ between move, paint
        /// and click; with several subscribers the last one to set Show decides.
        /// </summary>
        private bool checkWantHoverMenuIcon(TreeListNode node)
        {
            if (!WantHoverMenuIcon || node == null)
                return false;
            var args = new WantShowHoverMenuIconEventArgs(node);
            WantShowHoverMenuIcon?.Invoke(this, args);
            return args.Show;
        }

        public event EventHandler<WantShowHoverMenuIconEventArgs> WantShowHoverMenuIcon;

        /// <summary>
        /// Leaving the control clears the highlight so no row stays tracked.
        /// </summary>
        private void gridControl1_MouseLeave(object sender, EventArgs e)
        {
            if (WantHotTrack)
                HotTrackNode = null;
        }

        /// <summary>
        /// Вызывается из нашего Painter'а.
        /// </summary>
        public event EventHandler<CustomDrawNodeCellEventArgs> CustomDrawnNodeCell;

        /// <summary>
        /// Holds the args of the cell being drawn, from RaiseCustomDrawNodeCell until
        /// RaiseCustomDrawnNodeCell finishes.
        /// </summary>
        CustomDrawNodeCellEventArgs _customDrawNodeCellArgs;

        /// <summary>
        /// The highlight is painted before the base raises the public event, so subscribers draw on
        /// top of it, and the args are recorded for the later drawn-cell call.
        /// </summary>
        protected override void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            _customDrawNodeCellArgs = e;
            drawBackground(e);
            base.RaiseCustomDrawNodeCell(e);
        }

        protected internal virtual void RaiseCustomDrawnNodeCell(CustomDrawNodeCellEventArgs e)
        {
            // A null argument falls back to the args recorded by RaiseCustomDrawNodeCell.
            e = e ?? _customDrawNodeCellArgs;
            CustomDrawnNodeCell?.Invoke(this, e);
            if (checkWantHoverMenuIcon(e.Node))
            {
                // The icon appears only in the configured column and only on the row under the
                // pointer.
                if (e.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex && IsRowHover(e.Node))
                {
                    // Example: a cell spanning x 200 to 350 with a 16×16 icon gives x 334 to 350,
                    // starting 3 px below the cell top; the area is filled with the cell's back
                    // brush before the image is drawn, and the click handler uses the same
                    // formula.
                    var bounds = e.Bounds;
                    var size = GridResourcesHolder.BearbeitenHover.Size;
                    var bearbeitenHoverRect =
                        new Rectangle(bounds.Right - size.Width, bounds.Top + 3, size.Width, size.Height);
                    var pt = PointToClient(MousePosition);
                    var bearbeitenHovered = bearbeitenHoverRect.Contains(pt);
                    e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), bearbeitenHoverRect);
                    e.Graphics.DrawImageUnscaled(
                        bearbeitenHovered
                            ? GridResourcesHolder.BearbeitenHover
                            : GridResourcesHolder.BearbeitenNormal, bearbeitenHoverRect);
                }
            }
            // Cleared so args from an earlier cell are never reused.
            _customDrawNodeCellArgs = null;
        }

        /// <summary>
        /// Applied after the base raises its style event, so the hover color and underlined font
        /// override subscriber changes for the tracked node.
        /// </summary>
        protected override AppearanceObject RaiseGetCustomNodeCellStyle(GetCustomNodeCellStyleEventArgs e)
        {
            var result = base.RaiseGetCustomNodeCellStyle(e);
            if (WantHotTrack && e.Node == HotTrackNode)
            {
                e.Appearance.BackColor = SkinHelper.GridViewRowHoverItemBackgroundColor;
                e.Appearance.Font = getHotTrackFont(e.Appearance.Font);
            }
            return result;
        }

        protected override void RaiseCustomDrawNodeIndent(CustomDrawNodeIndentEventArgs e)
        {
            drawBackground(e);
            // Handled suppresses the default indent drawing, leaving the highlight fill in the
            // indent area.
            e.Handled = true;
            base.RaiseCustomDrawNodeIndent(e);
        }

        protected override void RaiseCustomDrawNodeButton(CustomDrawNodeButtonEventArgs e)
        {
            base.RaiseCustomDrawNodeButton(e);
        }

        protected override void RaiseCustomDrawNodeImages(CustomDrawNodeImagesEventArgs e)
        {
            // Unlike cells and indents, the background is painted here after the base event.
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
        /// Works only in extended mode, and hot tracking takes precedence: a tracked node gets the
        /// hover color even when focused or selected. Otherwise only focused or selected nodes are
        /// filled. The appearance color is set before RowsInfo is checked, so a node without row
        /// view info gets the color but no fill. The fill is one pixel wider than the bounds, e.g.
        /// width 120 fills 121.
        /// </summary>
        private void drawBackground(CustomDrawNodeEventArgs<StyleObjectInfoArgs> e)
        {
            if (!WantExtendedMode)
                return;
            if (WantHotTrack && e.Node == HotTrackNode)
            {
                e.Appearance.BackColor = SkinHelper.GridViewRowHoverItemBackgroundColor;
                if (ViewInfo.RowsInfo[e.Node] == null)
                    return;
                var rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + 1, e.Bounds.Height);
                e.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.GridViewRowHoverItemBackgroundColor), rect);
            }
            else
            {
                if (!e.Node.Focused && !e.Node.Selected)
                    return;
                e.Appearance.BackColor = SkinHelper.GridViewRowSelectedItemBackgroundColor;
                if (ViewInfo.RowsInfo[e.Node] == null)
                    return;
                var rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + 1, e.Bounds.Height);
                e.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.GridViewRowSelectedItemBackgroundColor), rect);
            }
        }

        /// <summary>
        /// Handles left clicks only. On a node with the hover icon, a click inside the icon
        /// rectangle of the configured column selects the node and raises NeedShowHoverMenu. Any
        /// other cell click raises SingleClick only while hot tracking is on. Nodes without the
        /// icon raise SingleClick on a cell click under the same condition.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            var hitInfo = CalcHitInfo(e.Location);
            if (checkWantHoverMenuIcon(hitInfo.Node))
            {
                if (hitInfo.HitInfoType == HitInfoType.Cell && hitInfo.Node != null)
                {
                    // The rectangle is rebuilt from the row's cell at that index with the drawing
                    // formula, so the clickable area matches the drawn icon.
                    var bounds = ViewInfo.RowsInfo[hitInfo.Node].Cells[HoverMenuIconVisibleColumnIndex].Bounds;
                    var size = GridResourcesHolder.BearbeitenHover.Size;
                    var bearbeitenHoverRect = new Rectangle(bounds.Right - size.Width, bounds.Top + 3, size.Width,
                        size.Height);
                    var mousePt = e.Location;
                    var hover = bearbeitenHoverRect.Contains(mousePt);
                    if (hover && hitInfo.Column.VisibleIndex == HoverMenuIconVisibleColumnIndex)
                    {
                        // The menu is anchored at the icon's left edge and the cell's bottom,
                        // converted to screen coordinates.
                        var menuPt = new Point(bearbeitenHoverRect.Left, bounds.Bottom);
                        // The clicked node is selected before the event, so handlers see it as
                        // current.
                        SelectedNode = hitInfo.Node;
                        NeedShowHoverMenu?.Invoke(this, new NeedShowHoverMenuEventArgs(hitInfo.Node,
                            PointToScreen(menuPt)));
                        return;
                    }

                    if (WantHotTrack)
                    {
                        SingleClick?.Invoke(this, new SingleClickEventArgs(hitInfo.Node));
                        return;
                    }
                }
            }
            else if (WantHotTrack && hitInfo.HitInfoType == HitInfoType.Cell && hitInfo.Node != null)
                SingleClick?.Invoke(this, new SingleClickEventArgs(hitInfo.Node));
        }
    }
}
