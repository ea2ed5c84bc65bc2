/*
 * Adds a hover icon and mouse handling to a HeaderBoxPanel and reports context-menu and
 * default-action requests through events. Attach stores the panel, subscribes to its mouse,
 * double-click and resize events, then creates the icon as a child PictureBox and places it at the
 * right edge. A right-click on the panel or a click on the icon raises NeedShowContextMenu with
 * client and screen points, and a double-click raises NeedDoDefaultAction. The shared _enabled
 * flag, changed by EnableHoverFunctionality, gates the hover, leave and resize handling.
 * GroupBoxPageTreeEnabler separately styles TreeList appearance and borders.
 */
using System;
using System.Linq;
using SolsaRel.Specialized.General;
using SolsaRel.Skinning;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace SolsaRel.Specialized.MainForm.CustomTree
{
	public class MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs : EventArgs
	{
		readonly HeaderBoxPanel _panel;

		public MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs(HeaderBoxPanel panel)
		{
			_panel = panel;
		}

		public HeaderBoxPanel Panel
		{
			get { return _panel; }
		}
	}

	public class MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs : EventArgs
	{
		readonly Point _contextMenuClientLocation;
		readonly Point _contextMenuScreenLocation;
		readonly HeaderBoxPanel _panel;

		public MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs(
			HeaderBoxPanel panel,
			Point contextMenuClientLocation,
			Point contextMenuScreenLocation)
		{
			_panel = panel;
			_contextMenuClientLocation = contextMenuClientLocation;
			_contextMenuScreenLocation = contextMenuScreenLocation;
		}

		public HeaderBoxPanel Panel
		{
			get { return _panel; }
		}

		public Point ContextMenuClientLocation
		{
			get { return _contextMenuClientLocation; }
		}

		public Point ContextMenuScreenLocation
		{
			get { return _contextMenuScreenLocation; }
		}
	}

	public class GroupBoxPageTreeEnabler
	{
		/// <summary>
		/// Gives empty area, normal rows and selected rows one skin background colour, so selection
		/// gets no distinct back colour, and removes the border.
		/// </summary>
		public static void SetTreeColors(TreeList treeView)
		{
			var color = SkinHelper.TextEditBackgroundColor;

			treeView.Appearance.Empty.BackColor = color;
			treeView.Appearance.Empty.Options.UseBackColor = true;
			treeView.Appearance.Row.BackColor = color;
			treeView.Appearance.Row.Options.UseBackColor = true;
			treeView.Appearance.SelectedRow.BackColor = color;
			treeView.Appearance.SelectedRow.Options.UseBackColor = true;

			treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		}

		/// <summary>
		/// Restores the default border after SetTreeColors set NoBorder.
		/// </summary>
		public static void EnableBorder(TreeList treeView)
		{
			treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
		}
	}

	public sealed class MainHeaderBoxPanelEnabler
	{
		/// <summary>
		/// Gates hover handling through allowHoverMenu; Attach sets it to true and
		/// EnableHoverFunctionality can change it later.
		/// </summary>
		bool _enabled;
		PictureBox _infoLabel;
		HeaderBoxPanel _panel;

		bool allowHoverMenu
		{
			get
			{
				return _enabled;
			}
		}

		/// <summary>
		/// Must be called before any other member, because every handler and positionInfoLabel read
		/// _panel.
		/// </summary>
		public void Attach(HeaderBoxPanel panel)
		{
			_panel = panel;
			attachForHoverMenu();
			_enabled = true;
			startShowIconTipForNode();
		}

		/// <summary>
		/// Only toggles an icon that already exists; with no icon it just records the flag.
		/// </summary>
		public void EnableHoverFunctionality(bool enabled)
		{
			_enabled = enabled;

			if (_infoLabel != null)
			{
				_infoLabel.Visible = enabled;

				if (enabled)
				{
					positionInfoLabel();
				}
			}
		}

		public event EventHandler<MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs> NeedShowContextMenu;
		public event EventHandler<MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs> NeedDoDefaultAction;

		void OnNeedShowContextMenu(MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs args)
		{
			// Copying the delegate to a local keeps a handler removed between the null check and
			// the call from causing a null invocation.
			var eh = this.NeedShowContextMenu;

			if (eh != null)
			{
				eh(this, args);
			}
		}

		void OnNeedDoDefaultAction(MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs args)
		{
			var eh = this.NeedDoDefaultAction;

			if (eh != null)
			{
				eh(this, args);
			}
		}

		void attachForHoverMenu()
		{
			_panel.MouseMove+=panel_MouseMove;
			_panel.MouseLeave+=panel_MouseLeave;

			_panel.MouseClick += delegate(
				object sender,
				MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Right)
				{
					OnNeedShowContextMenu(
						new MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs(
							_panel,
							e.Location,
							_panel.PointToScreen(e.Location)));
				}
			};

			_panel.DoubleClick += delegate
			{
				OnNeedDoDefaultAction(new MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs(_panel));
			};

			// Keeps the icon at the right edge after a resize, but only while hover is enabled and
			// the icon is showing.
			_panel.SizeChanged += delegate
			{
				if (allowHoverMenu)
				{
					if (_infoLabel != null &&
						_infoLabel.Visible)
					{
						positionInfoLabel();
					}
				}
			};
		}

		void panel_MouseMove(
			object sender,
			MouseEventArgs e)
		{
			if (allowHoverMenu)
			{
				// Moving the mouse creates the icon when it is missing, or repositions and shows
				// it when hidden.
				if (_infoLabel == null ||
					!_infoLabel.Visible)
				{
					startShowIconTipForNode();
				}
			}
		}

		void panel_MouseLeave(object sender, EventArgs e)
		{
			if (allowHoverMenu)
			{
				// WinForms raises MouseLeave on the panel when the pointer moves onto a child such
				// as the icon, so the real pointer position is checked first.
				var pos = Control.MousePosition;
				var posPanel = _panel.PointToClient(pos);

				if (_panel.ClientRectangle.Contains(posPanel))
				{
					// We are still in the node
					return;
				}

				hideIconTipForNode();
				_panel.Refresh();
			}
		}

		void hideIconTipForNode()
		{
			if (_infoLabel != null)
			{
				var needRefresh = _infoLabel.Visible;
			}
		}

		void startShowIconTipForNode()
		{
			if (_infoLabel == null)
			{
				_infoLabel = new PictureBox
				{
					Image = SkinningResourcesHolder.X51,
					Width = SkinningResourcesHolder.X51.Width,
					Height = SkinningResourcesHolder.X51.Height,
					BackColor = Color.Transparent,
					Cursor = Cursors.Hand,
					Padding = new Padding(0),
					Margin = new Padding(0),
				};

				_panel.Controls.Add(_infoLabel);

				// With a 100x20 panel and a 16x16 icon, bounds are (-2,0,100,24), so the menu
				// opens at (98-16-8, 24) = (74, 24) in client coordinates.
				Action<object> showNodeContextMenu = delegate
				{
					var nodeBounds = getNodeBounds(_panel);

					var contextMenuCilentLocation = new Point(
						nodeBounds.Right - _infoLabel.Width - (_infoLabel.Width / 2),
						nodeBounds.Bottom);

					OnNeedShowContextMenu(
						new MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs(
							_panel,
							contextMenuCilentLocation,
							_panel.PointToScreen(
								contextMenuCilentLocation)));
				};

				_infoLabel.Click += delegate
				{
					showNodeContextMenu(null);
				};

				// Swaps in X52 while the pointer is over the icon; MouseLeave puts X51 back.
				_infoLabel.MouseMove += delegate
				{
					_infoLabel.Image = SkinningResourcesHolder.X52;
				};

				_infoLabel.MouseLeave += delegate
				{
					_infoLabel.Image = SkinningResourcesHolder.X51;
					// Leaving the icon may also mean leaving the panel, so the panel's leave check
					// runs again; it ignores its arguments.
					panel_MouseLeave(null, null);
				};

				_infoLabel.BringToFront();
				// Runs once, when the icon is created, passing its size to the panel.
				_panel.NotifyShowHoverIconVisible(_infoLabel.Size);
			}

			positionInfoLabel();
		}
		
		/// <summary>
		/// Needs _panel and _infoLabel set. Example: a 100x20 panel gives bounds height 24, so with
		/// a 16-pixel icon Top = (24-16)/2 = 4 and Left = 100-16-4+2 = 82.
		/// </summary>
		void positionInfoLabel()
		{
			var nodeBounds = getNodeBounds(_panel);
			_infoLabel.Top = nodeBounds.Top + ((nodeBounds.Height - _infoLabel.Height) / 2);
			_infoLabel.Visible = true;
			_infoLabel.Left = _panel.Width - _infoLabel.Width - _infoLabel.Top + 2;
		}

		/// <summary>
		/// Widens a copy of the client rectangle: X moves 2 pixels left and Height grows by 4,
		/// while Width is unchanged.
		/// </summary>
		static Rectangle getNodeBounds(HeaderBoxPanel panel)
		{
			var nodeBounds = panel.ClientRectangle;
			nodeBounds.X += -2;
			nodeBounds.Height -= -4;

			return nodeBounds;
		}
	}
}
