/*
 * Hooks a DevExpress tree list to give it flat skin colors, hand-painted row backgrounds for
 * selected and hovered nodes, and a small clickable icon on the hovered row that asks listeners to
 * show a context menu. Attach stores the tree, applies the static appearance through
 * SetTreeColors, then subscribes mouse, expand, collapse, selection and custom-draw handlers.
 * Mouse movement updates _hoverNode, which both the painting code (through IsHoverNode) and the
 * icon logic read; on each change the old and new rows are refreshed so they repaint. The icon is
 * a PictureBox created lazily on the first eligible hover and placed at the row's right edge, left
 * of the vertical scrollbar. Its image switches among four variants depending on whether the
 * pointer is over it and whether the hovered node is selected, and WantShowHoverIcon subscribers
 * can suppress it per node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.Scrolling;
using SolsaRel.General;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomListBox.Normal;
using SolsaRel.Skinning.CustomTreeList.Normal;

namespace SolsaRel.Specialized.MainForm.CustomTree
{
    public sealed class MainPageTreeEnabler
    {
        #region Public methods

        /// <summary>
        /// The fields are set before the attach helpers run because those helpers, and every
        /// handler they subscribe, read _treeView and _allowHoverMenu.
        /// </summary>
        public void Attach(MyTreeList treeView, bool allowHoverMenu = true)
        {
            _allowHoverMenu = allowHoverMenu;

            _treeView = treeView;

            attachForColorize();
            attachForHoverMenu();

            treeView.CustomDrawNodeCell += treeView_CustomDrawNodeCell;
            treeView.CustomDrawNodeImages += treeView_CustomDrawNodeImages;
            treeView.CustomDrawNodeIndent += treeView_CustomDrawNodeIndent;
            treeView.NodeCellStyle += treeView_NodeCellStyle;
        }

        #endregion

        #region Private

        private MyTreeList _treeView;

        #region Hover menu

        /// <summary>
        /// When false, canShowHoverMenu always answers false and hideIconTipForNode does nothing,
        /// so the icon is never created; the hover background is still tracked and painted.
        /// </summary>
        private bool _allowHoverMenu = true;

        /// <summary>
        /// Vertical scrollbar width recorded just before an expand or collapse, so the
        /// after-handlers can tell whether the scrollbar appeared or vanished. It stays null until
        /// the first expand or collapse and is never cleared afterwards.
        /// </summary>
        private int? _beforeScrollbar;
        private TreeListNode _hoverNode;
        /// <summary>
        /// Created once on first use and then reused; it is hidden rather than disposed.
        /// </summary>
        private PictureBox _infoLabel;

        public event EventHandler<MainPageTreeEnablerWantShowHoverIconEventArgs> WantShowHoverIcon;

        #region Getters

        /// <summary>
        /// Reads the tree's private "scrollInfo" field by reflection. It returns 0 when that field
        /// can't be read or the vertical bar is hidden, and otherwise the system scrollbar width,
        /// so the icon shifts left only while a bar is showing.
        /// </summary>
        private int scrollbarWidth
        {
            get
            {
                var info =
                    ReflectionHelpers.GetField<ScrollInfo>(_treeView, "scrollInfo");

                if ((info == null) || (!info.VScrollVisible))
                {
                    return 0;
                }

                return SystemInformation.VerticalScrollBarWidth;
            }
        }

        #endregion

        /// <summary>
        /// A disabled menu or a null node returns false without raising the event. Otherwise the
        /// args start with Show = true, so with no subscribers the icon is shown, and any
        /// subscriber can set Show to false to veto it.
        /// </summary>
        private bool canShowHoverMenu(TreeListNode node)
        {
            if (!_allowHoverMenu)
            {
                return false;
            }

            if (node == null)
            {
                return false;
            }

            var args = new MainPageTreeEnablerWantShowHoverIconEventArgs(_treeView, node);

            WantShowHoverIcon?.Invoke(this, args);

            return args.Show;
        }

        private void attachForHoverMenu()
        {
            _treeView.MouseMove += treeView_MouseMove;

            _treeView.MouseLeave += treeView_MouseLeave;

            _treeView.BeforeExpand += treeView_BeforeExpand;
            _treeView.AfterExpand += treeView_AfterExpand;

            _treeView.BeforeCollapse += treeView_BeforeCollapse;
            _treeView.AfterCollapse += treeView_AfterCollapse;

            _treeView.SelectionChanged += treeView_SelectionChanged;
            _treeView.FocusedNodeChanged += treeView_FocusedNodeChanged;
        }

        /// <summary>
        /// A change of focus or selection can flip the icon between its selected and unselected
        /// images, so the image is re-chosen here.
        /// </summary>
        private void treeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            handleMouseOverOrNotInfoLabel();
        }

        private void treeView_SelectionChanged(object sender, EventArgs e)
        {
            handleMouseOverOrNotInfoLabel();
        }

        /// <summary>
        /// The row under the pointer is found by hit test. Only when it differs from the stored
        /// hover node are the old row (possibly null) and the new row repainted and the icon moved.
        /// Moving over empty space hides the icon on every move, even when the hover node was
        /// already null.
        /// </summary>
        private void treeView_MouseMove(object sender, MouseEventArgs e)
        {
            var info = _treeView.ViewInfo.GetHitTest(e.Location);

            if (!ReferenceEquals(_hoverNode, info.Node))
            {
                _treeView.RefreshNode(_hoverNode);
                _hoverNode = info.Node;
                _treeView.RefreshNode(_hoverNode);

                startShowIconTipForNode(_hoverNode);
            }

            if (info.Node == null)
            {
                hideIconTipForNode();
            }
        }

        private void treeView_BeforeExpand(object sender, NodeEventArgs e)
        {
            _beforeScrollbar = scrollbarWidth;
        }

        private void treeView_BeforeCollapse(object sender, NodeEventArgs e)
        {
            // Reuses the expand handler, which ignores its arguments, so both operations record
            // the scrollbar width the same way.
            treeView_BeforeExpand(null, null);
        }

        /// <summary>
        /// After the tree changes size, the node under the pointer is found again from the current
        /// cursor position. It replaces _hoverNode only if the scrollbar width differs from the
        /// value recorded before the operation. Either way, the icon image is re-evaluated at the
        /// end.
        /// </summary>
        private void treeView_AfterExpand(object sender, NodeEventArgs e)
        {
            var info =
                _treeView.ViewInfo.GetHitTest(_treeView.PointToClient(Control.MousePosition));

            if (_beforeScrollbar.HasValue)
            {
                if (_beforeScrollbar != scrollbarWidth)
                {
                    // expand with different scrollbar

                    _treeView.RefreshNode(_hoverNode);
                    _hoverNode = info.Node;
                    _treeView.RefreshNode(_hoverNode);

                    startShowIconTipForNode(_hoverNode);
                }
            }

            handleMouseOverOrNotInfoLabel();
        }

        private void treeView_AfterCollapse(object sender, NodeEventArgs e)
        {
            // Same re-check as after an expand; the arguments are unused there, so nulls are
            // passed.
            treeView_AfterExpand(null, null);
        }

        private void treeView_MouseLeave(object sender, EventArgs e)
        {
            hideIconTipForNode();

            // The old node is kept in a local because _hoverNode must be null before the refresh,
            // so drawBackground no longer sees the row as hovered.
            var n = _hoverNode;
            _hoverNode = null;
            _treeView.RefreshNode(n);
        }

        private void hideIconTipForNode()
        {
            if (_allowHoverMenu)
            {
                if (_infoLabel != null)
                {
                    if (_infoLabel.Visible)
                    {
                        _infoLabel.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// A null node, a disabled menu or a veto from a subscriber all end in the else branch,
        /// which hides the icon.
        /// </summary>
        private void startShowIconTipForNode(TreeListNode node)
        {
            if (canShowHoverMenu(node))
            {
                if (node != null)
                {
                    if (_infoLabel == null)
                    {
                        _infoLabel = new PictureBox
                                         {
                                             Image = SkinningResourcesHolder.X45,
                                             Width = SkinningResourcesHolder.X45.Width,
                                             Height = SkinningResourcesHolder.X45.Height,
                                             BackColor = SkinHelper.MainFormTreeListHoverItemBackgroundColor,
                                             Cursor = Cursors.Hand,
                                             Padding = new Padding(0),
                                             Margin = new Padding(0)
                                         };


                        // This local function is wired to Click only once, when the PictureBox is
                        // created, so it reads _hoverNode at click time rather than a node
                        // captured then. It selects the hovered node and reports a point below the
                        // row, one and a half icon widths left of its right edge. For example,
                        // with Right = 300 and an icon 20 wide, x = 300 - 20 - 10 = 270. The point
                        // is given in both tree-client and screen coordinates.
                        void doShowContextMenu()
                        {
                            var bounds = getNodeBounds(_treeView, _hoverNode);

                            _treeView.SelectedNode = _hoverNode;

                            // ReSharper disable once PossibleLossOfFraction
                            var p = new Point(bounds.Right - _infoLabel.Width - _infoLabel.Width / 2,
                                              bounds.Bottom);

                            OnNeedShowContextMenu(
                                                  new MainPageTreeEnablerNeedShowContextMenuEventArgs(
                                                                                                      _treeView,
                                                                                                      _hoverNode,
                                                                                                      p,
                                                                                                      _treeView.PointToScreen(p)));
                        }

                        // Added as a child of the tree, so its Left and Top are in the same client
                        // coordinates as the row bounds from getNodeBounds.
                        _treeView.Controls.Add(_infoLabel);

                        _infoLabel.Click += (sender, e) => doShowContextMenu();
                        _infoLabel.MouseMove += (sender, e) => handleMouseOverOrNotInfoLabel();
                        // Leaving the icon also clears the hover state and hides the icon. If the
                        // pointer returns to a tree row, the next MouseMove sees a changed node
                        // and shows the icon again.
                        _infoLabel.MouseLeave += (sender, e) =>
                                                     {
                                                         handleMouseOverOrNotInfoLabel();
                                                         treeView_MouseLeave(null, null);
                                                     };

                        _infoLabel.BringToFront();
                    }

                    _infoLabel.Visible = true;

                    // Right-aligned inside the visible area. For example, with a tree 250 wide, an
                    // icon 20 wide and a 17-pixel scrollbar, Left = 250 - 20 - 17 - 11 = 202.
                    _infoLabel.Left = _treeView.Width - _infoLabel.Width - scrollbarWidth - 11;

                    var rect = getNodeBounds(_treeView, node);
                    // Centers the icon vertically in the row. For example, a row at Top 48 and 24
                    // high with a 16-high icon gives Top = 48 + (24 - 16) / 2 = 52.
                    _infoLabel.Top = rect.Top + (rect.Height - _infoLabel.Height) / 2;

                    handleMouseOverOrNotInfoLabel();
                }
            }
            else
            {
                hideIconTipForNode();
            }
        }

        /// <summary>
        /// Changes the image only while the icon is visible and still allowed for the hovered node.
        /// The screen cursor position is converted to the icon's client coordinates and tested as a
        /// 1x1 rectangle against its client area to decide between the hover and the normal images.
        /// </summary>
        private void handleMouseOverOrNotInfoLabel()
        {
            if (canShowHoverMenu(_hoverNode))
            {
                if (_infoLabel != null)
                {
                    if (_infoLabel.Visible)
                    {
                        var clientRect = _infoLabel.ClientRectangle;
                        var clickPoint = _infoLabel.PointToClient(Control.MousePosition);

                        if (clientRect.IntersectsWith(new Rectangle(clickPoint, new Size(1, 1))))
                        {
                            // ReSharper disable once InconsistentNaming
                            var isSelected = ReferenceEquals(_hoverNode, _treeView.GetSelectedNodeIntelli());

                            _infoLabel.Image = isSelected
                                                   ? SkinningResourcesHolder.X46
                                                   : // mouse over, selected
                                                   SkinningResourcesHolder.X47; // mouse over, not selected
                        }
                        else
                        {
                            // ReSharper disable once InconsistentNaming
                            var isSelected = ReferenceEquals(_hoverNode, _treeView.GetSelectedNodeIntelli());

                            _infoLabel.Image = isSelected
                                                   ? SkinningResourcesHolder.X48
                                                   : // mouse not over, selected
                                                   SkinningResourcesHolder.X45; // mouse not over, not selected
                        }
                    }
                }
            }
        }

        public event EventHandler<MainPageTreeEnablerNeedShowContextMenuEventArgs> NeedShowContextMenu;

        private void OnNeedShowContextMenu(MainPageTreeEnablerNeedShowContextMenuEventArgs args)
        {
            NeedShowContextMenu?.Invoke(this, args);
        }

        /// <summary>
        /// Returns Rectangle.Empty when the view holds no row info for the node, so callers then
        /// get zero bounds.
        /// </summary>
        private static Rectangle getNodeBounds(TreeList tree, TreeListNode node)
        {
            if (tree.ViewInfo.RowsInfo[node] != null)
            {
                return tree.ViewInfo.RowsInfo[node].Bounds;
            }

            return Rectangle.Empty;
        }

        #endregion

        #region Colorize and background drawing

        private void attachForColorize()
        {
            SetTreeColors(_treeView);
        }

        /// <summary>
        /// Text color follows the tree's own selection state, matching the background chosen in
        /// drawBackground.
        /// </summary>
        private void treeView_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            e.Appearance.ForeColor = IsSelectedNode(e.Node)
                                         ? SkinHelper.MainFormTreeListSelectedItemForegroundColor
                                         : SkinHelper.MainFormTreeListNormalForegroundColor;
        }

        private void treeView_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            drawBackground(e.Node, e);
        }

        /// <summary>
        /// Handled is set only for the indent, so the default indent painting is suppressed. Cell
        /// and image painting still run their default drawing after the background fill.
        /// </summary>
        private void treeView_CustomDrawNodeIndent(object sender, CustomDrawNodeIndentEventArgs e)
        {
            drawBackground(e.Node, e);

            e.Handled = true;
        }

        private void treeView_CustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e)
        {
            drawBackground(e.Node, e);
        }

        /// <summary>
        /// Static, so it can style other tree lists too. It gives the normal, empty and
        /// hidden-selection states the normal colors, and the focused, selected and focused-cell
        /// states the selected colors. It also fixes the row height at 24 and turns off editing,
        /// column headers, the indicator, grid lines and the focus rectangle.
        /// </summary>
        public static void SetTreeColors(TreeList treeView)
        {
            treeView.Appearance.HideSelectionRow.ForeColor = SkinHelper.MainFormTreeListNormalForegroundColor;
            treeView.Appearance.HideSelectionRow.BackColor = SkinHelper.MainFormTreeListNormalBackgroundColor;
            treeView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            treeView.Appearance.HideSelectionRow.Options.UseBackColor = true;

            treeView.Appearance.Empty.ForeColor = SkinHelper.MainFormTreeListNormalForegroundColor;
            treeView.Appearance.Empty.BackColor = SkinHelper.MainFormTreeListNormalBackgroundColor;
            treeView.Appearance.Empty.Options.UseForeColor = true;
            treeView.Appearance.Empty.Options.UseBackColor = true;

            treeView.Appearance.Row.ForeColor = SkinHelper.MainFormTreeListNormalForegroundColor;
            treeView.Appearance.Row.BackColor = SkinHelper.MainFormTreeListNormalBackgroundColor;
            treeView.Appearance.Row.Options.UseForeColor = true;
            treeView.Appearance.Row.Options.UseBackColor = true;

            treeView.Appearance.FocusedCell.ForeColor = SkinHelper.MainFormTreeListSelectedItemForegroundColor;
            treeView.Appearance.FocusedCell.BackColor = SkinHelper.MainFormTreeListSelectedItemBackgroundColor;
            treeView.Appearance.FocusedCell.Options.UseForeColor = true;
            treeView.Appearance.FocusedCell.Options.UseBackColor = true;

            treeView.Appearance.FocusedRow.ForeColor = SkinHelper.MainFormTreeListSelectedItemForegroundColor;
            treeView.Appearance.FocusedRow.BackColor = SkinHelper.MainFormTreeListSelectedItemBackgroundColor;
            treeView.Appearance.FocusedRow.Options.UseForeColor = true;
            treeView.Appearance.FocusedRow.Options.UseBackColor = true;

            treeView.Appearance.SelectedRow.ForeColor = SkinHelper.MainFormTreeListSelectedItemForegroundColor;
            treeView.Appearance.SelectedRow.BackColor = SkinHelper.MainFormTreeListSelectedItemBackgroundColor;
            treeView.Appearance.SelectedRow.Options.UseForeColor = true;
            treeView.Appearance.SelectedRow.Options.UseBackColor = true;

            treeView.RowHeight = 24;

            treeView.OptionsView.AllowGlyphSkinning = true;
            treeView.BorderStyle = BorderStyles.NoBorder;
            treeView.OptionsBehavior.ImmediateEditor = false;
            treeView.OptionsBehavior.Editable = false;
            treeView.OptionsView.ShowColumns = false;
            treeView.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            treeView.OptionsView.ShowIndicator = false;
            treeView.OptionsView.ShowVertLines = false;
            treeView.OptionsView.ShowHorzLines = false;
        }

        public static void EnableBorder(TreeList treeView)
        {
            treeView.BorderStyle = BorderStyles.Simple;
        }

        /// <summary>
        /// Selection takes precedence over hover. Color.Empty means nothing is painted, so the
        /// appearance set in SetTreeColors shows through. The fill is one pixel wider than the
        /// event's bounds, and rows without view info are skipped.
        /// </summary>
        private void drawBackground(TreeListNode node, CustomDrawEventArgs e)
        {
            Color c;

            if (IsSelectedNode(node))
            {
                c = SkinHelper.MainFormTreeListSelectedItemBackgroundColor;
            }
            else if (IsHoverNode(node))
            {
                c = SkinHelper.MainFormTreeListHoverItemBackgroundColor;
            }
            else
            {
                c = Color.Empty;
            }

            if (c != Color.Empty)
            {
                if (_treeView.ViewInfo.RowsInfo[node] != null)
                {
                    using (var sb = new SolidBrush(c))
                    {
                        var rect = new Rectangle(
                                                 e.Bounds.X,
                                                 e.Bounds.Y,
                                                 e.Bounds.Width + 1,
                                                 e.Bounds.Height);

                        e.Graphics.FillRectangle(sb, rect);
                    }
                }
            }
        }

        internal bool IsHoverNode(TreeListNode node)
        {
            // A null node is never the hover node, even when _hoverNode is also null.
            return node != null && _hoverNode != null && ReferenceEquals(_hoverNode, node);
        }

        internal bool IsSelectedNode(TreeListNode node)
        {
            return _treeView.IsSelectedNode(node);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Passed to WantShowHoverIcon for each candidate node. Show starts true, and a handler sets it
    /// to false to keep the icon hidden for that node.
    /// </summary>
    public class MainPageTreeEnablerWantShowHoverIconEventArgs : EventArgs
    {
        public MainPageTreeEnablerWantShowHoverIconEventArgs(MyTreeList treeList, TreeListNode node)
        {
            TreeList = treeList;
            Node = node;
        }

        public MyTreeList TreeList { get; }

        public TreeListNode Node { get; }

        public bool Show { get; set; } = true;
    }
}
