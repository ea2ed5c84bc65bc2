/*
 * Fills a DevExpress submenu with one button per configured user tool and passes a tool's command
 * line to a caller-supplied handler when its button is clicked. The constructor resets the menu
 * and subscribes to the web project's Loaded event. Each load re-runs Initialize through
 * FormHelper.SyncInvoke with the owning control. Initialize first strips buttons added earlier, so
 * repeated loads never duplicate entries. The buttons are then inserted where the placeholder item
 * sits, and the placeholder is hidden. With no tools, the placeholder is hidden, and so is the
 * whole submenu if nothing else in it stays visible.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using Control = System.Windows.Forms.Control;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Main.MainWindow
{
	public class MainFormUserToolClickedEventArgs
	{
		public MainFormUserToolClickedEventArgs(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }
	}

	internal sealed class MainFormUserToolsController
	{
		/// <summary>
		/// Items whose Tag equals this exact string are treated as generated entries and removed by
		/// reset, just like items tagged with MenuItemTag.
		/// </summary>
		private const string MagicNumber = "1B4A3104-2F3D-4783-81A9-79D1F176CE9A";

		private readonly Control _owningControl;
		private readonly BarSubItem _owningItem;
		private readonly BarButtonItem _userToolsMenuItem;
		private readonly MainFormUserToolClickedEventHandler _clickedHandler;

		private class MenuItemTag
		{
			public string Path { get; set; }
		}

		public MainFormUserToolsController(Control owningControl, BarSubItem owningItem, BarButtonItem userToolsMenuItem, MainFormUserToolClickedEventHandler clickedHandler)
		{
			_owningControl = owningControl;
			_owningItem = owningItem;
			_userToolsMenuItem = userToolsMenuItem;
			_clickedHandler = clickedHandler;

			reset();

			MainHost.Current.WebProject.Events.Loaded += webProject_Loaded;
		}

		private void reset()
		{
			_userToolsMenuItem.Visibility = BarItemVisibility.Always;
			_owningItem.Visibility = BarItemVisibility.Always;

			// Matches are collected first and removed in a second loop, because removing from
			// ItemLinks inside the foreach would change the collection being enumerated.
			List<BarItemLink> toBeRemoved = new List<BarItemLink>();

			foreach (BarItemLink itemLink in _owningItem.ItemLinks)
			{
				if (itemLink.Item.Tag is MenuItemTag ||
					(itemLink.Item.Tag is string && (string)itemLink.Item.Tag == MagicNumber))
				{
					toBeRemoved.Add(itemLink);
				}
			}

			foreach (BarItemLink itemLink in toBeRemoved)
			{
				_owningItem.ItemLinks.Remove(itemLink);
			}
		}

		private void hide()
		{
			reset();

			_userToolsMenuItem.Visibility = BarItemVisibility.Never;

			bool hasVisibleSubItems = false;

			// Only links that survived reset count here; the placeholder was just set to Never, so
			// it cannot keep the submenu visible.
			foreach (BarItemLink itemLink in _owningItem.ItemLinks)
			{
				if (itemLink.Item.Visibility == BarItemVisibility.Always)
				{
					hasVisibleSubItems = true;
					break;
				}
			}

			if (! hasVisibleSubItems)
			{
				_owningItem.Visibility = BarItemVisibility.Never;
			}
		}

		public void Initialize()
		{
			reset();

			RuntimeBase.UserTool[] userTools = MainHost.Current.RuntimeBaseConfiguration.UserTools;

			if (null == userTools || 0 == userTools.Length)
			{
				hide();
				return;
			}

			// Ends at the placeholder's position, or at the link count if it is absent, which
			// appends the tools. With the placeholder at position 2, tools go to 2, 3 and so on,
			// keeping their configured order.
			int insertIndex = 0;

			foreach (BarItemLink itemLink in _owningItem.ItemLinks)
			{
				if (itemLink.Item == _userToolsMenuItem)
				{
					break;
				}

				++insertIndex;
			}

			_userToolsMenuItem.Visibility = BarItemVisibility.Never;

			foreach (UserTool userTool in userTools)
			{
				BarButtonItem buttonItem = new BarButtonItem
				                           	{
				                           		Caption = userTool.Title,
				                           		Tag = new MenuItemTag {Path = userTool.CommandLine},
				                           		Glyph = Resources.Img_Tool
				                           	};

				buttonItem.ItemClick += OnClick;
				_owningItem.ItemLinks.Insert(insertIndex, buttonItem);
				++insertIndex;
			}
		}

		private void webProject_Loaded(object sender, EventArgs e)
		{
			FormHelper.SyncInvoke(_owningControl, new MethodInvoker(Initialize));
		}

		private void OnClick(object sender, ItemClickEventArgs e)
		{
			// OnClick is attached only to buttons built in Initialize, and each of them carries a
			// MenuItemTag.
			string path = ((MenuItemTag)e.Item.Tag).Path;

			if (_clickedHandler != null)
			{
				_clickedHandler(sender, new MainFormUserToolClickedEventArgs(path));
			}
		}
	}
}
