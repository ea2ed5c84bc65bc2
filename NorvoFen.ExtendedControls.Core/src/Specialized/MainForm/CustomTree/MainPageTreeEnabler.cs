/*
 * Adds skinned colours, hover highlighting and a clickable hover icon to a `MyTreeList`, driven by
 * the tree's own events. `Attach` stores the tree, applies the skin's appearance settings and
 * subscribes every handler. Pointer, expand/collapse and selection events keep `_hoverNode`
 * current and move or hide the lazily created `_infoLabel`. The custom-draw handlers paint row
 * backgrounds from `_hoverNode` and the selection. Clicking the icon raises `NeedShowContextMenu`,
 * and the `WantShowHoverIcon` subscribers decide per node whether the icon may appear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Scrolling;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;

public sealed class MainPageTreeEnabler
{
    private MyTreeList _treeView;

    /// <summary>
    /// Must run before any handler fires, since every handler reads `_treeView`; it assigns the
    /// tree first, then applies colours, then subscribes the hover and custom-draw events.
    /// </summary>
    public void Attach(MyTreeList treeView, bool allowHoverMenu = true)
    {
        AllowHoverMenu = allowHoverMenu;
        _treeView = treeView;
        attachForColorize();
        attachForHoverMenu();
        _treeView.CustomDrawNodeCell += treeView_CustomDrawNodeCell;
        _treeView.CustomDrawNodeImages += treeView_CustomDrawNodeImages;
        _treeView.CustomDrawNodeIndent += treeView_CustomDrawNodeIndent;
        _treeView.NodeCellStyle += treeView_NodeCellStyle;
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
    /// Node under the pointer, or null; it selects the hover background in `drawBackground` and is
    /// the node that the icon click acts on.
    /// </summary>
    private DevExpress.XtraTreeList.Nodes.TreeListNode? _hoverNode;
    /// <summary>
    /// Scrollbar width recorded before an expand or collapse; it stays set afterwards, so after the
    /// first expand or collapse every later one compares against a recorded value.
    /// </summary>
    private int? _beforeScrollbar;

    private void treeView_FocusedNodeChanged(object? sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
        handleMouseOverOrNotInfoLabel();
    }

    private void treeView_SelectionChanged(object? sender, EventArgs e)
    {
        handleMouseOverOrNotInfoLabel();
    }

    private void treeView_MouseMove(object? sender, MouseEventArgs e)
    {
        var hitInfo = _treeView.ViewInfo.GetHitTest(e.Location);
        // On a hover change both the old and the new node are repainted, so the old highlight
        // clears and the new one draws, and the icon moves to the new row.
        if (_hoverNode != hitInfo.Node)
        {
            _treeView.RefreshNode(_hoverNode);
            _hoverNode = hitInfo.Node;
            _treeView.RefreshNode(_hoverNode);

            startShowIconTipForNode(_hoverNode);
        }

        // Hides the icon whenever the pointer is not over a cell, even if the hovered node itself
        // is unchanged.
        if (hitInfo.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell)
        {
            hideIconTipForNode();
        }
    }

    private void treeView_BeforeExpand(object? sender, NodeEventArgs? e)
    {
        _beforeScrollbar = scrollbarWidth;
    }

    private void treeView_BeforeCollapse(object? sender, NodeEventArgs e)
    {
        // Collapse shares expand's bookkeeping, recording the scrollbar width before rows change.
        treeView_BeforeExpand(null, null);
    }

    private void treeView_AfterExpand(object? sender, NodeEventArgs? e)
    {
        var hitInfo = _treeView.ViewInfo.GetHitTest(_treeView.PointToClient(Control.MousePosition));

        if (_beforeScrollbar.HasValue)
        {
            // A scrollbar appearing or vanishing shifts the icon's left edge (see
            // `startShowIconTipForNode`), so the hovered node is re-hit-tested at the current
            // pointer and the icon repositioned.
            if (_beforeScrollbar != scrollbarWidth)
            {
                _treeView.RefreshNode(_hoverNode);
                _hoverNode = hitInfo.Node;
                _treeView.RefreshNode(_hoverNode);

                startShowIconTipForNode(_hoverNode);
            }
        }

        handleMouseOverOrNotInfoLabel();
    }

    private void treeView_AfterCollapse(object sender, NodeEventArgs e)
    {
        treeView_AfterExpand(null, null);
    }

    private void treeView_MouseLeave(object? sender, EventArgs e)
    {
        // The pointer going onto the hover icon (a child of the tree) leaves the tree, but the icon still belongs to the hovered node.
        if (_infoLabel is not null && _infoLabel.Visible && _infoLabel.Bounds.Contains(_treeView.PointToClient(Control.MousePosition))) return;

        // Clears the hover state and repaints the former node so its highlight disappears.
        hideIconTipForNode();

        var oldNode = _hoverNode;
        _hoverNode = null;
        _treeView.RefreshNode(oldNode);
    }

    public bool AllowHoverMenu { get; set; } = true;

    /// <summary>
    /// Returns `SystemInformation.VerticalScrollBarWidth` while the tree's vertical scrollbar
    /// shows, else 0; the visibility comes from the tree's field named "scrollInfo" read through
    /// `GetField`, and a null result counts as hidden.
    /// </summary>
    private int scrollbarWidth
    {
        get
        {
            var scrollInfo = _treeView.GetField<ScrollInfo>("scrollInfo");
            var vScrollBarVisible = scrollInfo is not null ? scrollInfo.VScrollVisible : false;

            return vScrollBarVisible ? SystemInformation.VerticalScrollBarWidth : 0;
        }
    }

    private void hideIconTipForNode()
    {
        // With the hover menu disabled this does nothing, leaving the icon's visibility as it is.
        if (!AllowHoverMenu)
        {
            return;
        }

        var iconControl = _infoLabel;
        if (iconControl is not null && iconControl.Visible)
        {
            _infoLabel!.Visible = false;
        }
    }

    private PictureBox? _infoLabel;

    /// <summary>
    /// Hides the icon when `canShowHoverMenu` refuses the node; otherwise it creates the icon on
    /// first use, shows it and places it on the node's row.
    /// </summary>
    private void startShowIconTipForNode(TreeListNode node)
    {
        if (!canShowHoverMenu(node))
        {
            hideIconTipForNode();
            return;
        }

        if (node is not null)
        {
            if (_infoLabel is null)
            {
                _infoLabel = new PictureBox
                {
                    Image = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X45,
                    Width = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X45.Width,
                    Height = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X45.Height,
                    BackColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.HoverItemBackgroundColor,
                    Cursor = Cursors.Hand,
                    Padding = new Padding(0),
                    Margin = new Padding(0)
                };
                _treeView.Controls.Add(_infoLabel);

                // Reads `_hoverNode` at click time, selects it, and raises `NeedShowContextMenu`
                // at the row's bottom edge, one and a half icon widths left of its right edge;
                // e.g. row `Right` 300 and icon width 16 give x = 300 - 16 - 8 = 276, passed both
                // in tree client and screen coordinates.
                Action<object?> doClickInfoFunction = state =>
                {
                    var hoverNodeBounds = getNodeBounds(_treeView, _hoverNode);

                    _treeView.SelectedNode = _hoverNode;

                    var p = new Point(hoverNodeBounds.Right - _infoLabel.Width - _infoLabel.Width / 2, hoverNodeBounds.Bottom);
                    OnNeedShowContextMenu(new MainPageTreeEnablerNeedShowContextMenuEventArgs(_treeView, _hoverNode, p, _treeView.PointToScreen(p)));
                };

                _infoLabel.Click += (o, eventArgs) => doClickInfoFunction(null);

                _infoLabel.MouseMove += (o, eventArgs) => handleMouseOverOrNotInfoLabel();
                // Leaving the icon runs the tree's leave logic too, which returns early while the
                // pointer is still over the icon and otherwise clears the hover.
                _infoLabel.MouseLeave += (o, eventArgs) =>
                {
                    handleMouseOverOrNotInfoLabel();
                    treeView_MouseLeave(null, null);
                };

                _infoLabel.BringToFront();
            }

            _infoLabel.Visible = true;
            // Right-aligns the icon 11 pixels inside the scrollbar; e.g. tree width 250, icon 16,
            // scrollbar 17 gives Left = 250 - 16 - 17 - 11 = 206.
            _infoLabel.Left = _treeView.Width - _infoLabel.Width - scrollbarWidth - 11;
            var bounds = getNodeBounds(_treeView, node);
            // Centres the icon vertically in the row; e.g. row Top 56, height 28, icon 16 gives 56
            // + 6 = 62. An invisible row yields `Rectangle.Empty`.
            _infoLabel.Top = bounds.Top + (bounds.Height - _infoLabel.Height) / 2;

            handleMouseOverOrNotInfoLabel();
        }
    }

    /// <summary>
    /// Called to ask whether the hover icon may be shown for a node.
    /// </summary>
    public event EventHandler<MainPageTreeEnablerWantShowHoverIconEventArgs>? WantShowHoverIcon;

    /// <summary>
    /// False when the hover menu is off or the node is null; otherwise the answer is whatever
    /// `Show` holds after all `WantShowHoverIcon` subscribers ran.
    /// </summary>
    private bool canShowHoverMenu(TreeListNode node)
    {
        if (!AllowHoverMenu || node == null)
        {
            return false;
        }

        var args = new MainPageTreeEnablerWantShowHoverIconEventArgs(_treeView, node);
        WantShowHoverIcon?.Invoke(this, args);
        return args.Show;
    }

    /// <summary>
    /// Picks one of four images: pointer over the icon gives `X46` for the selected node or `X47`
    /// otherwise, and pointer elsewhere gives `X48` or `X45` respectively.
    /// </summary>
    private void handleMouseOverOrNotInfoLabel()
    {
        if (canShowHoverMenu(_hoverNode))
        {
            var iconControl = _infoLabel;
            if (iconControl is not null && iconControl.Visible)
            {
                // Pointer test uses a 1x1 rectangle at the pointer in icon client coordinates
                // against the icon's client area.
                var isMouseOverInfoLabel = _infoLabel.ClientRectangle.IntersectsWith(new Rectangle(_infoLabel.PointToClient(Control.MousePosition), new Size(1, 1)));

                var resources = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder;

                if (isMouseOverInfoLabel)
                {
                    var isSelectedNode = _hoverNode == _treeView.GetSelectedNodeIntelli();
                    _infoLabel.Image = isSelectedNode ? resources.X46 : resources.X47;
                }
                else
                {
                    var isSelectedNode = _hoverNode == _treeView.GetSelectedNodeIntelli();
                    _infoLabel.Image = isSelectedNode ? resources.X48 : resources.X45;
                }
            }
        }
    }

    public event EventHandler<MainPageTreeEnablerNeedShowContextMenuEventArgs>? NeedShowContextMenu;

    private void OnNeedShowContextMenu(MainPageTreeEnablerNeedShowContextMenuEventArgs args)
    {
        NeedShowContextMenu?.Invoke(this, args);
    }

    /// <summary>
    /// Uses the row info only when the tree currently lays out a row for the node; otherwise
    /// returns `Rectangle.Empty`.
    /// </summary>
    private static Rectangle getNodeBounds(TreeList tree, TreeListNode node)
    {
        return tree.ViewInfo.RowsInfo[node] is not null ? tree.ViewInfo.RowsInfo[node].Bounds : Rectangle.Empty;
    }

    private void treeView_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
        e.Appearance.ForeColor = IsSelectedNode(e.Node) ? SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.SelectedItemForegroundColor : SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalForegroundColor;
    }

    private void treeView_CustomDrawNodeCell(object? sender, CustomDrawNodeCellEventArgs e)
    {
        drawBackground(e.Node, e);
    }

    private void treeView_CustomDrawNodeIndent(object? sender, CustomDrawNodeIndentEventArgs e)
    {
        drawBackground(e.Node, e);

        // Marks indent drawing as handled so the default indent painting is skipped; the cell and
        // image handlers leave it unhandled, so default drawing follows their background fill.
        e.Handled = true;
    }

    private void treeView_CustomDrawNodeImages(object? sender, DevExpress.XtraTreeList.CustomDrawNodeImagesEventArgs e)
    {
        drawBackground(e.Node, e);
    }

    /// <summary>
    /// Applies the current skin's normal colours to the `HideSelectionRow`, `Empty` and `Row`
    /// appearances and its selected colours to the `FocusedCell`, `FocusedRow` and `SelectedRow`
    /// appearances, each with its `Use` flags enabled so the values take effect.
    /// </summary>
    public static void SetTreeColors(TreeList treeView)
    {
        var mainFormTreeListAppearanceInfos = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos;

        treeView.Appearance.HideSelectionRow.ForeColor = mainFormTreeListAppearanceInfos.NormalForegroundColor;
        treeView.Appearance.HideSelectionRow.BackColor = mainFormTreeListAppearanceInfos.NormalBackgroundColor;
        treeView.Appearance.HideSelectionRow.Options.UseForeColor = true;
        treeView.Appearance.HideSelectionRow.Options.UseBackColor = true;

        treeView.Appearance.Empty.ForeColor = mainFormTreeListAppearanceInfos.NormalForegroundColor;
        treeView.Appearance.Empty.BackColor = mainFormTreeListAppearanceInfos.NormalBackgroundColor;
        treeView.Appearance.Empty.Options.UseForeColor = true;
        treeView.Appearance.Empty.Options.UseBackColor = true;

        treeView.Appearance.Row.ForeColor = mainFormTreeListAppearanceInfos.NormalForegroundColor;
        treeView.Appearance.Row.BackColor = mainFormTreeListAppearanceInfos.NormalBackgroundColor;
        treeView.Appearance.Row.Options.UseForeColor = true;
        treeView.Appearance.Row.Options.UseBackColor = true;

        treeView.Appearance.FocusedCell.ForeColor = mainFormTreeListAppearanceInfos.SelectedItemForegroundColor;
        treeView.Appearance.FocusedCell.BackColor = mainFormTreeListAppearanceInfos.SelectedItemBackgroundColor;
        treeView.Appearance.FocusedCell.Options.UseForeColor = true;
        treeView.Appearance.FocusedCell.Options.UseBackColor = true;

        treeView.Appearance.FocusedRow.ForeColor = mainFormTreeListAppearanceInfos.SelectedItemForegroundColor;
        treeView.Appearance.FocusedRow.BackColor = mainFormTreeListAppearanceInfos.SelectedItemBackgroundColor;
        treeView.Appearance.FocusedRow.Options.UseForeColor = true;
        treeView.Appearance.FocusedRow.Options.UseBackColor = true;

        treeView.Appearance.SelectedRow.ForeColor = mainFormTreeListAppearanceInfos.SelectedItemForegroundColor;
        treeView.Appearance.SelectedRow.BackColor = mainFormTreeListAppearanceInfos.SelectedItemBackgroundColor;
        treeView.Appearance.SelectedRow.Options.UseForeColor = true;
        treeView.Appearance.SelectedRow.Options.UseBackColor = true;

        // Fixed layout: each level indents 17 pixels and rows are 28 pixels high; the tree is made
        // read-only and drawn without columns, grid lines, indicator or focus rectangle.
        treeView.TreeLevelWidth = 17;
        treeView.RowHeight = 28;

        treeView.OptionsView.AllowGlyphSkinning = true;

        treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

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
        treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
    }

    private void attachForColorize()
    {
        SetTreeColors(_treeView);
    }

    private void drawBackground(TreeListNode node, CustomDrawEventArgs e)
    {
        Color? bgColor;
        // Selection wins over hover; any other node gets `Color.Empty`, which paints nothing and
        // leaves default drawing.
        if (IsSelectedNode(node))
        {
            bgColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.SelectedItemBackgroundColor;
        }
        else if (IsHoverNode(node))
        {
            bgColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.HoverItemBackgroundColor;
        }
        else
        {
            bgColor = Color.Empty;
        }

        if (bgColor.HasValue && bgColor != Color.Empty)
        {
            if (_treeView.ViewInfo.RowsInfo[node] is not null) // this means that node is visible!
            {
                using (var brush = new SolidBrush(bgColor.Value))
                {
                    // The fill extends one pixel beyond the reported bounds on the right.
                    var rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + 1, e.Bounds.Height);
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }
    }

    /// <summary>
    /// False when either node is null, so a null `_hoverNode` highlights nothing.
    /// </summary>
    private bool IsHoverNode(TreeListNode node)
    {
        return node is not null && _hoverNode is not null && _hoverNode == node;
    }

    private bool IsSelectedNode(TreeListNode node)
    {
        return _treeView.IsSelectedNode(node);
    }
}
