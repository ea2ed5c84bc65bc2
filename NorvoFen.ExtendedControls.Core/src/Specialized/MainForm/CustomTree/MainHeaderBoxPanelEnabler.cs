/*
 * Adds a clickable gear icon and mouse-driven events to a HeaderBoxPanel, and applies skin colors
 * to a DevExpress TreeList. MainHeaderBoxPanelEnabler.Attach stores the panel, subscribes to its
 * mouse and size events, and places a PictureBox near the panel's right edge. Right-click and icon
 * clicks raise NeedShowContextMenu, and double-click raises NeedDoDefaultAction; subscribers
 * receive the panel and, for menus, a client and a screen location. A private allowHoverMenu flag,
 * set by Attach and EnableHoverFunctionality, gates the mouse and resize handlers.
 * GroupBoxPageTreeEnabler copies the current skin's dialog colors into a tree's appearance sets
 * and switches its border.
 */
using System; 
using System.Windows.Forms; 
using DevExpress.Utils; 
using NorvoFen.ExtendedControls.Core.Specialized.General; 
using NorvoFen.ExtendedControls.Core.SkinningConfiguration; 
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using System.Drawing; 
namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree 
{ 
    public class MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs : EventArgs
    {
        public MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs(HeaderBoxPanel panel)
        {
            Panel = panel;
        }

        public HeaderBoxPanel Panel { get; }
    }

    /// <summary>
    /// Both locations describe the same point, one relative to the panel and one converted with
    /// PointToScreen, so subscribers can use either coordinate space.
    /// </summary>
    public class MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs : EventArgs
    {
        public MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs( 
            HeaderBoxPanel panel, 
            Point contextMenuClientLocation, 
            Point contextMenuScreenLocation)
        { 
            Panel = panel; 
            ContextMenuClientLocation = contextMenuClientLocation; 
            ContextMenuScreenLocation = contextMenuScreenLocation; 
        } 

        public HeaderBoxPanel Panel { get; } 

        public Point ContextMenuClientLocation { get; } 

        public Point ContextMenuScreenLocation { get; } 
    } 

    public class GroupBoxPageTreeEnabler 
    { 
        /// <summary> 
        /// Sets the search tree colors. 
        /// </summary> 
        /// <param name="treeView">The passed tree</param> 
        public static void SetTreeColors(DevExpress.XtraTreeList.TreeList treeView) 
        { 
            // Every color is read from whichever skin is current at call time, so a tree styled
            // before a skin change keeps the old colors until this runs again.
            var appearance = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos; 

            var textColor = appearance.DialogElementTextColor; 
            var backColor = appearance.TextBoxAppearanceInfos.TextEditBackgroundColor; 
            var selectedItemTextColor = appearance.SelectedItemTextColor; 
            var selectedItemBackColor = appearance.SelectedItemBackgroundColor; 

            treeView.ForeColor = textColor;
            treeView.BackColor = backColor; 

            // HideSelectionRow gets the normal colors, so when the tree loses focus its focused
            // row looks like any other row; only focused and selected rows use the selection
            // colors.
            treeView.Appearance.HideSelectionRow.ForeColor = textColor; 
            treeView.Appearance.HideSelectionRow.BackColor = backColor;
            // Each Use flag is set so that these appearance colors take effect over the control's
            // own appearance.
            treeView.Appearance.HideSelectionRow.Options.UseForeColor = true; 
            treeView.Appearance.HideSelectionRow.Options.UseBackColor = true;

            treeView.Appearance.Empty.ForeColor = textColor;
            treeView.Appearance.Empty.BackColor = backColor;
            treeView.Appearance.Empty.Options.UseForeColor = true;
            treeView.Appearance.Empty.Options.UseBackColor = true;

            treeView.Appearance.Row.ForeColor = textColor;
            treeView.Appearance.Row.BackColor = backColor;
            treeView.Appearance.Row.Options.UseForeColor = true;
            treeView.Appearance.Row.Options.UseBackColor = true;

            treeView.Appearance.FocusedCell.ForeColor = selectedItemTextColor;
            treeView.Appearance.FocusedCell.BackColor = selectedItemBackColor;
            treeView.Appearance.FocusedCell.Options.UseForeColor = true;
            treeView.Appearance.FocusedCell.Options.UseBackColor = true;

            treeView.Appearance.FocusedRow.ForeColor = selectedItemTextColor;
            treeView.Appearance.FocusedRow.BackColor = selectedItemBackColor;
            treeView.Appearance.FocusedRow.Options.UseForeColor = true;
            treeView.Appearance.FocusedRow.Options.UseBackColor = true;

            treeView.Appearance.SelectedRow.ForeColor = selectedItemTextColor;
            treeView.Appearance.SelectedRow.BackColor = selectedItemBackColor;
            treeView.Appearance.SelectedRow.Options.UseForeColor = true;
            treeView.Appearance.SelectedRow.Options.UseBackColor = true;

            treeView.TreeLevelWidth = 17;
            treeView.RowHeight = 28;
            treeView.OptionsView.AllowGlyphSkinning = true;

            treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        public static void EnableBorder(DevExpress.XtraTreeList.TreeList treeView)
        {
            treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
        }
    }

    /// <summary>
    /// Attach must run before any other member is used, because the handlers and positionInfoLabel
    /// read _panel without a null check.
    /// </summary>
    public sealed class MainHeaderBoxPanelEnabler 
    { 
        #region Instance Variables (4) 

        /// <summary>
        /// Created lazily on the first startShowIconTipForNode call and then reused; null means the
        /// icon has not been built yet.
        /// </summary>
        private System.Windows.Forms.PictureBox _infoLabel = null;
        private HeaderBoxPanel _panel;
        /// <summary>
        /// Both images are colorized from the same gear resource and swapped on the icon as the
        /// cursor enters or leaves it.
        /// </summary>
        private Image _imageHover;
        private Image _imageNormal;

        #endregion Instance Variables 

        #region Public Events (2) 

        public event EventHandler<MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs> NeedShowContextMenu;
        public event EventHandler<MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs> NeedDoDefaultAction;

        #endregion Public Events 

        #region Public Methods (2) 

        public void Attach(
            HeaderBoxPanel panel) 
        {
            // _panel is set before the handlers are attached and the icon is built, since both use
            // it; setting allowHoverMenu before startShowIconTipForNode makes the icon appear as
            // soon as Attach returns.
            _panel = panel;
            attachForHoverMenu();
            allowHoverMenu = true;
            startShowIconTipForNode();
        }

        private void OnNeedShowContextMenu(MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs args)
        {
            // With no subscribers the call does nothing.
            NeedShowContextMenu?.Invoke(this, args);
        }
        
        private void OnNeedDoDefaultAction(MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs args)
        {
            NeedDoDefaultAction?.Invoke(this, args);
        }

        private void attachForHoverMenu()
        {
            _panel.MouseMove += panel_MouseMove;
            
            _panel.MouseLeave += panel_MouseLeave;

            _panel.MouseClick += (sender, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                          
               // For a right-click the menu is anchored at the cursor position inside the panel.
               OnNeedShowContextMenu(new MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs(_panel, e.Location, _panel.PointToScreen(e.Location)));
            };

            _panel.DoubleClick += (sender, e) =>
            {
                OnNeedDoDefaultAction(new MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs(_panel));
            };

            _panel.SizeChanged += (sender, e) =>
            {
                // The icon is repositioned only while visible, because positionInfoLabel also sets
                // Visible to true and would otherwise re-show a hidden icon.
                if (!allowHoverMenu) return;

                if (_infoLabel != null && _infoLabel.Visible)
                {
                    positionInfoLabel();
                }
            };
        }
        
        /// <summary>
        /// Passing false hides an existing icon and makes the mouse and resize handlers return
        /// early; passing true re-shows and repositions it. Before the icon exists only the flag
        /// changes.
        /// </summary>
        public void EnableHoverFunctionality(bool enabled)
        {
            allowHoverMenu = enabled;

            if (_infoLabel != null)
            {
                _infoLabel.Visible = enabled;

                if (enabled)
                {
                    positionInfoLabel();
                }
            }
        }
        #endregion Public Methods 

        #region Private Properties (1) 

        private bool allowHoverMenu { get; set; }

        #endregion Private Properties 

        #region Event Handler (2) 

        private void panel_MouseMove(object sender, MouseEventArgs e) 
        {
            if (!allowHoverMenu) return;

            // Moving over the panel re-shows an icon that EnableHoverFunctionality(true) has not
            // yet restored, or builds it if Attach's creation was skipped.
            if (_infoLabel == null || _infoLabel.Visible == false)
            {
                startShowIconTipForNode();
            }
        }

        private void panel_MouseLeave(object sender, EventArgs e) 
        { 
            if (!allowHoverMenu) return;
            
            // MouseLeave also fires when the cursor moves onto the child icon, so the real cursor
            // position is checked and the tip is hidden only when the cursor is outside the
            // panel's client area.
            Point mousePosition = Control.MousePosition;
            var clientPos = _panel.PointToClient(mousePosition);

            if (!_panel.ClientRectangle.Contains(clientPos))
            {
                hideIconTipForNode();
                _panel.Refresh();
            }
        }
        #endregion Event Handler 

        #region Private Methods (4) 

        private void hideIconTipForNode()
        {
            if (_infoLabel != null)
            {
                if (_infoLabel.Visible)
                {
                }
            }
        }

        private void startShowIconTipForNode()
        {
            if (_infoLabel == null)
            {
                // The icon is colorized with the gear colors against the tab background color.
                ProducerSingleSkinInfoBase currentSkin = ProducerSkinManager.Instance.CurrentSkin;
                _imageNormal = ImageColorizingHelper.ColorizeImage(currentSkin.ExternalResources.MainFormResourcesHolder.HeadlineGearDown, currentSkin.MainFormTabsAppearanceInfos.HeadlinePanelGearColorNormal, currentSkin.MainFormTabsAppearanceInfos.BackgroundColor);
                _imageHover = ImageColorizingHelper.ColorizeImage(currentSkin.ExternalResources.MainFormResourcesHolder.HeadlineGearDown, currentSkin.MainFormTabsAppearanceInfos.HeadlinePanelGearColorHover, currentSkin.MainFormTabsAppearanceInfos.BackgroundColor);
                _infoLabel = new System.Windows.Forms.PictureBox 
                { 
                    Image = _imageNormal, 
                    Width = _imageNormal.Width, 
                    Height = _imageNormal.Height, 
                    BackColor = Color.Transparent, 
                    Cursor = Cursors.Hand, 
                    Padding = new Padding(0),
                    Margin = new Padding(0) 
                };
                // Adding the icon to the panel's Controls makes its coordinates panel-relative,
                // which positionInfoLabel relies on.
                _panel.Controls.Add(_infoLabel); 
                Action<object> showMenu = (o) =>
               {
                   Rectangle nodeBounds = getNodeBounds(_panel);
                   // For a 200×24 panel and a 16-pixel icon, the bounds are X -2 and width 200, so
                   // Right is 198; the menu goes at (198 - 16 - 8, 28) = (174, 28), just below the
                   // bounds and left of the icon.
                   Point menuClientLocation = new Point(nodeBounds.Right - _infoLabel.Width - _infoLabel.Width/2, nodeBounds.Bottom);
                   OnNeedShowContextMenu(new MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs(_panel, menuClientLocation, _panel.PointToScreen(menuClientLocation)));
               };
                _infoLabel.Click += (sender, e) =>
                    {
                        showMenu(null);
                        
                    };

                _infoLabel.MouseMove += (sender, e) => _infoLabel.Image = _imageHover;
                // Leaving the icon restores the normal image and runs the panel's leave check,
                // which ignores its arguments, so nulls are passed.
                _infoLabel.MouseLeave += (sender, e) =>
                {
                    _infoLabel.Image = _imageNormal;
                    panel_MouseLeave(null, null);
                };

                // The icon is raised above the panel's other children so it is not covered, and
                // its size is then passed to the panel.
                _infoLabel.BringToFront();
                _panel.NotifyShowHoverIconVisible(_infoLabel.Size);
            }
            
             positionInfoLabel();
        }

        private void positionInfoLabel()
        {
            Rectangle nodeBounds = getNodeBounds(_panel);
            // Centers the icon vertically in the bounds: with bounds height 28 and icon height 16,
            // Top is 0 + (28 - 16) / 2 = 6.
            _infoLabel.Top = nodeBounds.Top + (nodeBounds.Height - _infoLabel.Height ) / 2;
            _infoLabel.Visible = true;
            // The right margin reuses Top: with panel width 200, icon width 16 and Top 6, Left is
            // 200 - 16 - 6 + 2 = 180.
            _infoLabel.Left = _panel.Width - _infoLabel.Width - _infoLabel.Top + 2;            
        }

        private static Rectangle getNodeBounds(HeaderBoxPanel panel)
        {
            // The client rectangle is shifted 2 pixels left and, since subtracting -4 adds 4,
            // grows 4 pixels taller: a 200×24 client area gives X -2, Y 0, width 200, height 28.
            Rectangle result = panel.ClientRectangle;
            result.X += -2;
            result.Height -= -4;
            return result;
        }
        #endregion Private Methods 
    } 
}
