/*
 * Sets up a dialog for editing a web style, which is either an article style or a database style,
 * with extra manufacturer-only tabs. The caller first passes the style to Initialize. Initialize
 * stores the style and the copy flag, and hands the style and the sort combo to the embedded
 * fields control. InitiallyFillLists then reads `_style` to fill the category, sort and enum
 * combos, decide whether the name is editable, and set the title and tabs, so Initialize must run
 * first. DoUpdateUI is called repeatedly afterwards and only recomputes which buttons and inputs
 * are enabled from the current control values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common.Collections;
using EltaTor.Common.Helpers;
using EltaTor.Tools;
using NorvoFen.CommonInterfaces;
using NorvoFen.LicensingV12;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Helpers;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Themes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Themes.StandAlone.Fields.Collections;
using NorvoFen.RuntimeGui.Extending.Articles;
using NorvoFen.RuntimeGui.Extending.Editing.UserInterface;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.CrossPlatform.Controls;
using SolsaRel.General;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomDropDownButton.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox.ArrowImage;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Skinning.CustomSpinEdit;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.PageItems.Styles
{
	public partial class PageItemStyleEditForm : DevExpressXtraFormBase
	{
		private MemoryStreamImageHolder _holderLarge;
		/// <summary>
		/// Set to true only while the root-category combo is being cleared, refilled and its child
		/// list rebuilt in InitiallyFillLists, then reset to false.
		/// </summary>
		private bool _ignoreRootCategoryChanged;
		private bool _insideInfoLabelTextChanged;
		/// <summary>
		/// Set by Initialize. When true, InitiallyFillLists fills the name box with a "copy of"
		/// text and unlocks the name.
		/// </summary>
		private bool _openForCopy;
		/// <summary>
		/// The style under edit, which is null until Initialize runs. The four type properties
		/// below all test or cast this field.
		/// </summary>
		private WebStyleBase _style;
		private IContainer components;
		private PageItemStyleFieldsEditUserControl styleFieldsEditControl;
		private ImagePreviewUserControl largeImagePreviewControl;
		private MySimpleButton buttonOK;
		private MySimpleButton buttonCancel;
		private MyHelperXtraTabControl tabControl;
		private MyHelperXtraTabPage xtraTabPage1;
		private MyHelperXtraTabPage advancedTabPage;
		private MyLabelControl labelControl3;
		private MyLabelControl labelControl2;
		private MyLabelControl labelControl1;
		private MyTextEdit nameTextBox;
		private MyPanelControl sortPanel;
		private MyLabelControl labelControl4;
		private MyCheckEdit sortDescendingCheckBox;
		private MyComboBoxEdit sortComboBox;
		private MyComboBoxEdit categoryComboBox;
		private MyLabelControl labelControl8;
		private MyCheckEdit includeInRssFeedByDefaultCheckBox;
		private MyLabelControl labelControl13;
		private MyTextEdit uiNameTextEdit;
		private MyLabelControl styleFieldsLabel;
		private MyTextEdit descriptionTextBox;
		private FormBottomPanel formBottomPanel1;
		private MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
		private MyGroupControlForArrowDialogs groupControl2;
		private MyGroupControlForArrowDialogs myGroupControl2;
		private MyHelperXtraTabPage advanced2TabPage;
		private MyGroupControlForArrowDialogs myGroupControl3;
		private MyCheckEdit hideHeadlineCheckEdit;
		private MyCheckEdit hideMainLabelCheckEdit;
		private MyLabelControl labelControl11;
		private LineUserControl lineUserControl3;
		private MyCheckEdit useOverflowYCheckBox;
		private MyLabelControl labelControl9;
		private MySpinEdit normalOrderPositionControl;
		private MySpinEdit overflowYValueControl;
		private MyTextEdit defaultViewTextName;
		private MyComboBoxEdit overflowYTypeComboBox;
		private MyLabelControl myLabelControl1;
		private MyComboBoxEdit rootCategoryComboBox;
		private MyCheckEdit isLruCapableCheckEdit;
		private MyLabelControl myLabelControl2;
		private MyMemoEdit allowedAreasTextBox;
		private MyCheckEdit treatAsWidgetCheckBox;
		private MyCheckEdit nameRequiredCheckEdit;
		private MyBarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonSelectLargeImage;
		private BarButtonItem buttonNoLargeImage;
		private MyPopupMenu popupMenuLargeImage;
		private MyDropDownButton buttonLargeImageOptions;
		private MyHelperXtraTabPage manufacturerTabPage;
		private MyGroupControlForArrowDialogs myGroupControl1;
		private MyCheckEdit includeInSiteSearchIndexCheckEdit;
		private MyCheckEdit isUserSelectableCheckBox;
		private MyCheckEdit cacheArticleCheckBox;
		private MyLabelControl myLabelControl3;
		private MyLabelControl myLabelControl4;
		private MyLabelControl myLabelControl5;
		private MyComboBoxEdit requiredLicenseComboBox;
		private MyComboBoxEdit visibilityComboBox;
		private MyComboBoxEdit metaInfoComboBox;
		private MyHelperXtraTabPage advanced3TabPage;
		private MyGroupControlForArrowDialogs myGroupControl4;
		private MyCheckEdit setDialogHeightCheckEdit;
		private MySpinEdit dialogHeightSpinEdit;
		private MyCheckEdit setDialogWidthCheckEdit;
		private MyComboBoxEdit dialogHeightTypeComboBox;
		private MySpinEdit dialogWidthSpinEdit;
		private MyComboBoxEdit dialogWidthTypeComboBox;
		private MyCheckEdit canResizeDialogCheckEdit;
		private MyTextEdit dialogCaptionTextEdit;
		private MyLabelControl myLabelControl6;
		private MyLabelControl defaultsLabel;
		private MyMemoEdit defaultsMemoEdit;
		private MyHelperXtraTabPage manufacturer2TabPage;
		private MyGroupControlForArrowDialogs myGroupControl5;
		private MyLabelSmallControl infoLabel;
		private MyCheckEdit isInlineEditingStyleCheckEdit;
		private MyLabelControl myLabelControl7;
		private MyCheckEdit limitArticlesCheckEdit;
		private MySpinEdit limitArticlesSpinEdit;
		private MyCheckEdit canEntailCheckBox;
		private MyScrollableControl xtraScrollableControl1;

		public PageItemStyleEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Is false when `_style` is null or is not a database style, so database-only code in
		/// InitiallyFillLists is skipped.
		/// </summary>
		private bool isDatabaseStyle
		{
			get { return _style is WebDatabaseStyle; }
		}

		private bool isArticleStyle
		{
			get { return _style is WebArticleStyle; }
		}

		/// <summary>
		/// Yields null unless `_style` is a WebDatabaseStyle, so callers guard with isDatabaseStyle
		/// first.
		/// </summary>
		private WebDatabaseStyle databaseStyle
		{
			get { return _style as WebDatabaseStyle; }
		}

		private WebArticleStyle articleStyle
		{
			get { return _style as WebArticleStyle; }
		}

		/// <summary>
		/// Must be called before the form loads its lists, because InitiallyFillLists dereferences
		/// `_style` without a null check. The sort combo is shared with the fields control, and
		/// InitiallyFillLists later selects an entry in it.
		/// </summary>
		public void Initialize(WebStyleBase style, bool openForCopy)
		{
			_style = style;
			_openForCopy = openForCopy;
			styleFieldsEditControl.Initialize(style, sortComboBox);
		}

		/// <summary>
		/// Does nothing in the designer, while the host is exiting, or when the controller declines
		/// this update request.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignMode && !((RuntimeBaseHost)MainHost.Current).IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				// The fields control refreshes first. If its OmitUpdate flag is set, every enabled
				// state below keeps its previous value.
				styleFieldsEditControl.PerformUpdateUI(null);
				if (!styleFieldsEditControl.OmitUpdate)
				{
					// OK needs a non-blank name and category text, and index above 0 in both
					// combos. Index 0 of the root combo is the empty placeholder, so a name of "
					// " (empty after Trim) or a placeholder selection keeps OK disabled.
					buttonOK.Enabled = 
						!string.IsNullOrEmpty(nameTextBox.Text.Trim()) && 
						!string.IsNullOrEmpty(categoryComboBox.Text.Trim()) && 
						rootCategoryComboBox.SelectedIndex > 0 && categoryComboBox.SelectedIndex > 0;
					// Index 0 is where a random-order database style is shown, so a direction has
					// no meaning there.
					sortDescendingCheckBox.Enabled = !(sortComboBox.SelectedIndex == 0);
					buttonNoLargeImage.Enabled = !(largeImagePreviewControl.Image == null);
					// RSS default and default view name apply only to article styles, and are
					// disabled for database styles.
					includeInRssFeedByDefaultCheckBox.Enabled = defaultViewTextName.Enabled = isArticleStyle;
					// Each checkbox gates its paired value and unit controls. For example,
					// unchecking the overflow option disables both the overflow amount and its
					// type.
					overflowYValueControl.Enabled = overflowYTypeComboBox.Enabled = useOverflowYCheckBox.Checked;
					dialogWidthSpinEdit.Enabled = dialogWidthTypeComboBox.Enabled = setDialogWidthCheckEdit.Checked;
					dialogHeightSpinEdit.Enabled = dialogHeightTypeComboBox.Enabled = setDialogHeightCheckEdit.Checked;
					limitArticlesSpinEdit.Enabled = limitArticlesCheckEdit.Checked;
				}
			}
		}

		/// <summary>
		/// Runs base filling first, then the fields control. The fields control goes before the
		/// sort selection below, which looks up items in the shared sort combo.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			styleFieldsEditControl.InitiallyFillLists();

			_ignoreRootCategoryChanged = true;
			rootCategoryComboBox.Properties.Items.Clear();
			// Index 0 is a wrapper with no Category. DoUpdateUI treats this index as "nothing
			// chosen".
			rootCategoryComboBox.Properties.Items.Add(new RootCategoryWrapper());
			var list = _style.WebProject.WidgetsWebProject.SettingsGeneral.RootStyleCategories;
			// MRU categories are left out of the root list.
			foreach (var category in list.Where(rc => !rc.IsMruCategory))
			{
				rootCategoryComboBox.Properties.Items.Add(new RootCategoryWrapper {Category = category});
			}
			// Starts on the placeholder, then rebuilds the child category list to match it.
			rootCategoryComboBox.SelectedIndex = 0;
			fillChildCategoriesList();
			_ignoreRootCategoryChanged = false;

			if (isDatabaseStyle)
			{
				if (databaseStyle.SortType == DatabaseSortType.RandomOrder)
				{
					sortComboBox.SelectedIndex = 0;
				}
				else
				{
					// IndexOf returns -1 when SortBy is not among the combo items, which leaves no
					// sort entry selected.
					sortComboBox.SelectedIndex = sortComboBox.Properties.Items.IndexOf(databaseStyle.SortBy);
				}
			}

			if (_openForCopy)
			{
				// The copy gets a new name derived from the source style name and is always
				// renamable.
				nameTextBox.Text = string.Format(Resources.Str_UIPageItems_CopyOfStyle,
				                                 _style.Name);
				setNameReadOnly(false);
			}

			if (isArticleStyle)
			{
				Text = Resources.Str_UIPageItems_EditArticleStyle;
				sortPanel.Visible = false;
				// Hiding the sort panel frees space, so the fields control grows down to the
				// panel's bottom edge. For example, with the panel bottom at 400 and the control
				// bottom at 340, Height grows by 60.
				styleFieldsEditControl.Height += sortPanel.Bottom - styleFieldsEditControl.Bottom;
				// The name is unlocked only when no page item uses this article style. Otherwise
				// it keeps its initial read-only state unless a later branch unlocks it.
				if (!MainHost.Current.WebProject.StyleManager.IsArticleStyleUsed(_style.Name))
				{
					setNameReadOnly(false);
				}
			}
			else
			{
				Text = Resources.Str_UIPageItems_EditDatabaseStyle;
				if (!MainHost.Current.WebProject.StyleManager.IsDatabaseStyleUsed(_style.Name))
				{
					setNameReadOnly(false);
				}
			}

			// Manufacturer installations may always rename and keep both manufacturer tabs. Other
			// installations have those tabs removed.
			if (((RuntimeBaseHost)MainHost.Current).IsManufacturerInstallation)
			{
				setNameReadOnly(false);
			}
			else
			{
				tabControl.TabPages.Remove(manufacturerTabPage);
				tabControl.TabPages.Remove(manufacturer2TabPage);
			}

			infoLabel.Text = _style.PageItemMetaInfoInternalInformation;

			// Each combo is cleared, then gets one description/value tuple for every enum value.
			// Clearing first means a repeated call does not duplicate entries.
			dialogWidthTypeComboBox.Properties.Items.Clear();
			foreach (WebStyleBase.DialogSizeType item in Enum.GetValues(typeof(WebStyleBase.DialogSizeType)))
			{
				dialogWidthTypeComboBox.Properties.Items.Add(
					new MyTuple<string, WebStyleBase.DialogSizeType>(
						StringHelper.GetEnumDescription(item), item));
			}
			dialogHeightTypeComboBox.Properties.Items.Clear();
			foreach (WebStyleBase.DialogSizeType item in Enum.GetValues(typeof(WebStyleBase.DialogSizeType)))
			{
				dialogHeightTypeComboBox.Properties.Items.Add(
					new MyTuple<string, WebStyleBase.DialogSizeType>(
						StringHelper.GetEnumDescription(item), item));
			}
			overflowYTypeComboBox.Properties.Items.Clear();
			foreach (WebStyleBase.OverflowYType item in Enum.GetValues(typeof(WebStyleBase.OverflowYType)))
			{
				overflowYTypeComboBox.Properties.Items.Add(
					new MyTuple<string, WebStyleBase.OverflowYType>(
						StringHelper.GetEnumDescription(item), item));
			}

			// These three combos are filled only in manufacturer installations, the only case
			// where their tabs stay. Unlike the combos above, they are not cleared first.
			if (((RuntimeBaseHost)MainHost.Current).IsManufacturerInstallation)
			{
				foreach (PageItemMetaInfo item in Enum.GetValues(typeof(PageItemMetaInfo)))
				{
					metaInfoComboBox.Properties.Items.Add(new MetaInfoWrapper(item));
				}

				foreach (WebStyleVisibilityKind item in Enum.GetValues(typeof(WebStyleVisibilityKind)))
				{
					visibilityComboBox.Properties.Items.Add(new VisibilityWrapper(item));
				}

				foreach (FeatureTypes item in Enum.GetValues(typeof(FeatureTypes)))
				{
					requiredLicenseComboBox.Properties.Items.Add(new FeatureTypesWrapper(item));
				}
			}
		}
	}
}
