/*
 * Hosts a DotNetBar tab control with a fixed preview tab (an info strip above a browser control),
 * a fixed teaser tab, and area tabs created on demand. Each area tab holds an
 * AreaPageItemListUserControl as its panel's first child, and the tab's Tag holds its
 * WebPageAreaInfo. SetPageTreeSelectionInfo stores the tree selection and saves the current tab
 * index under a key built from the visible tab count. It then rebuilds the area tabs for a page or
 * removes them otherwise, restores the saved index for the new count, and passes the selection to
 * the preview and teaser controls. calculateSelectionInfo caches a MainTabSelectionInformation
 * worked out from which tabs are visible, and it runs again on every tab change. As a command
 * routing target, the control handles SwitchToIntegratedPreview itself and suggests the selected
 * tab's first child for all other commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Main.PageSection;
using Zeta.EnterpriseLibrary.Windows.Controls;
using BigMansStuff.LocusEffects;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.Main.Code.UpdateStatus;
using NorvoFen.Main.Code.CommandRouting;

namespace NorvoFen.Main.UI.Main.AreaSection
{
	/// <summary>
	/// Registered with UICommandRoutingEngine in the constructor outside design mode;
	/// tabControl_ControlRemoved unregisters routing targets found inside removed panels.
	/// </summary>
	public class MainTabUserControl : UserControlBase, NorvoFen.Main.Code.CommandRouting.IUICommandRoutingTarget
	{
		private IContainer components;
		private ImageList imageList1;
		private DevComponents.DotNetBar.TabControl tabControl;
		private DevComponents.DotNetBar.TabControlPanel webBrowserTabControlPanel;
		private DevComponents.DotNetBar.TabItem webBrowserTabItem;
		private DevComponents.DotNetBar.TabControlPanel teaserTabControlPanel;
		private DevComponents.DotNetBar.TabItem teaserTabItem;
		private AreaWebBrowserUserControl webBrowser;
		private AreaTeaserListUserControl teaserListControl;
		/// <summary>
		/// Designer height of the info strip's table row, kept so the row can be restored after
		/// webBrowserTopInformationPanelVisible has set it to 0.
		/// </summary>
		private readonly float _initialWebBrowserTableLayoutPanelInfoPanelHeight;
		private TableLayoutPanel webBrowserTableLayoutPanel;
		private SimpleInformationUserControl webBrowserTopInformationPanel;
		/// <summary>
		/// Null until SetPageTreeSelectionInfo runs; while null, calculateSelectionInfo sets the
		/// cache to null.
		/// </summary>
		private PageTreeSelectionInformation _pageTreeSelectionInfo;
		/// <summary>
		/// Filled by calculateSelectionInfo; the SelectionInfo getter recomputes it only while it
		/// is null.
		/// </summary>
		private MainTabSelectionInformation _cacheFor_SelectionInfo;
		/// <summary>
		/// True only inside SetPageTreeSelectionInfo, so tab changes raised while tabs are added,
		/// removed or restored do not overwrite the saved index.
		/// </summary>
		private bool _ignoreSaveSelectedTabIndex;
		private Form _form;

		#region Disposing code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainTabUserControl));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabControl = new DevComponents.DotNetBar.TabControl();
			this.webBrowserTabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.webBrowserTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.webBrowserTopInformationPanel = new NorvoFen.RuntimeGui.UI.SimpleInformationUserControl();
			this.webBrowser = new NorvoFen.Main.UI.Main.AreaSection.AreaWebBrowserUserControl();
			this.webBrowserTabItem = new DevComponents.DotNetBar.TabItem(this.components);
			this.teaserTabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.teaserListControl = new NorvoFen.Main.UI.Main.AreaSection.AreaTeaserListUserControl();
			this.teaserTabItem = new DevComponents.DotNetBar.TabItem(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.webBrowserTabControlPanel.SuspendLayout();
			this.webBrowserTableLayoutPanel.SuspendLayout();
			this.teaserTabControlPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// imageList1
			//
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "cube");
			this.imageList1.Images.SetKeyName(1, "preview");
			this.imageList1.Images.SetKeyName(2, "web_browser");
			this.imageList1.Images.SetKeyName(3, "area");
			this.imageList1.Images.SetKeyName(4, "teaser");
			//
			// tabControl
			//
			this.tabControl.AccessibleDescription = null;
			this.tabControl.AccessibleName = null;
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.tabControl.BackgroundImage = null;
			this.tabControl.CanReorderTabs = false;
			this.tabControl.ColorScheme.TabBackground = System.Drawing.SystemColors.ControlDark;
			this.tabControl.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.ControlLight;
			this.tabControl.ColorScheme.TabItemText = System.Drawing.SystemColors.ControlLightLight;
			this.tabControl.Controls.Add(this.webBrowserTabControlPanel);
			this.tabControl.Controls.Add(this.teaserTabControlPanel);
			this.tabControl.Font = null;
			this.tabControl.ImageList = this.imageList1;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl.SelectedTabIndex = 1;
			this.tabControl.ShowFocusRectangle = false;
			this.tabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Flat;
			this.tabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl.Tabs.Add(this.webBrowserTabItem);
			this.tabControl.Tabs.Add(this.teaserTabItem);
			this.tabControl.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabControl_ControlRemoved);
			this.tabControl.Enter += new System.EventHandler(this.tabControl_Enter);
			this.tabControl.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl_SelectedTabChanged);
			//
			// webBrowserTabControlPanel
			//
			this.webBrowserTabControlPanel.AccessibleDescription = null;
			this.webBrowserTabControlPanel.AccessibleName = null;
			resources.ApplyResources(this.webBrowserTabControlPanel, "webBrowserTabControlPanel");
			this.webBrowserTabControlPanel.Controls.Add(this.webBrowserTableLayoutPanel);
			this.webBrowserTabControlPanel.Font = null;
			this.webBrowserTabControlPanel.Name = "webBrowserTabControlPanel";
			this.webBrowserTabControlPanel.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.webBrowserTabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.webBrowserTabControlPanel.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
			this.webBrowserTabControlPanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.webBrowserTabControlPanel.Style.GradientAngle = 90;
			this.webBrowserTabControlPanel.TabItem = this.webBrowserTabItem;
			//
			// webBrowserTableLayoutPanel
			//
			this.webBrowserTableLayoutPanel.AccessibleDescription = null;
			this.webBrowserTableLayoutPanel.AccessibleName = null;
			resources.ApplyResources(this.webBrowserTableLayoutPanel, "webBrowserTableLayoutPanel");
			this.webBrowserTableLayoutPanel.BackgroundImage = null;
			this.webBrowserTableLayoutPanel.Controls.Add(this.webBrowserTopInformationPanel, 0, 0);
			this.webBrowserTableLayoutPanel.Controls.Add(this.webBrowser, 0, 1);
			this.webBrowserTableLayoutPanel.Font = null;
			this.webBrowserTableLayoutPanel.Name = "webBrowserTableLayoutPanel";
			//
			// webBrowserTopInformationPanel
			//
			this.webBrowserTopInformationPanel.AccessibleDescription = null;
			this.webBrowserTopInformationPanel.AccessibleName = null;
			resources.ApplyResources(this.webBrowserTopInformationPanel, "webBrowserTopInformationPanel");
			this.webBrowserTopInformationPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.webBrowserTopInformationPanel.BackgroundImage = null;
			this.webBrowserTopInformationPanel.Cursor = System.Windows.Forms.Cursors.Default;
			this.webBrowserTopInformationPanel.Font = null;
			this.webBrowserTopInformationPanel.MinimumSize = new System.Drawing.Size(167, 24);
			this.webBrowserTopInformationPanel.Name = "webBrowserTopInformationPanel";
			this.webBrowserTopInformationPanel.UseMouseHoverEffect = true;
			this.webBrowserTopInformationPanel.HoverClick += new System.Windows.Forms.MouseEventHandler(this.webBrowserTopInformationPanel_HoverClick);
			//
			// webBrowser
			//
			this.webBrowser.AccessibleDescription = null;
			this.webBrowser.AccessibleName = null;
			resources.ApplyResources(this.webBrowser, "webBrowser");
			this.webBrowser.BackgroundImage = null;
			this.webBrowser.Font = null;
			this.webBrowser.Name = "webBrowser";
			//
			// webBrowserTabItem
			//
			this.webBrowserTabItem.AttachedControl = this.webBrowserTabControlPanel;
			this.webBrowserTabItem.Image = ((System.Drawing.Image)(resources.GetObject("webBrowserTabItem.Image")));
			this.webBrowserTabItem.Name = "webBrowserTabItem";
			resources.ApplyResources(this.webBrowserTabItem, "webBrowserTabItem");
			//
			// teaserTabControlPanel
			//
			this.teaserTabControlPanel.AccessibleDescription = null;
			this.teaserTabControlPanel.AccessibleName = null;
			resources.ApplyResources(this.teaserTabControlPanel, "teaserTabControlPanel");
			this.teaserTabControlPanel.Controls.Add(this.teaserListControl);
			this.teaserTabControlPanel.Font = null;
			this.teaserTabControlPanel.Name = "teaserTabControlPanel";
			this.teaserTabControlPanel.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.teaserTabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.teaserTabControlPanel.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
			this.teaserTabControlPanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
			this.teaserTabControlPanel.Style.GradientAngle = 90;
			this.teaserTabControlPanel.TabItem = this.teaserTabItem;
			//
			// teaserListControl
			//
			this.teaserListControl.AccessibleDescription = null;
			this.teaserListControl.AccessibleName = null;
			resources.ApplyResources(this.teaserListControl, "teaserListControl");
			this.teaserListControl.BackgroundImage = null;
			this.teaserListControl.Font = null;
			this.teaserListControl.Name = "teaserListControl";
			//
			// teaserTabItem
			//
			this.teaserTabItem.AttachedControl = this.teaserTabControlPanel;
			this.teaserTabItem.Image = ((System.Drawing.Image)(resources.GetObject("teaserTabItem.Image")));
			this.teaserTabItem.Name = "teaserTabItem";
			resources.ApplyResources(this.teaserTabItem, "teaserTabItem");
			//
			// MainTabUserControl
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.BackgroundImage = null;
			this.Controls.Add(this.tabControl);
			this.Font = null;
			this.Name = "MainTabUserControl";
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.webBrowserTabControlPanel.ResumeLayout(false);
			this.webBrowserTableLayoutPanel.ResumeLayout(false);
			this.teaserTabControlPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Construction

		/// <summary>
		/// The preview tab's text starts empty; SetPageTreeSelectionInfo sets it for each selection
		/// mode.
		/// </summary>
		public MainTabUserControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			if (!DesignMode)
			{
				this.webBrowserTabItem.Text = string.Empty;
				// Row 0 holds the info strip, which InitializeComponent adds at cell (0,0).
				_initialWebBrowserTableLayoutPanelInfoPanelHeight = this.webBrowserTableLayoutPanel.RowStyles[0].Height;
				UICommandRoutingEngine.Current.AddTarget(this);
			}
		}

		#endregion

		#region Public properties
		/// <summary>
		/// Needs SetPageTreeSelectionInfo to have run first, because it reads the stored
		/// selection's Level.
		/// </summary>
		public bool IsPreviewVisible
		{
			get
			{
				return (_pageTreeSelectionInfo.Level > 1) && WebBrowser.Visible;
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Uses the same threshold, level above 1, as IsPreviewVisible and the
		/// SwitchToIntegratedPreview enable check.
		/// </summary>
		public void CheckDoUpdatePreview()
		{
			if (_pageTreeSelectionInfo.Level > 1)
			{
				this.WebBrowser.CheckDoUpdatePreview();
			}
		}
		/// <summary>
		/// Looks only at tabs tagged with WebPageAreaInfo, whose panel's first child is the area
		/// list. Names are compared case-insensitively, and the result is null when no tab matches.
		/// </summary>
		public AreaPageItemListUserControl GetAreaListByName(string areaName)
		{
			AreaPageItemListUserControl result = null;
			foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
			{
				if (tabItem.Tag is WebPageAreaInfo)
				{
					DevComponents.DotNetBar.TabControlPanel panel = tabItem.AttachedControl as DevComponents.DotNetBar.TabControlPanel;
					AreaPageItemListUserControl item = panel.Controls[0] as AreaPageItemListUserControl;

					if (string.Compare(item.AreaInfo.Name, areaName, true) == 0)
					{
						result = item;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Each area list refills from the area and page it already holds; no new arguments are
		/// passed, unlike refillAreaTab.
		/// </summary>
		public void UpdatePageItemViews()
		{
			foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
			{
				if (tabItem.Tag is WebPageAreaInfo)
				{
					DevComponents.DotNetBar.TabControlPanel panel = tabItem.AttachedControl as DevComponents.DotNetBar.TabControlPanel;
					AreaPageItemListUserControl item = panel.Controls[0] as AreaPageItemListUserControl;
					item.Refill();
				}
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Clears the preview, the teaser list and every area list, but keeps the tabs themselves.
		/// </summary>
		public void Clear()
		{
			if (this.WebBrowser != null)
			{
				this.WebBrowser.Clear();
			}
			if (this.TeaserList != null)
			{
				this.TeaserList.Clear();
			}
			foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
			{
				if (tabItem.Tag is WebPageAreaInfo)
				{
					DevComponents.DotNetBar.TabControlPanel panel = tabItem.AttachedControl as DevComponents.DotNetBar.TabControlPanel;
					AreaPageItemListUserControl item = panel.Controls[0] as AreaPageItemListUserControl;
					item.Clear();
				}
			}
		}

		public void ClearGuiCache()
		{
		}
		/// <summary>
		/// Changes the strip's visibility together with its row height. Showing it restores the
		/// captured height; hiding it sets 0 so the browser row takes the space. Setting the
		/// current value again does nothing.
		/// </summary>
		private bool webBrowserTopInformationPanelVisible
		{
			get { return this.webBrowserTopInformationPanel.Visible; }
			set
			{
				if (value != webBrowserTopInformationPanelVisible)
				{
					startUpdate();
					this.webBrowserTopInformationPanel.Parent.SuspendLayout();
					try
					{
						if (value)
						{
							this.webBrowserTableLayoutPanel.RowStyles[0].Height = _initialWebBrowserTableLayoutPanelInfoPanelHeight;
						}
						else
						{
							this.webBrowserTableLayoutPanel.RowStyles[0].Height = 0.0f;
						}
						this.webBrowserTopInformationPanel.Visible = value;
					}
					finally
					{
						// ResumeLayout(true) lays the table out at once, so the new row height
						// takes effect in the same call.
						this.webBrowserTopInformationPanel.Parent.ResumeLayout(true);
						endUpdate();
					}
				}
			}
		}
		/// <summary>
		/// Same search as SelectPageItemByID, without the highlight.
		/// </summary>
		public void SetSelectedPageItemID(int pageItemID)
		{
			this.SelectPageItemByID(pageItemID, false);
		}

		/// <summary>
		/// Stops at the first list item whose WebPageItem ID matches, after switching to that
		/// item's tab. If nothing matches, the current tab stays. Every list item's Tag must be a
		/// WebPageItem, because its ID is read without a null check.
		/// </summary>
		public void SelectPageItemByID(int pageItemID, bool showLocusEffect)
		{
			calculateSelectionInfo();

			// Make sure that we can find stuff
			foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
			{
				if (tabItem.Tag is WebPageAreaInfo)
				{
					DevComponents.DotNetBar.TabControlPanel panel = tabItem.AttachedControl as DevComponents.DotNetBar.TabControlPanel;
					AreaPageItemListUserControl item = panel.Controls[0] as AreaPageItemListUserControl;

					foreach (ListViewItem listViewItem in item.ListViewControl.Items)
					{
						WebPageItem webPageItem = listViewItem.Tag as WebPageItem;

						if (webPageItem.ID == pageItemID)
						{
							// Changing the tab raises tabControl_SelectedTabChanged, which
							// recomputes the selection info, saves the index and focuses the list.
							this.tabControl.SelectedTab = tabItem;
							ExtendedListViewControl.SafeSelectSingleItem(listViewItem);
							if (showLocusEffect)
							{
								doShowLocusEffect(listViewItem);
							}
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// The order matters: save the index for the old tab set, rebuild the tabs, then restore
		/// the index for the new tab set. This lets each tab layout remember its own tab.
		/// </summary>
		public void SetPageTreeSelectionInfo(PageTreeSelectionInformation value)
		{
			_pageTreeSelectionInfo = value;

			// Saves under the key for the tab set that is still showing. For example, preview,
			// teaser and three area tabs give count 5, while preview and teaser alone give count
			// 2.
			saveSelectedTabIndex();
			calculateSelectionInfo();

			startUpdate();
			// Stops the handler from saving indexes while tabs are inserted, removed and
			// reselected below.
			_ignoreSaveSelectedTabIndex = true;
			try
			{
				switch (value.SelectionMode)
				{
					case TreeSelectionMode.None:
						break;
					case TreeSelectionMode.Page:
						WebPageAreaInfoCollection areaInfos = Host.Current.WebProject.PrimaryTemplateProject.GetAreaInfos(value.Page);

						checkEnsureAreaTabsVisible(value.Page, areaInfos);

						this.teaserListVisible = true;
						this.webBrowserVisible = true;
						this.webBrowserTabTitle = NorvoFen.Main.Properties.Resources.Str_MainTabUserControl_Preview;
						break;
					case TreeSelectionMode.ProjectFolder:
						removeAllAreaTabs();

						this.teaserListVisible = true;
						this.webBrowserVisible = true;
						this.webBrowserTabTitle = NorvoFen.Main.Properties.Resources.Str_MainTabUserControl_ProjectFolder;
						break;
					case TreeSelectionMode.Root:
						removeAllAreaTabs();

						// For the root, only the preview tab remains visible.
						this.teaserListVisible = false;
						this.webBrowserVisible = true;
						this.webBrowserTabTitle = NorvoFen.Main.Properties.Resources.Str_MainTabUserControl_WebProject;
						break;
				}

				// Reads the index saved for the visible count after the rebuild, defaulting to 0.
				// The key format must match saveSelectedTabIndex.
				this.tabControl.SelectedTabIndex = ConvertHelper.ToInt32(FormHelper.RestoreValue(string.Format("AreaTabControl~{0}~.SelectedTabIndex", this.visibleTabCount), 0));
				// A saved index can point past the current tabs; for example, a saved 4 with only
				// 3 tabs falls back to 0.
				if (this.tabControl.SelectedTabIndex >= this.tabControl.Tabs.Count)
				{
					this.tabControl.SelectedTabIndex = 0;
				}

				// At Root the teaser tab is hidden, so a restored index 1 selects the first
				// visible tab instead.
				if (!this.tabControl.Tabs[this.tabControl.SelectedTabIndex].Visible)
				{
					foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
					{
						if (tabItem.Visible)
						{
							this.tabControl.SelectedTab = tabItem;
							break;
						}
					}
				}
				// The preview and teaser controls receive the new selection only after the tabs
				// are rebuilt and selected.
				webBrowser.SelectionInfo = value;
				teaserListControl.SelectionInfo = value;
			}
			finally
			{
				_ignoreSaveSelectedTabIndex = false;
				endUpdate();
			}
		}

		/// <summary>
		/// Hides the base FindForm, so only calls made through this type use the cached form, for
		/// example doShowLocusEffect.
		/// </summary>
		public new Form FindForm()
		{
			if (_form == null)
			{
				// Cache this thing in, it's not going to change.
				_form = base.FindForm();
			}
			return _form;
		}


		#endregion

		#region Public properties

		/// <summary>
		/// Computed lazily; SetPageTreeSelectionInfo and tab changes keep it current.
		/// </summary>
		public MainTabSelectionInformation SelectionInfo
		{
			get
			{
				if (_cacheFor_SelectionInfo == null)
				{
					calculateSelectionInfo();
				}
				return _cacheFor_SelectionInfo;
			}
		}

		/// <summary>
		/// True when the selected tab's first panel child is an area list and is visible.
		/// calculateSelectionInfo checks it only after the preview and teaser tabs are both hidden.
		/// </summary>
		public bool AreaPageItemListVisible
		{
			get { return (this.tabControl.SelectedTab != null) && this.tabControl.SelectedTab.AttachedControl.Controls[0] is AreaPageItemListUserControl && this.tabControl.SelectedTab.AttachedControl.Controls[0].Visible; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public AreaPageItemListUserControl AreaPageItemList
		{
			get
			{
				if (DesignMode) return null;
				return this.tabControl.SelectedTab.AttachedControl.Controls[0] as AreaPageItemListUserControl;
			}
		}
		private string webBrowserTabTitle
		{
			set { webBrowserTabItem.Text = value; }
		}

		#endregion


		#region Non-public properties

		/// <summary>
		/// Toggles the preview tab item, not the browser control, with the tab item's parent layout
		/// suspended around the change.
		/// </summary>
		private bool webBrowserVisible
		{
			get { return this.webBrowserTabItem.Visible; }
			set
			{
				this.webBrowserTabItem.Parent.SuspendLayout();
				this.webBrowserTabItem.Visible = value;
				this.webBrowserTabItem.Parent.ResumeLayout(false);
			}
		}

		/// <summary>
		/// Walks panel, then table layout, then the table's second added child, which is the
		/// browser placed at cell (0,1). The result is null if that child is another type.
		/// </summary>
		private AreaWebBrowserUserControl WebBrowser
		{
			get { return this.webBrowserTabItem.AttachedControl.Controls[0].Controls[1] as AreaWebBrowserUserControl; }
		}

		private bool teaserListVisible
		{
			get { return this.teaserTabItem.Visible; }
			set { this.teaserTabItem.Visible = value; }
		}

		/// <summary>
		/// Gets the teaser list.
		/// </summary>
		public AreaTeaserListUserControl TeaserList
		{
			get { return this.teaserListControl; }
		}

		#region Count check methods

		/// <summary>
		/// Forms part of the key under which the selected tab index is saved and restored.
		/// </summary>
		private int visibleTabCount
		{
			get
			{
				int result = 0;

				foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
				{
					if (tabItem.Visible)
					{
						result++;
					}
				}

				return result;
			}
		}

		#endregion


		#endregion
		#region Non-public methods

		#region Attachment methods
		/// <summary>
		/// Collects the area tabs first and removes them afterwards, so the Tabs collection is not
		/// changed while it is being enumerated.
		/// </summary>
		private void removeAllAreaTabs()
		{
			List<DevComponents.DotNetBar.TabItem> selectedTabItems = new List<DevComponents.DotNetBar.TabItem>();

			foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
			{
				if (tabItem.Tag is WebPageAreaInfo)
				{
					selectedTabItems.Add(tabItem);
				}
			}

			if (selectedTabItems.Count > 0)
			{
				foreach (DevComponents.DotNetBar.TabItem tabItem in selectedTabItems)
				{
					this.tabControl.Tabs.Remove(tabItem);
				}
			}
		}
		#endregion

		#region Morphing methods

		/// <summary>
		/// The index is stored per visible-tab count, so each tab layout keeps its own choice.
		/// </summary>
		private void saveSelectedTabIndex()
		{
			if (!_ignoreSaveSelectedTabIndex)
			{
				// We'll simply use current tab index for a headstart on anything else
				FormHelper.SaveValue(string.Format("AreaTabControl~{0}~.SelectedTabIndex", this.visibleTabCount), this.tabControl.SelectedTabIndex);

			}
		}

		/// <summary>
		/// The preview tab is checked first. Whenever it is visible, the mode depends only on the
		/// tree selection; the teaser and area branches run only when it is hidden. The info strip
		/// is shown only for a page with workflow enabled.
		/// </summary>
		private void calculateSelectionInfo()
		{
			if (_pageTreeSelectionInfo == null)
			{
				_cacheFor_SelectionInfo = null;
				return;
			}

			if (webBrowserVisible)
			{
				switch (_pageTreeSelectionInfo.SelectionMode)
				{
					case TreeSelectionMode.Root:
						_cacheFor_SelectionInfo = new MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode.HtmlRoot);
						webBrowserTopInformationPanelVisible = false;
						return;
					case TreeSelectionMode.ProjectFolder:
						_cacheFor_SelectionInfo = new MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode.HtmlProjectFolder);
						webBrowserTopInformationPanelVisible = false;
						return;
					case TreeSelectionMode.Page:
						_cacheFor_SelectionInfo = new MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode.HtmlPagePreview);
						webBrowserTopInformationPanelVisible = _pageTreeSelectionInfo.PageOrProjectFolder.IsWorkflowEnabled;
						return;

					default:
						_cacheFor_SelectionInfo = new MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode.None);
						webBrowserTopInformationPanelVisible = false;
						return;
				}
			}
			else if (teaserListVisible)
			{
				_cacheFor_SelectionInfo = new MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode.TeaserList, TeaserList.ListViewControl);
				return;
			}
			else if (AreaPageItemListVisible)
			{
				_cacheFor_SelectionInfo = new MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode.AreaList, AreaPageItemList.ListViewControl);
				return;
			}

			// Reached when no preview, teaser or area list is visible.
			_cacheFor_SelectionInfo = new MainTabSelectionInformation();
		}

		/// <summary>
		/// Adds or refills a tab for each area in sorted order, then removes area tabs whose name
		/// is not a key in AreaInfos. An empty collection removes all area tabs.
		/// </summary>
		private void checkEnsureAreaTabsVisible(WebPage page, WebPageAreaInfoCollection infos)
		{
			if (infos.SortedValues.Length > 0)
			{
				foreach (WebPageAreaInfo info in infos.SortedValues)
				{
					checkAddAreaTab(page, info);
				}

				// And finally, check if we need to remove some tabs			
				List<DevComponents.DotNetBar.TabItem> selectedTabItems = new List<DevComponents.DotNetBar.TabItem>();
				foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
				{
					if (tabItem.Tag is WebPageAreaInfo)
					{
						WebPageAreaInfo tabTag = tabItem.Tag as WebPageAreaInfo;
						if (!infos.AreaInfos.ContainsKey(tabTag.Name))
						{
							selectedTabItems.Add(tabItem);
						}
					}
				}

				if (selectedTabItems.Count > 0)
				{
					foreach (DevComponents.DotNetBar.TabItem tabItem in selectedTabItems)
					{
						this.tabControl.Tabs.Remove(tabItem);
					}
				}
			}
			else
			{
				removeAllAreaTabs();
			}
		}
		#endregion

		#region Update methods
		/// <summary>
		/// Must be paired with endUpdate, usually in a finally block. The pairs nest, for example
		/// checkAddAreaTab inside SetPageTreeSelectionInfo.
		/// </summary>
		private void startUpdate()
		{
			this.SuspendLayout();
			this.tabControl.SuspendLayout();
		}

		private void endUpdate()
		{
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
			// RecalcLayout runs after both layouts resume, so the tab strip reflects tabs added,
			// removed or renamed during the update.
			this.tabControl.RecalcLayout();
		}

		#endregion

		/// <summary>
		/// An existing area tab, matched case-insensitively by name, is refilled in place.
		/// Otherwise a new tab is inserted before the last tab, which keeps the teaser tab last.
		/// For example, [preview, teaser] becomes [preview, A, teaser] and then [preview, A, B,
		/// teaser].
		/// </summary>
		private void checkAddAreaTab(WebPage page, WebPageAreaInfo areaInfo)
		{
			// First we need to check if can find the tab
			foreach (DevComponents.DotNetBar.TabItem tabItem in this.tabControl.Tabs)
			{
				if (tabItem.Tag is WebPageAreaInfo)
				{
					WebPageAreaInfo wpa = (WebPageAreaInfo)tabItem.Tag;
					if (string.Compare(wpa.Name, areaInfo.Name, true) == 0)
					{
						refillAreaTab(tabItem, areaInfo, page);
						return;
					}
				}
			}

			// Need to add... sigh
			DevComponents.DotNetBar.TabItem newTab = new DevComponents.DotNetBar.TabItem(this.components);
			// This Tag is how every other method tells area tabs apart from the fixed preview and
			// teaser tabs.
			newTab.Tag = areaInfo;
			this.tabControl.Tabs.Insert(this.tabControl.Tabs.Count - 1, newTab);
			newTab.Image = NorvoFen.Main.Properties.Resources.SmallDocumentEditImage;
			newTab.Text = areaInfo.UserReadableName;

			DevComponents.DotNetBar.TabControlPanel tabPanel = new DevComponents.DotNetBar.TabControlPanel();
			tabPanel.SuspendLayout();
			this.startUpdate();
			try
			{
				this.tabControl.Controls.Add(tabPanel);
				newTab.AttachedControl = tabPanel;
				tabPanel.Padding = new Padding(2);
				tabPanel.Dock = DockStyle.Fill;
				tabPanel.TabItem = newTab;

				newTab.AttachedControl = tabPanel;
				AreaPageItemListUserControl apilUC = new AreaPageItemListUserControl();
				try
				{
					apilUC.SuspendLayout();
					apilUC.Dock = DockStyle.Fill;
					// The list must be the panel's first child, because every lookup reads
					// Controls[0].
					tabPanel.Controls.Add(apilUC);
					// The refill runs after the list is attached to the panel, because
					// refillAreaTab reaches the list through the tab's panel.
					this.refillAreaTab(newTab, areaInfo, page);
				}
				finally
				{
					apilUC.ResumeLayout(false);
				}
			}
			finally
			{
				tabPanel.ResumeLayout(false);
				this.endUpdate();
			}
		}

		/// <summary>
		/// Both casts throw if the tab is not an area tab built by checkAddAreaTab.
		/// </summary>
		private static void refillAreaTab(DevComponents.DotNetBar.TabItem tabItem, WebPageAreaInfo areaInfo, WebPage page)
		{
			DevComponents.DotNetBar.TabControlPanel tabPanel = (DevComponents.DotNetBar.TabControlPanel)tabItem.AttachedControl;
			AreaPageItemListUserControl apilUC = (AreaPageItemListUserControl)tabPanel.Controls[0];
			apilUC.Refill(areaInfo, page);
		}
		#endregion

		/// <summary>
		/// Also refreshes the main form's UI whenever the host and its main form exist.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();
			if (Host.Current != null && Host.Current.MainForm != null)
			{
				Host.Current.MainForm.UpdateUI();
			}
		}
		#region Locus effect refreshment

		/// <summary>
		/// Takes the item's center in ListView client coordinates and converts it to screen
		/// coordinates. For bounds (10,20,100,16), the center is (60,28) before conversion.
		/// </summary>
		private void doShowLocusEffect(ListViewItem listViewItem)
		{
			System.Drawing.Point screenPos;

			Rectangle bounds = listViewItem.Bounds;
			screenPos = new Point(bounds.Left + listViewItem.Bounds.Width / 2, listViewItem.Bounds.Top + listViewItem.Bounds.Height / 2);
			screenPos = listViewItem.ListView.PointToScreen(screenPos);

			Host.Current.MainForm.LocusEffectsProvider.ShowLocusEffect(FindForm(), screenPos, LocusEffectsProvider.DefaultLocusEffectBeacon);
		}
		#endregion


		#region IUICommandRoutingTarget Members

		/// <summary>
		/// SwitchToIntegratedPreview is enabled only for a loaded, non-empty project with a tree
		/// level above 1. Other commands keep routing, and the selected tab's first child is
		/// suggested as the next target, or null if it is not a routing target.
		/// </summary>
		UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
		{
			bool projectIsOk = Host.Current.WebProject.IsLoaded && !Host.Current.WebProject.IsEmpty;
			if (command == AppCommandTypes.SwitchToIntegratedPreview)
			{
				isEnabled = projectIsOk && _pageTreeSelectionInfo.Level > 1;
				return UICommandResultInformation.WasProcessed;
			}
			UICommandResultInformation result = new UICommandResultInformation() { CommandResult = UICommandResult.ContinueRouting };
			if (this.tabControl.SelectedTab != null && this.tabControl.SelectedTab.AttachedControl != null && this.tabControl.SelectedTab.AttachedControl.Controls.Count > 0)
			{
				result.ContinueTargetSuggestion = this.tabControl.SelectedTab.AttachedControl.Controls[0] as IUICommandRoutingTarget;
			}
			return result;
		}

		UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
		{
			if (command == AppCommandTypes.SwitchToIntegratedPreview)
			{
				// Index 0 is the preview tab, which is the first tab added in InitializeComponent.
				this.tabControl.SelectedTabIndex = 0;
				return UICommandResultInformation.WasProcessed;
			}
			UICommandResultInformation result = new UICommandResultInformation() { CommandResult = UICommandResult.ContinueRouting };
			if (this.tabControl.SelectedTab != null && this.tabControl.SelectedTab.AttachedControl != null && this.tabControl.SelectedTab.AttachedControl.Controls.Count > 0)
			{
				result.ContinueTargetSuggestion = this.tabControl.SelectedTab.AttachedControl.Controls[0] as IUICommandRoutingTarget;
			}
			return result;
		}

		Control IUICommandRoutingTarget.ObservableControl
		{
			get { return this; }
		}

		#endregion

		/// <summary>
		/// The cache is recomputed before the routing engine is notified, so the enable checks see
		/// the new tab. The second notification runs after focus has moved to the new tab's
		/// content.
		/// </summary>
		private void tabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
		{
			if (!DesignMode && Host.Current != null)
			{
				calculateSelectionInfo();

				UICommandRoutingEngine.Current.NotifyStateDirty();

				// Inside SetPageTreeSelectionInfo this call does nothing, because
				// _ignoreSaveSelectedTabIndex is set.
				saveSelectedTabIndex();

				if (_pageTreeSelectionInfo != null)
				{
					if (_pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page)
					{
						PreviewUpdateResult result = this.webBrowser.UpdatePreview(_pageTreeSelectionInfo.Page);
					}
				}
				if ((e.NewTab != null) && (e.NewTab.AttachedControl != null))
				{
					e.NewTab.AttachedControl.Select();
					if (e.NewTab.AttachedControl.Controls.Count > 0)
					{
						e.NewTab.AttachedControl.Controls[0].Select();
						e.NewTab.AttachedControl.Controls[0].Focus();
					}
				}

				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}
		#region Event handling

		/// <summary>
		/// Only a left click on the info strip runs the workflow preview command.
		/// </summary>
		private void webBrowserTopInformationPanel_HoverClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageLatestWorkflowPreview);
			}
		}
		#endregion

		/// <summary>
		/// Walks the whole removed subtree and unregisters every routing target in it from the
		/// engine.
		/// </summary>
		private void tabControl_ControlRemoved(object sender, ControlEventArgs e)
		{
			FormHelper.IterateControls(e.Control, delegate(Control c)
			{
				if (c is IUICommandRoutingTarget)
				{
					UICommandRoutingEngine.Current.RemoveTarget(c as IUICommandRoutingTarget);
				}
			});
		}

		/// <summary>
		/// Passes focus from the tab strip to the selected tab's first child, but only when that
		/// child is enabled and visible. An ArgumentException is logged as a warning and swallowed.
		/// </summary>
		private void tabControl_Enter(object sender, EventArgs e)
		{
			try
			{
				if (this.tabControl != null && this.tabControl.SelectedTab != null && this.tabControl.SelectedTab.AttachedControl != null && this.tabControl.SelectedTab.AttachedControl.Controls.Count > 0)
				{
					Control activeControl = this.tabControl.SelectedTab.AttachedControl.Controls[0];
					if (activeControl != null)
					{
						if (activeControl.Enabled && activeControl.Visible)
						{
							activeControl.Select();
							activeControl.Focus();
							this.ActiveControl = activeControl;
						}
					}
				}
			}
			catch (ArgumentException aex)
			{
				LogCentral.Current.LogWarn("Silently catching argument exception when setting active tab control.", aex);
			}
		}
	}
}
