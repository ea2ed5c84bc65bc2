/*
 * Shows one article list for each template area of the selected page, side by side, and passes
 * command routing on to one of those lists. SetSelectionInfo stores the selection while the
 * control is hidden, and OnVisibleChanged applies it later. For a page selection, each area's list
 * is refilled or created, lists for areas no longer in the template are removed and disposed, and
 * the children are sorted and resized so the first gets double width. A cached selected panel is
 * shared by AreaArticleList, IsVisible and the routing methods, and it is dropped once its list
 * leaves Controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using EltaTor.Tools.Text;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

#nullable disable
namespace NorvoFen.Main.Main.RightAreaSection.Combined
{
	public class CombinedAreaListsUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget,
		IElementInMainWindowTab
	{
		/// <summary>
		/// Holds the latest selection received while hidden. A newer one overwrites it, and it is
		/// applied and cleared on the next visibility change.
		/// </summary>
		private ExtendedPageTreeSelectionInformation _postPonedValue = null;

		/// <summary>
		/// Cleared at the start of every selection change that is applied rather than postponed.
		/// </summary>
		internal MemoryStreamSvgImageHolderCollection ImageHolders { get; } = new();

		private IContainer components = null;

		/// <summary>
		/// Backing field for selectedPanel. The routing methods read this field directly, so they
		/// suggest no target until the selectedPanel getter has run at least once.
		/// </summary>
		private Control _selectedPanel = null;

		public CombinedAreaListsUserControl()
		{
			InitializeComponent();
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AreaArticleListUserControl AreaArticleList
		{
			get
			{
				if (DesignModeHelper.IsDesignMode)
				{
					return null;
				}
				// Throws when hidden instead of returning null. When visible, the result can still
				// be null if no area list exists.
				if (!Visible)
				{
					throw new ZpMainException(
						"You are trying to access a main area page tab control, but no area page tab control is currently visible.");
				}

				AreaArticleListUserControl article = selectedPanel as AreaArticleListUserControl;
				return article;
			}
		}

		/// <summary>
		/// Read from the current skin on each access. The BackColor setter ignores the value passed
		/// in and always stores this skin color.
		/// </summary>
		private static Color myColor
		{
			get => ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.F8ListHeaderBorderColor;
		}

		public override Color BackColor
		{
			get => myColor;
			set => base.BackColor = myColor;
		}


		public bool IsVisible
		{
			// Reading selectedPanel here may fill the cache as a side effect.
			get { return Visible && selectedPanel != null; }
		}

		internal void SelectElementByID(SelectInfo selectInfo)
		{
			// The lookup succeeds if any area list reports that it found the element. If none
			// does, an exception with a German message naming the type and ID is thrown.
			if (Controls.OfType<AreaArticleListUserControl>()
				.None(a => a.SelectElementByID(selectInfo)))
			{
				throw new Exception($"{selectInfo.Type.GetEnumDescription(true)} mit ID {selectInfo.ID} wurde nicht gefunden.");
			}
		}

		/// <summary>
		/// The panel is picked once and then cached. A list that contains the focus is preferred,
		/// otherwise the first list. The cache is reset when that list is later removed from
		/// Controls.
		/// </summary>
		private Control selectedPanel
		{
			get
			{
				if (_selectedPanel == null)
				{
					foreach (Control control in Controls)
					{
						if (control is AreaArticleListUserControl c)
						{
							if (control.ContainsFocus)
							{
								_selectedPanel = c;
								return _selectedPanel;
							}
						}
					}

					foreach (Control control in Controls)
					{
						if (control is AreaArticleListUserControl c)
						{
							_selectedPanel = c;
							return _selectedPanel;
						}
					}

					return null;
				}
				else
				{
					return _selectedPanel;
				}
			}
		}

		UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command,
			UICommandArgs args)
		{
			// Neither routing method handles a command itself. Both continue routing and suggest
			// the cached list as the next target, which relies on that list implementing
			// IUICommandRoutingTarget.
			UICommandResultInformation result = new UICommandResultInformation()
				{ CommandResult = UICommandResult.ContinueRouting };

			if (_selectedPanel != null)
			{
				result.ContinueTargetSuggestion = (IUICommandRoutingTarget) _selectedPanel;
			}

			return result;
		}

		UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
		{
			UICommandResultInformation result = new UICommandResultInformation()
				{ CommandResult = UICommandResult.ContinueRouting };

			if (_selectedPanel != null)
			{
				result.ContinueTargetSuggestion = (IUICommandRoutingTarget) _selectedPanel;
			}

			return result;
		}

		Control IUICommandRoutingTarget.ObservableControl
		{
			get { return this; }
		}

		/// <summary>
		/// Returns -1 when the selection is postponed, otherwise the number of child controls after
		/// the update.
		/// </summary>
		public int SetSelectionInfo(ExtendedPageTreeSelectionInformation value)
		{
			return doSetSelectionInfo(value, postPoneIfPossible: true);
		}

		private int doSetSelectionInfo(ExtendedPageTreeSelectionInformation value, bool postPoneIfPossible)
		{
			// The postponed value is applied with postPoneIfPossible set to false, so it is not
			// stored again even if the control is still hidden at that moment.
			if (postPoneIfPossible && !Visible)
			{
				_postPonedValue = value;
				return -1;
			}

			ImageHolders.Clear();

			// Page mode syncs the lists with the template areas. ProjectFolder and ExternalLink
			// remove every area list. None keeps the lists but still clears the images and
			// resizes.
			switch (value.SelectionMode)
			{
				case TreeSelectionMode.Page:
					PageTemplateInfo infos = PageTemplateFileManager.GetPageTemplateInfo(value.Page);
					checkEnsureAreaTabsVisible(value.Page, infos);
					break;
				case TreeSelectionMode.ProjectFolder:
					removeAllAreaTabs();
					break;
				case TreeSelectionMode.None:
					break;
				case TreeSelectionMode.ExternalLink:
					removeAllAreaTabs();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Drops a cached list that was removed or disposed, so the next read of selectedPanel
			// picks again.
			if (_selectedPanel != null && !Controls.Contains(_selectedPanel))
			{
				_selectedPanel = null;
			}

			resizeControls();
			// Counts every child control, not only area lists.
			return Controls.Count;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			checkDoApplyPostPoned();
			base.OnVisibleChanged(e);
		}

		private void checkDoApplyPostPoned()
		{
			// The field is copied and cleared before the call, so the same value cannot be applied
			// twice.
			ExtendedPageTreeSelectionInformation postPonedValue = _postPonedValue;
			if (postPonedValue != null)
			{
				_postPonedValue = null;
				doSetSelectionInfo(postPonedValue, false);
			}
		}

		public void Clear()
		{
			Controls.OfType<AreaArticleListUserControl>()
				.ForEach(control => control.Clear());
		}


		private void checkEnsureAreaTabsVisible(WebPage page, PageTemplateInfo infos)
		{
			// Redraw stays paused while lists are added, removed and reordered.
			using (new ControlRedrawPauser(this))
			{
				if (infos.AreaInfos.Length == 0)
				{
					removeAllAreaTabs();
					return;
				}

				foreach (PageTemplateAreaInfo areaInfo in infos.AreaInfos)
				{
					checkAddAreaList(page, areaInfo);
				}

				// Stale lists are collected first and removed afterwards, because removing them
				// while enumerating Controls would change the collection being walked. Here the
				// names must match exactly.
				List<Control> toRemove = new List<Control>();
				foreach (Control control in Controls)
				{
					object tag = control.Tag;

					if (tag is PageTemplateAreaInfo ai)
					{
						if (infos.AreaInfos.All(i => i.Name != ai.Name))
						{
							toRemove.Add(control);
						}
					}
				}

				if (toRemove.Count > 0)
				{
					foreach (Control remove in toRemove)
					{
						Controls.Remove(remove);
						remove.Dispose();
					}
				}

				sortAreaTabs();
			}
		}

		private void sortAreaTabs()
		{
			// Copies the children into a list, sorts it, and then moves each control to its sorted
			// index. Controls without area info sort after those that have it. List.Sort is not
			// stable, so controls that compare equal may swap places.
			Control[] controlsArray = new Control[Controls.Count];
			Controls.CopyTo(controlsArray, 0);
			List<Control> controlsList = new List<Control>(controlsArray);
			controlsList.Sort((x, y) =>
			{
				PageTemplateAreaInfo xInfo = x.Tag as PageTemplateAreaInfo;
				PageTemplateAreaInfo yInfo = y.Tag as PageTemplateAreaInfo;

				if (xInfo == null)
				{
					return yInfo == null ? 0 : 1;
				}

				if (yInfo == null)
				{
					return -1;
				}

				return
					xInfo.CompareTo(yInfo);
			});

			// Child index order is the left-to-right order used by resizeControls, so the area
			// that sorts first gets the double width.
			for (int i = 0; i < controlsList.Count; i++)
			{
				if (Controls.GetChildIndex(controlsList[i]) != i)
				{
					Controls.SetChildIndex(controlsList[i], i);
				}
			}
		}

		private void checkAddAreaList(WebPage page, PageTemplateAreaInfo areaInfo)
		{
			// An existing list whose area name matches, ignoring case, is refilled instead of
			// being created again.
			foreach (Control control in Controls)
			{
				if (control.Tag is PageTemplateAreaInfo pti)
				{
					if (control is AreaArticleListUserControl c)
					{
						if (pti.Name.EqualsNoCase(areaInfo.Name))
						{
							c.Refill(areaInfo, page, null, false);
							return;
						}
					}
				}
			}

			bool endUpdateDone = false;
			// Layout is suspended while the new list is added. The finally block resizes the
			// children and resumes layout even if Refill throws.
			startUpdate();
			try
			{
				AreaArticleListUserControl areaControl = new AreaArticleListUserControl()
				{
					Tag = areaInfo,
				};

				areaControl.SetHeaderText(areaInfo.UserReadableName);
				try
				{
					areaControl.SuspendLayout();
					// Docking is off because resizeControls sets the bounds of every child by
					// hand.
					areaControl.Dock = DockStyle.None;
					areaControl.TabIndex = 1;
					Controls.Add(areaControl);
					areaControl.Refill(areaInfo, page, null, false);
				}
				finally
				{
					areaControl.ResumeLayout(false);
				}
			}
			finally
			{
				resizeControls();
				if (!endUpdateDone)
				{
					endUpdate();
				}
			}
		}
		private void startUpdate()
		{
			SuspendLayout();
		}

		private void endUpdate()
		{
			ResumeLayout(true);
		}

		private void removeAllAreaTabs()
		{
			// Only controls tagged with area info are removed and disposed.
			List<Control> remove = Controls.Cast<Control>()
				.Where(c => c.Tag is PageTemplateAreaInfo).ToList();

			remove.ForEach(r =>
			{
				Controls.Remove(r);
				r.Dispose();
			});
		}

		private void combinedAreaListsUserControl_SizeChanged(object sender, EventArgs e)
		{
			resizeControls();
		}

		/// <summary>
		/// Splits the width into count+1 shares, giving the first control two shares, with 1-pixel
		/// gaps in between. For example, Width 400, zero padding and 3 controls give (400-0-2)/4 =
		/// 99.5, truncated to 99. The widths are then 198, 99 and 99 at lefts 0, 199 and 299. The
		/// last control ends at 398, so it is widened by 2 to reach 400.
		/// </summary>
		private void resizeControls()
		{
			int count = Controls.Count;
			if (count > 0)
			{
				int width =
					(int) ((Width - Padding.Horizontal - (count - 1)) / (double) (count + 1));
				int left = Padding.Left;

				for (int i = 0; i < count; i++)
				{
					Control control = Controls[i];
					control.Left = left;
					control.Width = i == 0 ? width * 2 : width;
					control.Top = Padding.Top;
					control.Height = Height - Padding.Vertical;
					left += control.Width + 1;
				}

				Control last = Controls[count - 1];
				if (last.Right < Width)
				{
					int space = Width - last.Right;
					last.Width += space;
				}
			}
		}

		/// <summary>
		/// Each area list is refilled whenever the main window switches to this tab.
		/// </summary>
		void IElementInMainWindowTab.NotifyAfterTabSwitchedToMe()
		{
			Controls.OfType<AreaArticleListUserControl>()
				.ForEach(control => control.Refill(null, true));
		}
		#region Component Designer generated code
		/// <summary>
		/// Disposes the designer container, if one exists, before the base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CombinedAreaListsUserControl
			// 
			this.Appearance.Font =
				new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular,
					System.Drawing.GraphicsUnit.Pixel);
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


	/// <summary>
	/// A base control whose only setup is creating the component container, which it disposes along
	/// with itself.
	/// </summary>
	public class FocusHandlingUserControlBase : DevExpressXtraUserControlBase
	{
		private IContainer components = null;

		public FocusHandlingUserControlBase()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}

	/// <summary>
	/// Event data that carries the list view item a single-click edit refers to.
	/// </summary>
	public class SingleClickEditEventArgs : EventArgs
	{
		public SingleClickEditEventArgs(ListViewItem item)
		{
			Item = item;
		}

		public ListViewItem Item { get; }
	}
}
