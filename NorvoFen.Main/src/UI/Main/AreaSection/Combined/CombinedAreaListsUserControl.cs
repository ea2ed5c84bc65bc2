/*
 * Shows one list control per page area side by side, plus an optional teaser list, and rebuilds
 * them whenever the page tree selection changes. A selection reaches doSetSelectionInfo through
 * SetSelectionInfo. While the control is hidden the selection is stored instead, and it is applied
 * later from OnVisibleChanged or GetAreaListByName. Each applied selection clears the shared image
 * holders, adds, refills, removes and sorts the area lists, adds or drops the teaser list, and
 * lays all children out in one row. The cached _selectedPanel is used by command routing and
 * written by the selection helpers and SelectPageItemByID; OnControlRemoved resets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows.Controls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Main.AreaSection.General;
using NorvoFen.Main.UI.Main.PageSection;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
	public class CombinedAreaListsUserControl : SolsaRel.General.Base.DevExpressXtraUserControlBase, IUICommandRoutingTarget
	{
		/// <summary>
		/// Holds the images that the child list controls register while drawing, reached through
		/// ImageHolders. It is emptied at the start of every applied selection.
		/// </summary>
		private readonly MemoryStreamImageHolderCollection _imageHolders;

		private System.ComponentModel.IContainer components;

		#region Implementation of IUICommandRoutingTarget

		/// <summary>
		/// Leaves isEnabled untouched and always asks the router to continue. It reads the
		/// _selectedPanel field rather than the selectedPanel property, so it suggests a next
		/// target only after a panel has been resolved or set.
		/// </summary>
		UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
		{
			UICommandResultInformation resultInformation = new UICommandResultInformation
			                                               	{
			                                               		CommandResult =
			                                               			UICommandResult.ContinueRouting
			                                               	};
			if (_selectedPanel != null)
			{
				resultInformation.ContinueTargetSuggestion = (IUICommandRoutingTarget)_selectedPanel;
			}
			return resultInformation;
		}

		/// <summary>
		/// Runs no command itself; like CheckCommandEnabled, it only passes routing on to the
		/// cached panel when there is one.
		/// </summary>
		UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
		{
			UICommandResultInformation resultInformation = new UICommandResultInformation
			                                               	{
			                                               		CommandResult =
			                                               			UICommandResult.ContinueRouting
			                                               	};
			if (_selectedPanel != null)
			{
				resultInformation.ContinueTargetSuggestion = (IUICommandRoutingTarget)_selectedPanel;
			}
			return resultInformation;
		}

		Control IUICommandRoutingTarget.ObservableControl
		{
			get { return this; }
		}

		#endregion

		public CombinedAreaListsUserControl()
		{
			_imageHolders = new MemoryStreamImageHolderCollection();

			InitializeComponent();
		}

		/// <summary>
		/// Applies any postponed selection first, so the lists exist even if the control is still
		/// hidden. It then matches the area name case-insensitively and returns null when nothing
		/// matches. Any child tagged with a WebPageAreaInfo is cast straight to
		/// AreaPageItemListUserControl; only checkAddAreaList sets such tags.
		/// </summary>
		public AreaPageItemListUserControl GetAreaListByName(string areaName)
		{
			checkDoApplyPostPoned();

			foreach (Control control in Controls)
			{
				if (control.Tag is WebPageAreaInfo)
				{
					AreaPageItemListUserControl list = (AreaPageItemListUserControl)control;
					if (String.Compare(list.AreaInfo.Name, areaName, StringComparison.OrdinalIgnoreCase) == 0)
					{
						return list;

					}
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the parameterless Refill on every area list. The teaser list is not touched.
		/// </summary>
		public void UpdatePageItemViews()
		{
			foreach (Control control in Controls)
			{
				if (control.Tag is WebPageAreaInfo)
				{
					AreaPageItemListUserControl list = (AreaPageItemListUserControl)control;
					list.Refill();
				}
			}
		}

		/// <summary>
		/// Stores the most recent selection received while hidden. A later call overwrites an
		/// earlier one, so only the last selection is applied.
		/// </summary>
		private ExtendedPageTreeSelectionInformation _postPonedValue;

		/// <summary>
		/// Returns -1 when the selection is deferred, and otherwise the number of child controls
		/// after the rebuild. For example, a page with two areas and the teaser setting on returns
		/// 3.
		/// </summary>
		public int SetSelectionInfo(ExtendedPageTreeSelectionInformation value)
		{
			return doSetSelectionInfo(value, true);
		}

		private int doSetSelectionInfo(ExtendedPageTreeSelectionInformation value, bool postPoneIfPossible)
		{
			if (postPoneIfPossible)
			{
				// Only the public entry point defers. The replay from checkDoApplyPostPoned passes
				// false, so it builds even if the control is still hidden at that moment.
				if (!Visible)
				{
					_postPonedValue = value;
					return -1;
				}
			}

			// The images registered for the previous selection are dropped here. The child lists
			// register them again the next time they draw.
			_imageHolders.Clear();

			bool hasTeaserList;

			switch (value.SelectionMode)
			{
				case TreeSelectionMode.Page:
					// Area infos come from the primary template project of the current web
					// project. The teaser is offered only when the global setting allows it.
					WebPageAreaInfoCollection infos = MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateProject.GetAreaInfos(value.Page);
					checkEnsureAreaTabsVisible(value.Page, infos);
					hasTeaserList = checkHasTeaserList();
					break;
				case TreeSelectionMode.ProjectFolder:
					// A project folder shows no area lists, but it can still show the teaser.
					removeAllAreaTabs();
					hasTeaserList = checkHasTeaserList();
					break;
				case TreeSelectionMode.Root:
					removeAllAreaTabs();
					hasTeaserList = false;
					break;
				// None keeps the existing area lists as they are. It still removes the teaser,
				// because hasTeaserList is false.
				case TreeSelectionMode.None:
					hasTeaserList = false;
					break;
				case TreeSelectionMode.ExternalLink:
					removeAllAreaTabs();
					hasTeaserList = false;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Runs after the area lists are built. A newly created teaser is therefore appended
			// after them.
			checkAddTeaserList(hasTeaserList);

			resizeControls();

			// The teaser receives the selection only after layout, and only if it exists after
			// checkAddTeaserList.
			AreaTeaserListUserControl teaserListUserControl = TeaserList;
			if (teaserListUserControl != null)
			{
				teaserListUserControl.SelectionInfo = value;
			}

			return Controls.Count;
		}

		internal MemoryStreamImageHolderCollection ImageHolders
		{
			get { return _imageHolders; }
		}

		/// <summary>
		/// The postponed selection is applied before the base raises VisibleChanged, so handlers
		/// already see the rebuilt children. When the control is being hidden there is usually
		/// nothing pending, and nothing happens.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			checkDoApplyPostPoned();
			base.OnVisibleChanged(e);
		}

		/// <summary>
		/// The field is cleared before the rebuild, so a nested call made during doSetSelectionInfo
		/// finds nothing pending and does not apply the same selection twice.
		/// </summary>
		private void checkDoApplyPostPoned()
		{
			ExtendedPageTreeSelectionInformation postponedValue = _postPonedValue;
			if (postponedValue != null)
			{
				_postPonedValue = null;
				doSetSelectionInfo(postponedValue, false);
			}
		}

		private static bool checkHasTeaserList()
		{
			// Reads the project-wide "show_teaser_list" attribute and passes true as
			// ConvertHelper's second argument.
			return ConvertHelper.ToBoolean(MainHost.Current.WebProject.AttributeManager.LookupGlobalAttributeValue("show_teaser_list"), true);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AreaPageItemListUserControl AreaPageItemList
		{
			get
			{
				// Returns null in design mode and throws when hidden. It also returns null when
				// the resolved panel is the teaser or there are no children.
				if (DesignMode)
				{
					return null;
				}

				if (!Visible)
				{
					throw new Exception("You are trying to access a main area page tab control, but no area page tab control is currently visible.");
				}

				return selectedPanel as AreaPageItemListUserControl;
			}
		}

		/// <summary>
		/// Does the same name lookup as GetAreaListByName, but applies no postponed selection and
		/// skips children of another type instead of casting them.
		/// </summary>
		public AreaPageItemListUserControl GetListByAreaName(string areaName)
		{
			foreach (Control control in Controls)
			{
				WebPageAreaInfo info = control.Tag as WebPageAreaInfo;
				if (info != null)
				{
					AreaPageItemListUserControl list = control as AreaPageItemListUserControl;
					if (list != null)
					{
						WebPageAreaInfo testInfo = (WebPageAreaInfo)control.Tag;
						if (String.Compare(testInfo.Name, areaName, StringComparison.OrdinalIgnoreCase) == 0)
						{
							return list;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Empties every area list and the teaser but keeps the controls themselves in place.
		/// </summary>
		public void Clear()
		{
			foreach (Control control in Controls)
			{
				AreaPageItemListUserControl list = control as AreaPageItemListUserControl;
				if (list != null)
				{
					list.Clear();
				}
				else
				{
					AreaTeaserListUserControl teaserList = control as AreaTeaserListUserControl;
					if (teaserList != null)
					{
						teaserList.Clear();
					}
				}
			}
		}


		public MainTabSelectionInformation CalculateSelectionInfo()
		{
			// Goes through AreaPageItemList, so this throws while the control is hidden.
			AreaPageItemListUserControl pageArea = AreaPageItemList;

			return new MainTabSelectionInformation(MainTabSelectionInformation.SelectionMode.AreaList, pageArea == null ? null : pageArea.ListViewControl);
		}



		/// <summary>
		/// Creates the teaser only when it is missing and wanted, and removes it only when it is
		/// present and unwanted. Its TeaserInfo tag is not a WebPageAreaInfo, so every loop over
		/// area lists skips it and sortAreaTabs keeps it last.
		/// </summary>
		private void checkAddTeaserList(bool hasTeaserList)
		{
			#region Find teaser tab

			AreaTeaserListUserControl teaserTabCore = TeaserList;

			if (teaserTabCore == null)
			{
				if (hasTeaserList)
				{
					#region Add main tab page

					AreaTeaserListUserControl teaserTabControl = new AreaTeaserListUserControl
					                                             	{
					                                             		Dock = DockStyle.None,
					                                             		TabIndex = 1,
					                                             		Tag = new TeaserInfo()
					                                             	};
					teaserTabCore = teaserTabControl;

					teaserTabCore.SetHeaderText(Resources.SR_CombinedAreaListsUserControl_checkAddTeaserList_Teaser);
					Controls.Add(teaserTabCore);

					bindChildFocusEvents(teaserTabCore);

					#endregion
				}
			}
			else
			{
				if (!hasTeaserList)
				{
					checkRemoveTeaserList();
				}
			}

			#endregion
		}

		private void checkRemoveTeaserList()
		{
			// Removes only the first teaser found. The break right after Remove stops the
			// enumeration of the collection that was just changed.
			foreach (Control control in Controls)
			{
				AreaTeaserListUserControl teaser = control as AreaTeaserListUserControl;
				if (teaser != null)
				{
					Controls.Remove(teaser);
					teaser.Dispose();
					break;
				}
			}
		}


		/// <summary>
		/// Empty marker type, used only as the teaser's Tag so it can be told apart from the area
		/// lists.
		/// </summary>
		private class TeaserInfo
		{
			public TeaserInfo()
			{
			}
		}

		/// <summary>
		/// Searches the area lists in child order and stops at the first item whose WebPageItem ID
		/// matches. Every list item's Tag is cast to WebPageItem. If no list holds the ID, it
		/// throws.
		/// </summary>
		public void SelectPageItemByID(int pageItemID, bool showLocusEffect)
		{
			foreach (Control control in Controls)
			{
				if (control.Tag is WebPageAreaInfo)
				{
					AreaPageItemListUserControl listUserControl = control as AreaPageItemListUserControl;
					if (listUserControl != null)
					{
						foreach (ListViewItem item in listUserControl.ListViewControl.Items)
						{
							WebPageItem webPageItem = (WebPageItem)item.Tag;
							if (webPageItem.ID == pageItemID)
							{
								// Setting the property focuses the matching list before its item
								// is selected.
								selectedPanel = listUserControl;
								ExtendedListViewControl.SafeSelectSingleItem(item);
								if (showLocusEffect)
								{
									doShowLocusEffect(item);
								}
								return;
							}
						}
					}
				}
			}

			throw new Exception(string.Format("The page to select with ID {0} was found in none of the areas in the main tab control.", pageItemID));
		}

		private Control selectedPanel
		{
			get
			{
				#region Return assigned selected panel

				// When nothing is cached, the first list or teaser that contains focus wins.
				// Otherwise the first child of either type wins. Either result is cached until it
				// is replaced, or until OnControlRemoved clears it.
				if (_selectedPanel == null)
				{
					foreach (Control control in Controls)
					{
						AreaPageItemListUserControl areaListControl = control as AreaPageItemListUserControl;
						if (areaListControl != null)
						{
							if (areaListControl.ContainsFocus)
							{
								_selectedPanel = areaListControl;
								return areaListControl;
							}
						}

						AreaTeaserListUserControl teaserTabControl = control as AreaTeaserListUserControl;
						if (teaserTabControl != null)
						{
							if (teaserTabControl.ContainsFocus)
							{
								_selectedPanel = teaserTabControl;
								return teaserTabControl;
							}
						}
					}

					foreach (Control control in Controls)
					{
						AreaPageItemListUserControl areaListControl = control as AreaPageItemListUserControl;
						if (areaListControl != null)
						{
							_selectedPanel = areaListControl;
							return areaListControl;
						}

						AreaTeaserListUserControl teaserTabControl = control as AreaTeaserListUserControl;
						if (teaserTabControl != null)
						{
							_selectedPanel = teaserTabControl;
							return teaserTabControl;
						}
					}

					return null;
				}

				#endregion

				return _selectedPanel;
			}
			set
			{
				#region Set selected panel

				// Only a value that is one of the current lists or the teaser is cached and
				// focused. Any other value, including null, leaves the cache unchanged.
				foreach (Control control in Controls)
				{
					AreaPageItemListUserControl areaListControl = control as AreaPageItemListUserControl;
					if (areaListControl != null && areaListControl == value)
					{
						_selectedPanel = areaListControl;
						areaListControl.Focus();
					}

					AreaTeaserListUserControl teaserTabControl = control as AreaTeaserListUserControl;
					if (teaserTabControl != null && teaserTabControl == value)
					{
						_selectedPanel = teaserTabControl;
						teaserTabControl.Focus();
					}
				}

				#endregion
			}
		}

		/// <summary>
		/// Returns the first child of the teaser type, or null when there is none.
		/// </summary>
		public AreaTeaserListUserControl TeaserList
		{
			get
			{
				foreach (Control control in Controls)
				{
					if (control is AreaTeaserListUserControl)
					{
						return (AreaTeaserListUserControl) control;
					}
				}

				return null;
			}
		}

		private Control _selectedPanel;

		/// <summary>
		/// Forgets the cached panel when it is removed, so commands and the selection info are
		/// not routed to a detached list.
		/// </summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			if (_selectedPanel == e.Control)
			{
				_selectedPanel = null;
			}
		}

		public DateTime LastEnterDate { get; set; }

		/// <summary>
		/// An empty area collection removes every area list and returns early. Otherwise each area
		/// is refilled or added. Lists whose name is no longer a key of AreaInfos are then removed
		/// and disposed, and the rest are sorted.
		/// </summary>
		private void checkEnsureAreaTabsVisible(WebPage page, WebPageAreaInfoCollection infos)
		{

			#region Validate parameters

			if (infos.SortedValues.Length <= 0)
			{
				removeAllAreaTabs();
				return;
			}

			#endregion

			WebPageAreaInfo[] areaInfos = infos.SortedValues;

			bool hasAddedOrUpdated = false;

			#region Add and update area tabs

			foreach (WebPageAreaInfo areaInfo in areaInfos)
			{
				if (checkAddAreaList(page, areaInfo))
				{
					hasAddedOrUpdated = true;
				}
			}

			#endregion

			WebPageAreaInfo info;
			#region Remove unused tabs

			// Lists to drop are collected first and removed afterwards, because removing them
			// while enumerating Controls would change the collection under the loop.
			List<Control> removers = new List<Control>();

			foreach (Control control in Controls)
			{
				info = control.Tag as WebPageAreaInfo;
				if (info != null)
				{
					if (!infos.AreaInfos.ContainsKey(info.Name))
					{
						removers.Add(control);
					}
				}
			}

			if (removers.Count > 0)
			{
				foreach (Control control in removers)
				{
					Controls.Remove(control);
					control.Dispose();
				}
			}

			// The teaser is removed when any list was newly added, or when the setting is off.
			// checkAddTeaserList in doSetSelectionInfo recreates it at the end if it is still
			// wanted.
			if (hasAddedOrUpdated || (!checkHasTeaserList()))
			{
				checkRemoveTeaserList();
			}

			#endregion

			sortAreaTabs();
		}

		/// <summary>
		/// Orders the children with area lists first, compared by WebPageAreaInfo.CompareTo, and
		/// every untagged or teaser control after them. That order is also the left-to-right order
		/// that resizeControls uses.
		/// </summary>
		private void sortAreaTabs()
		{
			#region Sort tabs

			Control[] controlArray = new Control[Controls.Count];
			Controls.CopyTo(controlArray, 0);

			List<Control> tabs = new List<Control>(controlArray);

			tabs.Sort(delegate(Control x, Control y)
			          {
			          	WebPageAreaInfo infox = x.Tag as WebPageAreaInfo;
			          	WebPageAreaInfo infoy = y.Tag as WebPageAreaInfo;

			          	if ((infox == null) && (infoy == null))
			          	{
			          		return 0;
			          	}
			          	else if (infox == null)
			          	{
			          		return 1;
			          	}
			          	else if (infoy == null)
			          	{
			          		return -1;
			          	}
			          	else
			          	{
			          		return infox.CompareTo(infoy);
			          	}
			          });

			// Moves a child only when its index differs, so controls already in place are not
			// reordered.
			for (int i = 0; i < tabs.Count; i++)
			{
				if (Controls.GetChildIndex(tabs[i]) != i)
				{
					Controls.SetChildIndex(tabs[i], i);
				}
			}

			#endregion
		}

		/// <summary>
		/// Returns false when a list for this area already existed and was refilled, and true when
		/// a new one was created. The caller uses this result to decide on removing the teaser.
		/// </summary>
		private bool checkAddAreaList(WebPage page, WebPageAreaInfo areaInfo)
		{
			#region Find control and update

			foreach (Control control in Controls)
			{
				WebPageAreaInfo info = control.Tag as WebPageAreaInfo;
				if (info != null)
				{
					AreaPageItemListUserControl areaListControl = control as AreaPageItemListUserControl;

					if (areaListControl != null && string.Compare(info.Name, areaInfo.Name, StringComparison.OrdinalIgnoreCase) == 0)
					{
						#region Update control

						refillAreaTab(areaListControl, areaInfo, page);

						return false;

						#endregion
					}
				}
			}

			#endregion

			#region Add missing page tab control

			startUpdate();
			try
			{
				AreaPageItemListUserControl areaListControl = new AreaPageItemListUserControl() { Tag = areaInfo };

				#region Add main tab page

				areaListControl.SetHeaderText(areaInfo.UserReadableName);
				try
				{
					areaListControl.SuspendLayout();
					areaListControl.Dock = DockStyle.None;
					areaListControl.TabIndex = 1;

					Controls.Add(areaListControl);

					bindChildFocusEvents(areaListControl);

					refillAreaTab(areaListControl, areaInfo, page);
				}
				finally
				{
					areaListControl.ResumeLayout(false);
				}

				#endregion
			}
			finally
			{
				// Runs in the finally block so the row is laid out again even if the refill
				// throws, before the outer layout suspension is released.
				resizeControls();
				endUpdate();
			}

			#endregion

			return true;
		}

		private void bindChildFocusEvents(FocusHandlingUserControlBase childControl)
		{
		}

		private void startUpdate()
		{
			SuspendLayout();
		}

		private void endUpdate()
		{
			ResumeLayout(true);
		}

		private static void refillAreaTab(AreaPageItemListUserControl fap, WebPageAreaInfo areaInfo, WebPage page)
		{
			fap.Refill(areaInfo, page);
		}

		/// <summary>
		/// Takes the centre of the item's bounds in list coordinates and converts it to screen
		/// coordinates for the effect.
		/// </summary>
		private void doShowLocusEffect(ListViewItem listViewItem)
		{
			Rectangle rectangle = listViewItem.Bounds;
			Point point = new Point(rectangle.Left + (listViewItem.Bounds.Width / 2), listViewItem.Bounds.Top + (listViewItem.Bounds.Height / 2));
			point = listViewItem.ListView.PointToScreen(point);

			LocusEffectsHelper.ShowLocusEffect(FindForm(), point, LocusEffectsHelper.AreaListLocusEffect);
		}

		private void removeAllAreaTabs()
		{
			// Removes every child tagged with a WebPageAreaInfo, collecting them first for the
			// same enumeration reason as in checkEnsureAreaTabsVisible. The teaser stays.
			List<Control> removers = new List<Control>();

			foreach (Control control in Controls)
			{
				if (control.Tag is WebPageAreaInfo)
				{
					removers.Add(control);
				}
			}

			if (removers.Count > 0)
			{
				foreach (Control control in removers)
				{
					Controls.Remove(control);
					control.Dispose();
				}
			}
		}

		private void combinedAreaListsUserControl_SizeChanged(object sender, EventArgs e)
		{
			resizeControls();
		}

		/// <summary>
		/// Splits the width into count + 1 equal shares with 6-pixel gaps, and the first child
		/// takes two shares. Assuming zero padding, a width of 156 with three children gives w =
		/// (156 - 12) / 4 = 36. The first child is then 72 wide at 0, and the others are 36 wide at
		/// 78 and 120, ending at 156.
		/// </summary>
		private void resizeControls()
		{
			const int tabWidth = 6;
			int count = Controls.Count;
			if (count > 0)
			{
				int w = (Width - Padding.Horizontal - ((count - 1) * tabWidth)) / (count - 1 + 2);
				int currentLeft = Padding.Left;

				for (int i = 0; i < count; i++)
				{
					Control control = Controls[i];
					control.Left = currentLeft;
					control.Width = i == 0 ? w * 2 : w;
					control.Top = Padding.Top;
					control.Height = Height - Padding.Vertical;

					currentLeft += control.Width + tabWidth;
				}
			}
		}

		/// <summary>
		/// Stops after the first list that reports it removed the item.
		/// </summary>
		public void RemoveItem(WebPageItem pageItem)
		{
			foreach (Control control in Controls)
			{
				AreaPageItemListUserControl listViewControl = control as AreaPageItemListUserControl;
				if (listViewControl != null)
				{
					if (listViewControl.RemoveItem(pageItem))
					{
						break;
					}
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CombinedAreaListsUserControl
			// 
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CombinedAreaListsUserControl";
			this.Size = new System.Drawing.Size(156, 224);
			this.SizeChanged += new System.EventHandler(this.combinedAreaListsUserControl_SizeChanged);
			this.ResumeLayout(false);

		}

		#endregion

	
	}
}
