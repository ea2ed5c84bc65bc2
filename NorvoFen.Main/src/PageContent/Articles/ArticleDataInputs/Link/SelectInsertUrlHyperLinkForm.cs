/*
 * A modal DevExpress dialog that lets the user pick a hyperlink target of one of four kinds: an
 * external address typed with history autocomplete, a page or article chosen from a tree copied
 * from the main window, a file asset, or an image asset with a preview. The caller constructs it,
 * passes permission flags and the current link to Initialize, shows it, and reads GetResult
 * afterwards. Initialize builds the header items; Load removes disallowed tabs, picks the starting
 * tab from the object type detected in the URL, and sizes the form. Every tab change and input
 * refreshes the OK button through PerformUpdateUI, which ends in DoUpdateUI, and the form height
 * is set per tab from heights measured once in the constructor, less the options panel when the
 * persisted wantShowOptions flag is off. The OK handler writes the chosen URL, display name and
 * check states into one shared _result, which GetResult then maps to a target value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MoreLinq;
using Transitions;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Tools.Imaging;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.Main.App;
using NorvoFen.Main.Assets.Files.Other;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Html;
using NorvoFen.Main.Html.Helper.ImageLinkAdjustment;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.PageSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleSelect;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link
{
	public class SelectInsertUrlHyperLinkForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Used as the Tag of header items to map them back to tab pages.
		/// </summary>
		private enum TabType
		{
			External,
			Internal,
			File,
			Image,
		}

		/// <summary>
		/// Spacing in pixels kept between controls when the form is shrunk.
		/// </summary>
		private const int Distance = 9;

		/// <summary>
		/// Keyed by "urlEnterForm". fillHistory reads its ordered entries into the address box's
		/// autocomplete source, and the closing handler adds the trimmed address and saves when the
		/// form closes on the external tab.
		/// </summary>
		private readonly ExternalUrlHistoryController _historyController = new ExternalUrlHistoryController("urlEnterForm");
		/// <summary>
		/// One result object for the dialog's lifetime. Initialize seeds it from the caller's link,
		/// and buttonOK_Click or buttonNoLink_Click overwrite it. GetResult derives Target and
		/// clears fields for the no-link case, then hands out this same instance.
		/// </summary>
		private readonly UrlEnterResult _result = new UrlEnterResult();

		/// <summary>
		/// Being readonly, this can only be set in the constructor. So on every new instance it is
		/// false when checked, and the heights are measured once, from the untouched designer
		/// layout.
		/// </summary>
		private readonly bool _recordedHeights;

		private readonly FocusAndHoverBorderEnabler _enabler = new FocusAndHoverBorderEnabler();


		/// <summary>
		/// Object ID string of the chosen file or image asset, without query string. The file and
		/// image tabs share this field, so an ID of one kind left here keeps OK disabled on the
		/// other tab. Initializing either tab resets it from _result.Url.
		/// </summary>
		private string _assetObjectID;

		/// <summary>
		/// The tab shown before the latest change. Load sets it to the starting tab, and
		/// tabControl_SelectedPageChanged reads it to pick the check boxes to copy from, then moves
		/// it to the new tab. It is null until Load assigns it, so a tab change made earlier inside
		/// Load copies nothing.
		/// </summary>
		private XtraTabPage _currentTabPage;
		/// <summary>
		/// Set by the Shown handler. Until then, height changes ask for a deferred centering.
		/// </summary>
		private bool _everShown;
		/// <summary>
		/// Set by checkNotifyWantCenterToParent before the first Shown. The end of Load centers the
		/// form when it is set and then clears it.
		/// </summary>
		private bool _postPonedWantCenterToParent;

		/// <summary>
		/// Form heights per tab, recorded in the constructor with the options panels expanded.
		/// reorderLinks may lower all of them by the same amount when the header is hidden, and the
		/// tab handlers subtract the options panel height when options are collapsed.
		/// </summary>
		private int _externalHeight;
		private int _fileHeight;
		/// <summary>
		/// Count of options toggles whose height reset has not run. buttonOptions_Click raises it
		/// after each toggle, and the height-setting expand/collapse methods set it back to zero.
		/// handleTabPageChangedTo passes setHeight only while it is above zero.
		/// </summary>
		private int _heightAccu;
		/// <summary>
		/// The image tab has two heights. The preview panel's visibility, set by
		/// updateImageTabDisplay, decides which one the height code uses.
		/// </summary>
		private int _imageHeightWithPreview;
		private int _imageHeightWithoutPreview;
		private int _internalHeight;
		/// <summary>
		/// Permission flags and starting link values. It is a default instance until Initialize
		/// replaces it, and Load, DoUpdateUI and GetResult read it again later.
		/// </summary>
		private UrlEnterInformation _information = new UrlEnterInformation();
		/// <summary>
		/// True only while handleTabPageChangedTo moves the header selection, so the header's
		/// change event does not select a tab a second time.
		/// </summary>
		private bool _ignoreHeaderIndexChanged;

		/// <summary>
		/// Holds components created with it, such as the popup menu and bar manager, and is
		/// disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNoLink;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu filePopupMenu;
		private DevExpress.XtraBars.BarButtonItem buttonImportFile2;
		private DevExpress.XtraBars.BarButtonItem buttonSelectExistingFile;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		/// <summary>
		/// The designer order of pages is External, Internal, File, Image. applyConstraints removes
		/// the pages the flags forbid, and the remaining indices are used as header positions.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabControl tabControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage internTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsInternal;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit internNewWindowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit internNoFollowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit articleComboBox;
		/// <summary>
		/// Its tree is filled from the main window's page tree when the internal tab is
		/// initialized. Selecting a node raises AfterSelect, which resets the article list.
		/// </summary>
		private NorvoFen.Main.PageContent.Articles.ArticleDataInputs.PageSelect.PageSelectTreeControl pageTreeControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage externTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit externUrlTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsExternal;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit externNewWindowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit externNoFollowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage fileTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton buttonImportFile;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsFile;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit fileNewWindowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit fileNoFollowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit fileTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage imageTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel imagePreviewPanel;
		private NorvoFen.Main.Assets.Images.Main.LightweightImagePreviewControl imagePreviewControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsImage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit imageNewWindowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit imageNoFollowCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit imageTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl4;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl tabContainerPanel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonImportImage;
		/// <summary>
		/// Header strip whose items carry a TabType in Tag. reorderLinks fills it, and
		/// textTabsSmallControl1_SelectedIndexChanged maps a clicked item back to a tab page.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Specialized.InDialogTabHeaderControl.MyInDialogTabHeaderControl textTabsSmallControl1;
		/// <summary>
		/// Footer toggle for the options panels. DoUpdateUI hides it when canExpandCollapse finds
		/// nothing to show.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
		/// <summary>
		/// Extra query text for internal links. DoUpdateUI disables it once an article is chosen,
		/// and buttonOK_Click then passes an empty string in its place.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit queryStringTextEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit externButtonMoreOptions;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit internButtonMoreOptions;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl pageTreeBorderPanel;

		/// <summary>
		/// Persisted across dialogs, so the options panels open as they were last left.
		/// </summary>
		private static bool wantShowOptions
		{
			// RestoreValue is given false as its default, so options start collapsed when nothing
			// has been saved yet.
			get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("UrlEnterFormNew.ShowOptions", false)); }
			// Each toggle writes straight to the persisted store, and the getter re-reads it, so
			// all four tabs see the same value.
			set { PersistanceHelper.SaveValue("UrlEnterFormNew.ShowOptions", value); }
		}

		public SelectInsertUrlHyperLinkForm()
		{
			InitializeComponent();

			// Everything below touches runtime services or measures the layout, so it is skipped
			// in the designer. In design mode the height fields stay at zero.
			if (!DesignModeHelper.IsDesignMode)
			{
				pageTreeControl.TreeView.IsSimpleMode = true;

				// A double-click in the tree first refreshes the OK state. It then runs the same
				// handler as the OK button only if the selected node would enable OK, so a
				// forbidden page or a non-page node is ignored.
				pageTreeControl.ExternalDoubleClickHandler =
					() =>
					{
						PerformUpdateUI(null);

						if (buttonOK.Enabled)
							buttonOK_Click(null, null);
					};

				_enabler.Attach(pageTreeControl, false, true);

				// Suggest mode with a custom source: the suggestions come only from the history
				// that fillHistory loads.
				DevExpressHelper.MakeAutoComplete(externUrlTextBox, AutoCompleteMode.Suggest, AutoCompleteSource.CustomSource);

				// Each tab needs its own form height. They are all taken once from the designer
				// layout, before applyConstraints or reorderLinks move anything, because later
				// code subtracts from these values.
				if (!_recordedHeights)
				{
					_recordedHeights = true;

					// Slack between the URL box and the options panel in the designer layout. With
					// the designer positions this is 440 - (24 + 30) - 9 = 377, so the external
					// tab form is 377 px shorter than the designer height.
					var h1 = panelOptionsExternal.Top - externUrlTextBox.Bottom - Distance;
					// With the designer positions: 412 - (61 + 26) - 9 = 316.
					var h2 = panelOptionsFile.Top - buttonImportFile.Bottom - Distance;
					// Measured below the preview panel: 412 - (104 + 86) - 9 = 213. The image tab
					// keeps that extra room when a preview exists.
					var h3 = panelOptionsImage.Top - imagePreviewPanel.Bottom - Distance;
					// Measured below the import button, for an image without a preview: 412 - (61
					// + 26) - 9 = 316.
					var h4 = panelOptionsImage.Top - buttonImportImage.Bottom - Distance;

					_externalHeight = Height - h1;
					// The internal tab keeps the full designer height because the page tree fills
					// the space.
					_internalHeight = Height;
					_fileHeight = Height - h2;
					_imageHeightWithPreview = Height - h3;
					// Without a preview the image tab is 103 px shorter than with one: 316 - 213,
					// which is the preview panel's 86 px plus its 17 px gap below the import
					// button.
					_imageHeightWithoutPreview = Height - h4;
				}

				WantAutoPositionWhenClippedDuringSizeChange = true;
			}
		}

		/// <summary>
		/// Called from Initialize, before Load removes tab pages, so it works on the designer
		/// layout and on the heights the constructor recorded.
		/// </summary>
		private void reorderLinks()
		{
			var _barsList = new List<BaseHeaderItemInfo>();

			if (_information.CanEnterExternalUrl)
				_barsList.Add(new BaseHeaderItemInfo { Title = "Extern", Tag = TabType.External });

			if (_information.CanSelectPages)
				_barsList.Add(new BaseHeaderItemInfo { Title = "Seite", Tag = TabType.Internal });

			if (_information.CanSelectFileAssets)
				_barsList.Add(new BaseHeaderItemInfo { Title = "Datei", Tag = TabType.File });

			if (_information.CanSelectImageAssets)
				_barsList.Add(new BaseHeaderItemInfo { Title = "Bild", Tag = TabType.Image });

			if (_barsList.Count <= 1)
			{
				// Die Leiste muss völlig verschwinden, wenn ein Element fehlt, da im Image-Design das
				// TextTabsSmallControl nicht angezeigt wird, und bei der Pixelkalkulation werden ein paar
				// Pixel zu wenig abgezogen.
				textTabsSmallControl1.Visible = false;

				// With the designer layout tabContainerPanel starts at 43, so h = 34. The tab area
				// moves up to Distance and the form shrinks by the same amount.
				var h = tabContainerPanel.Top - Distance;
				tabContainerPanel.Top = Distance;
				tabContainerPanel.Height += h;
				// Height drops by 34 while tabContainerPanel grows by 34, so the tab pages
				// themselves keep their size.
				Height -= h;

				// Every stored tab height must shrink by h as well. Otherwise the next tab switch
				// would restore the taller height and leave an empty strip.
				_imageHeightWithPreview -= h;
				_imageHeightWithoutPreview -= h;
				_fileHeight -= h;
				_externalHeight -= h;
				_internalHeight -= h;

				// With exactly one tab left, the window title names the link kind in place of the
				// hidden header.
				if (_barsList.Count == 1)
				{
					// Each Tag set above is a boxed TabType, so this cast holds for these items.
					switch ((TabType)_barsList[0].Tag)
					{
						case TabType.External:
							Text = Resources.ExternalLink;
							break;
						case TabType.Internal:
							Text = Resources.InternalLink;
							break;
						case TabType.File:
							Text = Resources.FileLink;
							break;
						case TabType.Image:
							Text = Resources.ImageLink;
							break;
						default:
							Text = Text;
							break;
					}
				}
			}

			// The header items follow the fixed order External, Internal, File, Image, and only
			// allowed tabs are listed.
			textTabsSmallControl1.SetItems(_barsList.ToArray(), 0);
		}

		/// <summary>
		/// Worked cases: with no-follow and link target both disallowed and no page tab, this
		/// returns false and the footer toggle hides. With the same two disallowed but pages and
		/// articles allowed, the second clause returns true, because the internal options panel
		/// still holds the article combo.
		/// </summary>
		private bool canExpandCollapse()
		{
			// The options toggle shows when a no-follow or link-target option can be entered, or
			// when the internal tab has article or query-string options.
			return !(_information != null && !_information.CanEnterNoFollow && !_information.CanEnterLinkTarget) ||
			       (_information.CanSelectPages && (_information.CanSelectArticles || _information.CanEnterAdditionalQueryString));
		}

		/// <summary>
		/// Runs on each PerformUpdateUI call. Depending on the selected tab, it touches only the OK
		/// button, the options toggle and the query field.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
				return;

			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			buttonOptions.Visible = canExpandCollapse();

			if (tabControl.SelectedTabPage == internTabPage)
			{
				// OK is enabled only for a page node, never an article node. ForbiddenPageID <= 0
				// means no page is excluded, so a positive value blocks only that one page.
				if (pageTreeControl.TreeView.SelectedNode != null &&
					pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page &&
						((_information.ForbiddenPageID <= 0) || (_information.ForbiddenPageID != pageTreeControl.TreeView.SelectionInfo.PageID)))
				{
					buttonOK.Enabled = true;
				}
				else
				{
					buttonOK.Enabled = false;
				}

				// Extra query text applies only when "whole page" (index 0) or nothing is
				// selected. Once an article is chosen the field is disabled, and buttonOK_Click
				// then drops its text.
				queryStringTextEdit.Enabled = (articleComboBox.SelectedIndex <= 0);
			}
			else if (tabControl.SelectedTabPage == externTabPage)
			{
				// Trim makes an address of only spaces count as empty, so OK stays disabled for
				// it.
				buttonOK.Enabled = !string.IsNullOrEmpty(externUrlTextBox.Text.Trim());
			}
			else if (tabControl.SelectedTabPage == fileTabPage)
			{
				string assetID;
				// The file and image tabs accept only an object ID of the matching asset kind. A
				// null or empty ID, or an ID of the other kind, keeps OK disabled.
				var objectType = WebHelper.DetectObjectType(_assetObjectID, out assetID);

				buttonOK.Enabled = (objectType == ObjectType.FileAsset);
			}
			else if (tabControl.SelectedTabPage == imageTabPage)
			{
				string assetID;
				var objectType = WebHelper.DetectObjectType(_assetObjectID, out assetID);

				buttonOK.Enabled = (objectType == ObjectType.ImageAsset);
			}
			else
			{
				// Every tab page is covered above, so reaching this means an unexpected page is
				// selected.
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Must be called before the form loads. Load and DoUpdateUI read the flags and the _result
		/// values set here, and reorderLinks inside it changes the stored heights.
		/// </summary>
		public void Initialize(UrlEnterInformation information)
		{
			_information = information;

			// The incoming values are copied into _result, which the dialog edits and hands back.
			// If the dialog is cancelled, no handler overwrites these copies.
			_result.Url = _information.Url;
			_result.NoFollow = _information.NoFollow;
			_result.Target = _information.Target;
			// The attributes pass through untouched unless the More dialog is confirmed.
			_result.AdditionalHtmlAttributes = _information.AdditionalHtmlAttributes;

			// Image links are converted back to their stored form before any object-type detection
			// runs on the URL.
			_result.Url = ImageLinkHtmlEditingAdjuster.AdjustImageLinks(_result.Url,
				ImageLinkAdjustmentStartStopMode.Stop);

			// A null or empty target means the same window.
			if (String.IsNullOrEmpty(_information.Target))
			{
				_result.NewWindow = false;
			}
			else
			{
				var target = _information.Target.Trim().ToLowerInvariant();

				// Only "_blank" and "_new" count as a new window, ignoring case and surrounding
				// spaces. Any other target, such as "_self", clears the checkbox.
				_result.NewWindow = ((target == "_blank") || (target == "_new"));
			}

			// Both "More" links follow the same flag. The file and image tabs have no such link.
			externButtonMoreOptions.Visible = internButtonMoreOptions.Visible = _information.CanEnterMoreHtmlAttributes;

			// This must run after _information is set, because it reads the permission flags and
			// may shrink the stored heights.
			reorderLinks();
		}


		/// <summary>
		/// Meant for use after the dialog closes. It rewrites _result in place and returns the same
		/// instance. The mapping reads only NewWindow, ClosedWithNoUrl and one flag, so a second
		/// call gives the same values.
		/// </summary>
		public UrlEnterResult GetResult()
		{
			// Example: after "No link", Url and Target end up null and NoFollow false. After OK on
			// the external tab with New window checked, Url stays and Target becomes "_blank".
			_result.Url = _result.ClosedWithNoUrl ? null : _result.Url;
			// Target mapping: "No link" gives null. New window gives "_blank". Otherwise the
			// result is "_self" or an empty string, depending on ReturnSameWindowAsTargetSelf.
			_result.Target =
				_result.ClosedWithNoUrl
					? null
					: _result.NewWindow
						? "_blank"
						: _information.ReturnSameWindowAsTargetSelf
							? "_self"
							: string.Empty;
			// No-follow can only stay set when a link is actually returned.
			_result.NoFollow = !_result.ClosedWithNoUrl && _result.NoFollow;

			return _result;
		}

		/// <summary>
		/// Called at the start of Load, before any tab is initialized. It hides the no-link button,
		/// removes forbidden tab pages and closes up the hidden rows of the internal options panel.
		/// That panel shrinks from the top, so its bottom edge stays put.
		/// </summary>
		private void applyConstraints()
		{
			disableAnchors();

			try
			{
				if (!_information.HasNoLinkButton)
					buttonNoLink.Visible = false;

				// Removing pages keeps the remaining ones in designer order, External, Internal,
				// File, Image, which is the same order reorderLinks used for the header items.
				if (!_information.CanEnterExternalUrl)
				{
					tabControl.TabPages.Remove(externTabPage);
				}

				if (!_information.CanSelectFileAssets)
				{
					tabControl.TabPages.Remove(fileTabPage);
				}

				if (!_information.CanSelectImageAssets)
				{
					tabControl.TabPages.Remove(imageTabPage);
				}

				if (!_information.CanSelectPages)
				{
					tabControl.TabPages.Remove(internTabPage);
				}

				// With designer positions the article combo sits at 0 and the new-window row at
				// 37, so h1 is 37 and the rows below move up by 37.
				if (!_information.CanSelectArticles)
				{
					//Observe dependency.
					var h1 = internNewWindowCheckEdit.Top - articleComboBox.Top;

					articleComboBox.Visible = false;
					internNewWindowCheckEdit.Top -= h1;
					internNoFollowCheckEdit.Top -= h1;
					queryStringTextEdit.Top -= h1;
					panelOptionsInternal.Height -= h1;
					// Load later calls expandCollapsePanelOptionsInternal, which assigns the tree
					// height outright from the panel's new top.
					panelOptionsInternal.Top += h1;
					// The page tree grows down to 16 px above the options panel's new top. Every
					// block repeats this so the gap stays the same whatever is hidden.
					pageTreeBorderPanel.Height += panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16;
				}

				if (!_information.CanEnterLinkTarget)
				{
					internNewWindowCheckEdit.Visible = false;
					externNewWindowCheckEdit.Visible = false;
					fileNewWindowCheckEdit.Visible = false;
					imageNewWindowCheckEdit.Visible = false;

					//Observe dependency.
					var h2 = internNoFollowCheckEdit.Top - internNewWindowCheckEdit.Top;

					// h2 is 59 - 37 = 22 with designer positions. The difference is the same
					// whether or not the article block ran, since both rows moved by h1.
					internNoFollowCheckEdit.Top -= h2;
					queryStringTextEdit.Top -= h2;
					panelOptionsInternal.Height -= h2;
					panelOptionsInternal.Top += h2;
					pageTreeBorderPanel.Height += panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16;
				}

				if (!_information.CanEnterNoFollow)
				{
					internNoFollowCheckEdit.Visible = false;
					externNoFollowCheckEdit.Visible = false;
					fileNoFollowCheckEdit.Visible = false;
					imageNoFollowCheckEdit.Visible = false;

					//Observe dependency.
					var h3 = queryStringTextEdit.Top - internNoFollowCheckEdit.Top;

					// h3 is 85 - 59 = 26 with designer positions. It is again unchanged by earlier
					// blocks, because both rows moved together.
					queryStringTextEdit.Top -= h3;
					panelOptionsInternal.Height -= h3;
					panelOptionsInternal.Top += h3;
					pageTreeBorderPanel.Height += panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16;

					// On the other tabs only the new-window box remains, and it moves down by h3
					// inside its options panel.
					externNewWindowCheckEdit.Top += h3;
					fileNewWindowCheckEdit.Top += h3;
					imageNewWindowCheckEdit.Top += h3;
				}

				if (!_information.CanEnterAdditionalQueryString)
				{
					queryStringTextEdit.Visible = false;
					// The 7 px is the spacing above the query field inside the options panel.
					var h4 = queryStringTextEdit.Height + 7;
					// With the 30 px field, h4 is 37.
					panelOptionsInternal.Height -= h4;
					panelOptionsInternal.Top += h4;
					pageTreeBorderPanel.Height += panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16;
				}
			}
			finally
			{
				enableAnchors();
			}
		}

		/// <summary>
		/// Holds a control together with the anchor it had before a layout change, so the anchor
		/// can be restored afterwards.
		/// </summary>
		private sealed class DisableInfo
		{
			public Control Control { get; set; }

			public AnchorStyles OriginalAnchor { get; set; }
		}

		private readonly List<DisableInfo> _itemsToDisable = new List<DisableInfo>();

		private void disableAnchors()
		{
		}

		private void enableAnchors()
		{
			// Restores each recorded control's anchor. Nothing is recorded into _itemsToDisable
			// here, so the list stays empty.
			_itemsToDisable.ForEach(item => item.Control.Anchor = item.OriginalAnchor);
		}

		/// <summary>
		/// Used by initializeInternTabPage after the article's page has been selected in the tree.
		/// </summary>
		private void selectArticleByID(int articleID)
		{
			// A count of one or less means only the "whole page" entry is present, so the list is
			// rebuilt for the selected page before searching.
			if (articleComboBox.Properties.Items.Count <= 1)
			{
				fillArticlesList();
				fillArticlesListOthers();
			}

			// Items are MyTuple pairs of label and article ID. The first pair with a matching ID
			// is selected, and the method returns.
			foreach (MyTuple<string, int> articleNameIDPair in
				articleComboBox.Properties.Items.Cast<MyTuple<string, int>>()
					.Where(articleNameIDPair => articleNameIDPair.Item2 == articleID))
			{
				articleComboBox.SelectedItem = articleNameIDPair;

				return;
			}

			// If the article is not found, the combo falls back to "whole page" (index 0). An
			// empty list gives -1.
			articleComboBox.SelectedIndex = (articleComboBox.Properties.Items.Count > 0 ? 0 : -1);
		}

		/// <summary>
		/// Copies both states from the given pair to all four tab pairs, the source included, so
		/// every tab shows the user's last choice.
		/// </summary>
		private void syncOptionsFrom(CheckEdit newWindow, CheckEdit noFollow)
		{
			externNewWindowCheckEdit.Checked = newWindow.Checked;
			internNewWindowCheckEdit.Checked = newWindow.Checked;
			fileNewWindowCheckEdit.Checked = newWindow.Checked;
			imageNewWindowCheckEdit.Checked = newWindow.Checked;

			externNoFollowCheckEdit.Checked = noFollow.Checked;
			internNoFollowCheckEdit.Checked = noFollow.Checked;
			fileNoFollowCheckEdit.Checked = noFollow.Checked;
			imageNoFollowCheckEdit.Checked = noFollow.Checked;

			// The expanded or collapsed state is reapplied without animation and without setting
			// the height; the tab-change handler sets the height.
			expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType.Off, wantShowOptions);
			expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Off, wantShowOptions, false);
			expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Off, wantShowOptions, false);
			expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, false);
		}

		/// <summary>
		/// Shows the readable name of a file-asset ID and enables the box. Any other ID, including
		/// null or an image ID, disables it and shows the no-file text.
		/// </summary>
		private void updateFileTabDisplay()
		{
			var found = false;

			string assetID;
			var objectType = WebHelper.DetectObjectType(_assetObjectID, out assetID);

			if (objectType == ObjectType.FileAsset)
			{
				fileTextBox.Enabled = true;
				fileTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Instance.Project);

				found = true;
			}

			if (!found)
			{
				fileTextBox.Enabled = false;
				fileTextBox.Text = Resources.NoFileSelected;
			}
		}

		/// <summary>
		/// Works like the file display, plus the preview. The panel is shown only when the image
		/// asset is found and has a Preview1 file, which is loaded with the project's color-profile
		/// setting.
		/// </summary>
		private void updateImageTabDisplay()
		{
			var found = false;

			string assetID;
			var objectType = WebHelper.DetectObjectType(_assetObjectID, out assetID);

			if (objectType == ObjectType.ImageAsset)
			{
				imageTextBox.Enabled = true;
				imageTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Instance.Project);

				found = true;

				// assetID comes from DetectObjectType above and is the bare ID used for the
				// lookup.
				var imageAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(assetID);

				if (imageAsset != null && imageAsset.DoesFileExist(ImageFileVersion.Preview1))
				{
					var loader = new ZetaImagingLoaderSaver();

					imagePreviewControl.DisplayImage(loader.LoadImage(new ZlpFileInfo(imageAsset.GetFilePath(ImageFileVersion.Preview1)),
						imageAsset.WebProject.SettingsImages.LoadImagesWithColorProfile, null));

					imagePreviewPanel.Visible = true;
				}
				else
				{
					imagePreviewPanel.Visible = false;
				}
			}

			if (!found)
			{
				imageTextBox.Enabled = false;
				imageTextBox.Text = Resources.NoImageSelected;
				imagePreviewPanel.Visible = false;
			}
		}

		/// <summary>
		/// fillArticlesListOthers only appends, so a page with no articles keeps a single item and
		/// is queried again on each open.
		/// </summary>
		private void articleComboBox_QueryPopUp(object sender, CancelEventArgs e)
		{
			// The article list is filled lazily when the combo first opens.
			// pageTreeControl_AfterSelect resets it to the single "whole page" entry.
			if (articleComboBox.Properties.Items.Count <= 1)
				fillArticlesListOthers();
		}

		/// <summary>
		/// Clears the combo and leaves only the whole-page entry. pageTreeControl_AfterSelect and
		/// selectArticleByID call it, so an article chosen for one page never stays selected after
		/// another page is picked.
		/// </summary>
		private void fillArticlesList()
		{
			articleComboBox.Properties.Items.Clear();

			articleComboBox.Properties.Items.Add(
				new MyTuple<string, int>(Resources.WholePage, 0));

			// Index 0 is always "whole page" with ID 0. buttonOK_Click treats ID 0 as linking to
			// the page itself.
			articleComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Appends one item per article of the selected page, labelled through ArticleSelectForm
		/// with its zero-based position. Nothing is added when no page is selected, the page lookup
		/// finds nothing, or the article list is null. It does not clear the list, so callers run
		/// fillArticlesList first or rely on the list holding only the whole-page entry.
		/// </summary>
		private void fillArticlesListOthers()
		{
			if (pageTreeControl.TreeView.IsPageSelected)
			{
				var project = MainHost.Instance.Project;

				var currentPage = project.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID);

				// Without a valid page the list stays at "whole page" only.
				if (currentPage.IsNullOrEmpty())
					return;

				var articles = project.ArticleManager.GetArticles(currentPage, true);

				if (articles == null)
					return;

				articles
					.Index()
					.ForEach(
						pair =>
						{
							var article = pair.Value;
							var index = pair.Key;

							// The index is passed along so untitled articles still get a
							// distinguishable label.
							string s = ArticleSelectForm.GetArticleTitleOrSimilar(article, index);

							articleComboBox.Properties.Items.Add(
								new MyTuple<string, int>(s, article.ID));
						});
			}
		}

		private void initializeFileTabPage()
		{
			// The query string is stripped so the remainder can be detected as an asset object ID.
			// Any query text is dropped on these tabs.
			_assetObjectID = QueryStringHelper.RemoveQueryString(_result.Url);

			updateFileTabDisplay();
		}

		private void initializeImageTabPage()
		{
			// Initializing this tab, like the file tab, resets _assetObjectID from the URL passed
			// to Initialize, replacing any asset picked on the other tab.
			_assetObjectID = QueryStringHelper.RemoveQueryString(_result.Url);

			updateImageTabDisplay();
		}

		/// <summary>
		/// Loads the history, shows a plain address from the result and gives the address box
		/// focus.
		/// </summary>
		private void initializeExternTabPage()
		{
			fillHistory();

			if (!string.IsNullOrEmpty(_result.Url))
			{
				string assetID;
				// Detection runs on the URL without its query string, so a page ID with query text
				// is still recognised and kept out of the box.
				var objectType = WebHelper.DetectObjectType(QueryStringHelper.RemoveQueryString(_result.Url), out assetID);

				// Links to pages or assets are not shown as text. The box stays empty so the
				// object ID does not show up as an external address.
				if (objectType == ObjectType.None)
				{
					externUrlTextBox.Text = _result.Url;
				}
				// This refreshes OK even when the box was left empty.
				externUrlTextBox_TextChanged(null, null);
			}

			externUrlTextBox.Focus();
			externUrlTextBox.Select();
		}

		private void fillHistory()
		{
			// The disposed check skips the autocomplete update once the box has been torn down.
			if (!externUrlTextBox.IsDisposed)
			{
				string[] history = _historyController.GetOrderedHistory();

				// A fresh collection replaces the old one on every call, so history entries are
				// not added twice.
				externUrlTextBox.MaskBox.AutoCompleteCustomSource = new AutoCompleteStringCollection();
				externUrlTextBox.MaskBox.AutoCompleteCustomSource.AddRange(history);
			}
		}

		/// <summary>
		/// Copies the tree, restores the query field from the URL and selects the page of a page or
		/// article ID. A URL of any other kind leaves the tree unselected and the article list
		/// untouched.
		/// </summary>
		private void initializeInternTabPage()
		{
			var tree =
				((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView;

			// The tree is copied from the main window's page tree rather than loaded separately.
			pageTreeControl.TreeView.FillFromOther(tree, true);

			if (!string.IsNullOrEmpty(_result.Url))
			{
				string assetID;
				var objectType = WebHelper.DetectObjectType(QueryStringHelper.RemoveQueryString(_result.Url), out assetID);

				// The query text is kept separately so the page or article match works on the bare
				// ID.
				var query = QueryStringHelper.ExtractQueryString(_result.Url);

				queryStringTextEdit.Text = query;

				switch (objectType)
				{
					case ObjectType.Page:
						{
							var page = MainHost.Instance.Project.PageManager.GetPageByObjectID(assetID);

							if (!page.IsNullOrEmpty())
							{
								pageTreeControl.TreeView.SelectPage(
									new PageSelectInformation { PageID = page?.ID ?? 0, Source = PageSelectSource.Dialog });
							}
						} break;
					case ObjectType.Article:
						{
							var article = MainHost.Instance.Project.ArticleManager.GetArticleByObjectID(assetID);

							if (!article.IsNullOrEmpty())
							{
								var page = article.Page;

								if (!page.IsNullOrEmpty())
								{
									pageTreeControl.TreeView.SelectPage(
										new PageSelectInformation { PageID = page?.ID ?? 0, Source = PageSelectSource.Dialog });

									// The page must be selected first, because selectArticleByID
									// fills the article list from the selected page.
									selectArticleByID(article.ID);
								}
							}
						} break;
				}
			}
			else
			{
				// With no URL, the article list is reset and OK is refreshed as if a page had just
				// been selected.
				pageTreeControl_AfterSelect(null, null);
			}

			pageTreeControl.Focus();
			pageTreeControl.Select();
		}

		/// <summary>
		/// Runs for every selected-page change, including those made by Load and by the header
		/// handler. The new tab is sized first, and syncOptionsFrom then only toggles panel
		/// visibility, leaving that height alone.
		/// </summary>
		private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			handleTabPageChangedTo(e.Page);

			// _currentTabPage still holds the tab being left until line 728. So the checkbox
			// states are copied from the old tab to all tabs, carrying the user's choice across
			// the switch.
			if (_currentTabPage == internTabPage)
			{
				syncOptionsFrom(internNewWindowCheckEdit, internNoFollowCheckEdit);
			}
			else if (_currentTabPage == externTabPage)
			{
				syncOptionsFrom(externNewWindowCheckEdit, externNoFollowCheckEdit);
			}
			else if (_currentTabPage == fileTabPage)
			{
				syncOptionsFrom(fileNewWindowCheckEdit, fileNoFollowCheckEdit);
			}
			else if (_currentTabPage == imageTabPage)
			{
				syncOptionsFrom(imageNewWindowCheckEdit, imageNoFollowCheckEdit);
			}

			// From here on, the new tab is the one options get copied from at the next change.
			_currentTabPage = tabControl.SelectedTabPage;

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Sizes the form for the given page, reapplies the options state on the external and asset
		/// tabs, and moves the header selection to the page's index. A page that is not one of the
		/// four throws.
		/// </summary>
		private void handleTabPageChangedTo(XtraTabPage page)
		{
			if (page == internTabPage)
			{
				handleTabPageChangedToInternal();
			}
			else if (page == externTabPage)
			{
				handleTabPageChangedToExternal();
				// The height is set here only while _heightAccu > 0, that is, after an animated
				// toggle whose reset has not yet run. Otherwise the handleTabPageChangedTo* call
				// above has already sized the form.
				expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Off, wantShowOptions, _heightAccu > 0);
			}
			else if (page == fileTabPage)
			{
				handleTabPageChangedToFile();
				expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Off, wantShowOptions, _heightAccu > 0);
			}
			else if (page == imageTabPage)
			{
				handleTabPageChangedToImage();
				expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, _heightAccu > 0);
			}
			else
			{
				throw new ArgumentOutOfRangeException("page", page, null);
			}

			// This blocks textTabsSmallControl1_SelectedIndexChanged from switching tabs again
			// while the header is being synced to the tab.
			_ignoreHeaderIndexChanged = true;
			// The remaining tab pages keep the same order as the header items.
			textTabsSmallControl1.SelectItemAt(tabControl.TabPages.IndexOf(page));
			_ignoreHeaderIndexChanged = false;
		}

		/// <summary>
		/// Resizing before the first Shown would leave the dialog off-center. The centering is
		/// therefore remembered and done at the end of Load.
		/// </summary>
		private void checkNotifyWantCenterToParent()
		{
			if (!_everShown)
				_postPonedWantCenterToParent = true;
		}

		private void handleTabPageChangedToExternal()
		{
			externUrlTextBox.Focus();
			externUrlTextBox.Select();

			// Example: with options collapsed, the form is _externalHeight minus the 42 px options
			// panel.
			Height = _externalHeight - (wantShowOptions ? 0 : panelOptionsExternal.Height);

			checkNotifyWantCenterToParent();
		}

		private void handleTabPageChangedToInternal()
		{
			pageTreeControl.Focus();
			pageTreeControl.Select();

			// The internal height does not depend on wantShowOptions.
			// expandCollapsePanelOptionsInternal resizes the tree inside the fixed form instead.
			Height = _internalHeight;

			checkNotifyWantCenterToParent();
		}

		private void handleTabPageChangedToFile()
		{
			Height = _fileHeight - (wantShowOptions ? 0 : panelOptionsFile.Height);

			checkNotifyWantCenterToParent();
		}

		private void handleTabPageChangedToImage()
		{
			// The preview panel's visibility must already be set by updateImageTabDisplay;
			// otherwise the wrong base height is used.
			Height = (imagePreviewPanel.Visible ? _imageHeightWithPreview : _imageHeightWithoutPreview) -
			         (wantShowOptions ? 0 : panelOptionsImage.Height);

			checkNotifyWantCenterToParent();
		}

		/// <summary>
		/// Fires on every tree selection. initializeInternTabPage also calls it with null arguments
		/// when there is no URL.
		/// </summary>
		private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
		{
			fillArticlesList();
			PerformUpdateUI(null);
		}

		private void buttonNoLink_Click(object sender, EventArgs e)
		{
			// GetResult checks this flag to return a null URL and target. The button's
			// DialogResult is OK, so callers must check the flag to tell "no link" from a chosen
			// link.
			_result.ClosedWithNoUrl = true;
			_result.Url = null;
			_result.NewWindow = false;
			_result.NoFollow = false;

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Wired to EditValueChanged, and also called directly with null arguments after the text
		/// is set in code.
		/// </summary>
		private void externUrlTextBox_TextChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Expanding gives the tree the room above the options panel less a 16 px gap; collapsing
		/// stretches it to the panel's bottom. With designer sizes: panel top 504 - 22 - 116 = 366,
		/// expanded tree 366 - 24 - 16 = 326, collapsed tree 482 - 24 = 458. The form height is
		/// never changed here.
		/// </summary>
		private void expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType animationType, bool expand)
		{
			// Mono's anchoring leaves a hidden control where it was when the page was smaller; the
			// options panel keeps its designer distance to the page's bottom, as on Windows.
			panelOptionsInternal.Top = MyPureBorderlessPanelControl1.ClientSize.Height - MyPureBorderlessPanelControl1.Padding.Bottom - panelOptionsInternal.Height;

			if (expand)
			{
				switch (animationType)
				{
					case TransitionHelper.AnimationType.Animate:

						// In the animated paths, visibility is set through the transition's
						// callback rather than directly. The tree's Height is the property handed
						// to the transition, with the target computed here.
						TransitionHelper.Add(
							TransitionHelper.CreateExpandCollapseTransition((a, b) => panelOptionsInternal.Visible = true),
							pageTreeBorderPanel, "Height", panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16)
							.run();

						break;
					case TransitionHelper.AnimationType.Off:
						pageTreeBorderPanel.Height = panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16;
						panelOptionsInternal.Visible = true;
						break;
					default:
						throw new ArgumentOutOfRangeException("animationType", animationType, null);
				}
			}
			else
			{
				// The collapsed tree height reaches the options panel's bottom, so the tree takes
				// over the panel's space.
				var h = panelOptionsInternal.Bottom - pageTreeBorderPanel.Top;

				switch (animationType)
				{
					case TransitionHelper.AnimationType.Animate:
						TransitionHelper.Add(
							TransitionHelper.CreateExpandCollapseTransition((a, b) => panelOptionsInternal.Visible = false),
							pageTreeBorderPanel, "Height", h).run();

						break;
					case TransitionHelper.AnimationType.Off:
						pageTreeBorderPanel.Height = h;
						panelOptionsInternal.Visible = false;
						break;
					default:
						throw new ArgumentOutOfRangeException("animationType", animationType, null);
				}
			}
		}

		/// <summary>
		/// Visibility changes at once. Only when setHeight is true is the form resized: to
		/// _externalHeight when expanded, or 42 px less when collapsed. _heightAccu is then zeroed
		/// either directly (Off) or through the transition's callback (Animate).
		/// </summary>
		private void expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType animationType, bool expand, bool setHeight)
		{
			panelOptionsExternal.Visible = expand;

			if (setHeight)
			{
				var h = _externalHeight - (expand ? 0 : panelOptionsExternal.Height);

				switch (animationType)
				{
					case TransitionHelper.AnimationType.Animate:

						TransitionHelper.Add(
							TransitionHelper.CreateExpandCollapseTransition((a, b) => _heightAccu = 0),
							this, "Height", h).run();

						break;
					case TransitionHelper.AnimationType.Off:
						Height = h;
						_heightAccu = 0;
						break;
					default:
						throw new ArgumentOutOfRangeException("animationType", animationType, null);
				}
			}
		}

		/// <summary>
		/// Works like the external variant, using _fileHeight and the file options panel.
		/// </summary>
		private void expandCollapsePanelOptionsFile(TransitionHelper.AnimationType animationType, bool expand, bool setHeight)
		{
			panelOptionsFile.Visible = expand;

			if (setHeight)
			{
				var h = _fileHeight - (expand ? 0 : panelOptionsFile.Height);

				switch (animationType)
				{
					case TransitionHelper.AnimationType.Animate:

						TransitionHelper.Add(
							TransitionHelper.CreateExpandCollapseTransition((a, b) => _heightAccu = 0),
							this, "Height", h).run();

						break;
					case TransitionHelper.AnimationType.Off:
						Height = h;
						_heightAccu = 0;
						break;
					default:
						throw new ArgumentOutOfRangeException("animationType", animationType, null);
				}
			}
		}

		/// <summary>
		/// Like the external variant, but the base height depends on whether updateImageTabDisplay
		/// made the preview visible. It is _imageHeightWithPreview when the preview shows,
		/// otherwise the height 103 px lower.
		/// </summary>
		private void expandCollapsePanelOptionsImage(TransitionHelper.AnimationType animationType, bool expand, bool setHeight)
		{
			panelOptionsImage.Visible = expand;

			if (setHeight)
			{
				var h =
					(imagePreviewPanel.Visible ? _imageHeightWithPreview : _imageHeightWithoutPreview) -
					(expand ? 0 : panelOptionsImage.Height);

				switch (animationType)
				{
					case TransitionHelper.AnimationType.Animate:

						TransitionHelper.Add(
							TransitionHelper.CreateExpandCollapseTransition((a, b) => _heightAccu = 0),
							this, "Height", h).run();

						break;
					case TransitionHelper.AnimationType.Off:
						Height = h;
						_heightAccu = 0;
						break;
					default:
						throw new ArgumentOutOfRangeException("animationType", animationType, null);
				}
			}
		}

		/// <summary>
		/// Only the branch for the selected tab runs, since at most one comparison can match, and
		/// each branch flips the persisted flag once.
		/// </summary>
		private void buttonOptions_Click(object sender, EventArgs e)
		{
			if (tabControl.SelectedTabPage == internTabPage)
			{
				// The choice is persisted and shared by all tabs, so the next dialog opens the
				// same way.
				wantShowOptions = !wantShowOptions;

				// The internal transition's callback only sets panel visibility and does not zero
				// _heightAccu. So after a toggle here the counter stays above zero until a
				// height-setting call on another tab.
				expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType.Animate, wantShowOptions);
				// This counts toggles that have not yet settled; handleTabPageChangedTo reads it
				// to decide whether to set the height.
				_heightAccu++;
			}

			if (tabControl.SelectedTabPage == externTabPage)
			{
				wantShowOptions = !wantShowOptions;

				expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Animate, wantShowOptions, true);
				_heightAccu++;
			}

			if (tabControl.SelectedTabPage == fileTabPage)
			{
				wantShowOptions = !wantShowOptions;

				expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Animate, wantShowOptions, true);
				_heightAccu++;
			}

			if (tabControl.SelectedTabPage == imageTabPage)
			{
				wantShowOptions = !wantShowOptions;

				expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Animate, wantShowOptions, true);
				_heightAccu++;
			}
		}

		/// <summary>
		/// Handler for the form's lazy tab initialization. An unknown page throws.
		/// </summary>
		private void UrlEnterFormNew_InitializeTabPage(object sender, InitializeTabPageEventArgs e)
		{
			if (e.TabPage == internTabPage)
			{
				initializeInternTabPage();
			}
			else if (e.TabPage == externTabPage)
			{
				initializeExternTabPage();
			}
			else if (e.TabPage == fileTabPage)
			{
				initializeFileTabPage();
			}
			else if (e.TabPage == imageTabPage)
			{
				initializeImageTabPage();
			}
			else
			{
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Handler of the select-existing-file menu item. The current file asset, if any, is
		/// preselected in the selection dialog, and a null result leaves the selection as it was.
		/// </summary>
		private void selectFileHyperLinkEdit_OpenLink(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			WebFileAsset fileAsset;

			string assetID;
			var objectType = WebHelper.DetectObjectType(_assetObjectID, out assetID);

			if (objectType == ObjectType.FileAsset)
			{
				fileAsset = MainHost.Instance.Project.AssetManager.GetFileAssetByObjectID(assetID);
			}
			else
			{
				fileAsset = null;
			}

			var result = AssetManagementFilesUISelectionController.SelectFiles(new SelectFilesParameters
			{
				SelectionMode = AssetSelectionMode.SingleSelect,
				SelectedAsset = fileAsset,
				EnableNoneButton = false,
				Owner = FindForm(),
			});

			if (result != null)
			{
				fileAsset = result.File;

				// A result that holds no file clears the selection, and OK is then disabled.
				if (fileAsset == null || fileAsset.IsNullOrEmpty())
				{
					_assetObjectID = null;
				}
				else
				{
					_assetObjectID = WebHelper.BuildObjectIDString(fileAsset.ObjectID, ObjectType.FileAsset);
				}

				updateFileTabDisplay();

				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// A null or empty import result clears any earlier image choice, while the existing-file
		/// picker keeps the choice on a null result.
		/// </summary>
		private void buttonImportImage_Click(object sender, EventArgs e)
		{
			var imageAsset = AssetManagementImagesUIHelper.QuickImportImageNew(true, null);

			if (imageAsset == null || imageAsset.IsNullOrEmpty())
			{
				_assetObjectID = null;
			}
			else
			{
				_assetObjectID = WebHelper.BuildObjectIDString(imageAsset.ObjectID, ObjectType.ImageAsset);
			}

			updateImageTabDisplay();

			PerformUpdateUI(null);
			// A preview may have appeared or disappeared, so the form height is recomputed at
			// once.
			expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, true);
		}

		/// <summary>
		/// Same as the image import, but for files. The file tab height does not depend on the
		/// selection, so no resize follows.
		/// </summary>
		private void buttonImportFile2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var fileAsset = AssetManagementFilesUIHelper.QuickImportFile(null);

			if (fileAsset == null || fileAsset.IsNullOrEmpty())
			{
				_assetObjectID = null;
			}
			else
			{
				_assetObjectID = WebHelper.BuildObjectIDString(fileAsset.ObjectID, ObjectType.FileAsset);
			}

			updateFileTabDisplay();
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Runs after Initialize. The order is: constraints, starting tab, check boxes, options
		/// panels, height and header, OK state, then deferred centering.
		/// </summary>
		private void SelectLinkForm_Load(object sender, EventArgs e)
		{
			if (DesignModeHelper.IsDesignMode)
				return;

			// The constraints must run before any tab is initialized or sized, because they remove
			// tabs and move the internal option rows.
			applyConstraints();

			// Connects tabControl to the lazy initialization that raises InitializeTabPage. Each
			// branch below initializes its starting tab directly and passes it to
			// MarkTabAsInitialized.
			ConnectTabControlInitializingEvents(tabControl);

			// With no URL, the first allowed tab in this order opens first; if no tab is allowed,
			// an exception is thrown.
			if (String.IsNullOrEmpty(_result.Url))
			{
				// The fallback order is External, Internal, Image, File, which differs from the
				// header order in the last two.
				if (_information.CanEnterExternalUrl)
				{
					initializeExternTabPage();
					MarkTabAsInitialized(externTabPage);
				}
				else if (_information.CanSelectPages)
				{
					initializeInternTabPage();
					MarkTabAsInitialized(internTabPage);
				}
				else if (_information.CanSelectImageAssets)
				{
					initializeImageTabPage();
					MarkTabAsInitialized(imageTabPage);
				}
				else if (_information.CanSelectFileAssets)
				{
					initializeFileTabPage();
					MarkTabAsInitialized(fileTabPage);
				}
				else
				{
					throw new ZpMainException("Keine Registerkarten zum Anzeigen.");
				}
			}
			else
			{
				string assetID;
				// The query text is removed before detection, as on the tabs, so an object ID with
				// a query still selects its tab.
				var objectType = WebHelper.DetectObjectType(QueryStringHelper.RemoveQueryString(_result.Url), out assetID);

				// Page and article IDs open the internal tab. Anything not recognised as an object
				// opens the external tab.
				switch (objectType)
				{
					case ObjectType.Page:
					case ObjectType.Article:
						// When this changes the selection, tabControl_SelectedPageChanged runs
						// before the tab is initialized. The handleTabPageChangedTo call near the
						// end therefore sizes the form again.
						tabControl.SelectedTabPage = internTabPage;
						initializeInternTabPage();
						MarkTabAsInitialized(internTabPage);
						break;
					case ObjectType.ImageAsset:
						tabControl.SelectedTabPage = imageTabPage;
						initializeImageTabPage();
						MarkTabAsInitialized(imageTabPage);
						break;
					case ObjectType.FileAsset:
						tabControl.SelectedTabPage = fileTabPage;
						initializeFileTabPage();
						MarkTabAsInitialized(fileTabPage);
						break;
					default:
						tabControl.SelectedTabPage = externTabPage;
						initializeExternTabPage();
						MarkTabAsInitialized(externTabPage);
						break;
				}
			}

			// Assigned only now, so tab changes made above copied no check-box states.
			_currentTabPage = tabControl.SelectedTabPage;

			// The checkboxes are set only after a tab is chosen, so a tab change during
			// initialization cannot overwrite them.
			internNewWindowCheckEdit.Checked = _result.NewWindow;
			externNewWindowCheckEdit.Checked = _result.NewWindow;
			fileNewWindowCheckEdit.Checked = _result.NewWindow;
			imageNewWindowCheckEdit.Checked = _result.NewWindow;

			internNoFollowCheckEdit.Checked = _result.NoFollow;
			externNoFollowCheckEdit.Checked = _result.NoFollow;
			fileNoFollowCheckEdit.Checked = _result.NoFollow;
			imageNoFollowCheckEdit.Checked = _result.NoFollow;

			// All four panels get the persisted state without animation. Of these calls, only the
			// internal one resizes anything, namely its tree.
			expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType.Off, wantShowOptions);
			expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Off, wantShowOptions, false);
			expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Off, wantShowOptions, false);
			expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, false);

			// This sets the form height for the starting tab and syncs the header.
			handleTabPageChangedTo(tabControl.SelectedTabPage);

			// Refreshes OK for the starting tab; the handler only calls PerformUpdateUI.
			externUrlTextBox_TextChanged(null, null);

			PerformUpdateUI(null);

			BringToFront();

			// Centering comes last, after all height changes made during Load.
			if (_postPonedWantCenterToParent)
				CenterToParent();

			// Cleared whether or not centering ran.
			_postPonedWantCenterToParent = false;
		}

		/// <summary>
		/// Fills _result from the selected tab. When the button is clicked, the form then closes
		/// through the button's DialogResult.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (tabControl.SelectedTabPage == internTabPage)
			{
				var page = MainHost.Instance.Project.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID);
				var articleSelected = (MyTuple<string, int>)articleComboBox.SelectedItem;
				// Values of 0 or below mean "whole page". A null selection also falls back to the
				// page.
				if (articleSelected != null && articleSelected.Item2 != 0 && articleSelected.Item2 > 0)
				{
					var article = MainHost.Instance.Project.ArticleManager.GetArticleByID(articleSelected.Item2);

					_result.Url = QueryStringHelper.CheckSetQueryString(
						WebHelper.BuildObjectIDString(article),
						queryStringTextEdit.Enabled ? queryStringTextEdit.Text.Trim() : string.Empty);
					_result.VisualName = article.Name;
				}
				else
				{
					_result.Url = QueryStringHelper.CheckSetQueryString(
						WebHelper.BuildObjectIDString(page),
						queryStringTextEdit.Enabled ? queryStringTextEdit.Text.Trim() : string.Empty);
					_result.VisualName = page?.Name ?? string.Empty;
				}

				_result.NewWindow = internNewWindowCheckEdit.Checked;
				_result.NoFollow = internNoFollowCheckEdit.Checked;
			}
			else if (tabControl.SelectedTabPage == externTabPage)
			{
				// Trimmed the same way DoUpdateUI tests it, so OK was only enabled for a non-blank
				// address.
				_result.Url = externUrlTextBox.Text.Trim();
				_result.NewWindow = externNewWindowCheckEdit.Checked;
				_result.NoFollow = externNoFollowCheckEdit.Checked;
				// The display name is taken before AdjustProtocol changes the URL.
				_result.VisualName = ProducerUrlHelper.RemoveProtocol(_result.Url);

				var url = _result.Url;
				// AdjustProtocol changes the URL through its ref argument, so the copy is written
				// back.
				WebHelper.AdjustProtocol(ref url);
				_result.Url = url;
			}
			else if (tabControl.SelectedTabPage == fileTabPage)
			{
				// Asset links carry no query string, since initialization stripped it from
				// _assetObjectID.
				_result.Url = _assetObjectID;
				_result.NewWindow = fileNewWindowCheckEdit.Checked;
				_result.NoFollow = fileNoFollowCheckEdit.Checked;

				// Uses the same readable name the file box shows as the visual name.
				_result.VisualName = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Instance.Project);
			}
			else if (tabControl.SelectedTabPage == imageTabPage)
			{
				_result.Url = _assetObjectID;
				_result.NewWindow = imageNewWindowCheckEdit.Checked;
				_result.NoFollow = imageNoFollowCheckEdit.Checked;

				_result.VisualName = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Instance.Project);
			}
			else
			{
				throw new ArgumentOutOfRangeException("SelectedTabPage", tabControl.SelectedTabPage, null);
			}
		}

		private void SelectLinkForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (tabControl.SelectedTabPage == externTabPage)
			{
				// History is saved whenever the form closes on the external tab, whatever button
				// closed it.
				_historyController.AddNewHistoryItem(externUrlTextBox.Text.Trim());
				_historyController.Save();
			}
		}

		private void SelectLinkForm_Shown(object sender, EventArgs e)
		{
			// After the first Shown, checkNotifyWantCenterToParent no longer defers centering.
			_everShown = true;
		}

		/// <summary>
		/// Maps a header click to a tab page. Selecting the page raises
		/// tabControl_SelectedPageChanged, which syncs the header back under
		/// _ignoreHeaderIndexChanged, so the round trip ends there. A null item is ignored.
		/// </summary>
		private void textTabsSmallControl1_SelectedIndexChanged(object sender, SelectedHeaderItemChangedEventArgs e)
		{
			if (_ignoreHeaderIndexChanged)
				return;

			var item = e.SelectedItem;

			if (item == null)
				return;

			TabType tab = (TabType)item.Tag;

			switch (tab)
			{
				case TabType.External:
					var externalPage = externTabPage;
					// Comparing first avoids re-selecting the page that is already shown.
					if (tabControl.SelectedTabPage != externalPage)
						tabControl.SelectedTabPage = externalPage;
					break;
				case TabType.Internal:
					var internalPage = internTabPage;
					if (tabControl.SelectedTabPage != internalPage)
						tabControl.SelectedTabPage = internalPage;
					break;
				case TabType.File:
					var filePage = fileTabPage;
					if (tabControl.SelectedTabPage != filePage)
						tabControl.SelectedTabPage = filePage;
					break;
				case TabType.Image:
					var imagePage = imageTabPage;
					if (tabControl.SelectedTabPage != imagePage)
						tabControl.SelectedTabPage = imagePage;
					break;
				default:
					throw new ArgumentOutOfRangeException("tab", tab, null);
			}
		}

		/// <summary>
		/// Choosing an article disables the query field on the next update.
		/// </summary>
		private void articleComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void internButtonMoreOptions_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Marked handled so the link editor does not try to open "Mehr" as an address.
			e.Handled = true;
			doShowEditMoreDialog();
		}

		/// <summary>
		/// Same as the internal link: the event is marked handled, then the shared dialog opens.
		/// </summary>
		private void externButtonMoreOptions_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			doShowEditMoreDialog();
		}

		/// <summary>
		/// Edits only AdditionalHtmlAttributes. The dialog starts from the current value, and only
		/// OK copies the new value back, so Cancel leaves _result unchanged. The using block
		/// disposes the dialog.
		/// </summary>
		private void doShowEditMoreDialog()
		{
			using (var form = new MoreLinkSettingsForm {AdditionalHtmlAttributes = _result.AdditionalHtmlAttributes})
			{
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					_result.AdditionalHtmlAttributes = form.AdditionalHtmlAttributes;
					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Disposes the component container, which owns the popup menu and bar manager, and then
		/// the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions all controls and wires the event handlers. The sizes and positions
		/// here are the values the constructor measures tab heights from and that the worked
		/// numbers in this class use, so changing them changes every stored height.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectInsertUrlHyperLinkForm));
			formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			buttonOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
			buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			buttonNoLink = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			tabContainerPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabControl();
			internTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
			MyPureBorderlessPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			pageTreeBorderPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			pageTreeControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.PageSelect.PageSelectTreeControl();
			panelOptionsInternal = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			internButtonMoreOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			queryStringTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			internNewWindowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			internNoFollowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			articleComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			externTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
			MyPureBorderlessPanelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			externUrlTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			panelOptionsExternal = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			externButtonMoreOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			externNewWindowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			externNoFollowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			fileTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
			MyPureBorderlessPanelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			fileTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			buttonImportFile = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
			filePopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(components);
			buttonImportFile2 = new DevExpress.XtraBars.BarButtonItem();
			buttonSelectExistingFile = new DevExpress.XtraBars.BarButtonItem();
			barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(components);
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			panelOptionsFile = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			fileNewWindowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			fileNoFollowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			imageTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
			MyPureBorderlessPanelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			imageTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			buttonImportImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			imagePreviewPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyThinBorderColoredPanel();
			imagePreviewControl = new NorvoFen.Main.Assets.Images.Main.LightweightImagePreviewControl();
			panelOptionsImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPureBorderlessPanelControl();
			imageNewWindowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			imageNoFollowCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			textTabsSmallControl1 = new NorvoFen.ExtendedControls.Core.Specialized.InDialogTabHeaderControl.MyInDialogTabHeaderControl();
			formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(tabContainerPanel)).BeginInit();
			tabContainerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
			tabControl.SuspendLayout();
			internTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl1)).BeginInit();
			MyPureBorderlessPanelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pageTreeBorderPanel)).BeginInit();
			pageTreeBorderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(panelOptionsInternal)).BeginInit();
			panelOptionsInternal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(internButtonMoreOptions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(queryStringTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(queryStringTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(internNewWindowCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(internNoFollowCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(articleComboBox.Properties)).BeginInit();
			externTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl4)).BeginInit();
			MyPureBorderlessPanelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(externUrlTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(externUrlTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(panelOptionsExternal)).BeginInit();
			panelOptionsExternal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(externButtonMoreOptions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(externNewWindowCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(externNoFollowCheckEdit.Properties)).BeginInit();
			fileTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl2)).BeginInit();
			MyPureBorderlessPanelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(fileTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(fileTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(filePopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(panelOptionsFile)).BeginInit();
			panelOptionsFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(fileNewWindowCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(fileNoFollowCheckEdit.Properties)).BeginInit();
			imageTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl3)).BeginInit();
			MyPureBorderlessPanelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(imageTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(imageTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(imagePreviewPanel)).BeginInit();
			imagePreviewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(imagePreviewControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(panelOptionsImage)).BeginInit();
			panelOptionsImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(imageNewWindowCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(imageNoFollowCheckEdit.Properties)).BeginInit();
			SuspendLayout();
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(buttonOptions);
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonOK);
			formBottomPanel1.Controls.Add(buttonNoLink);
			formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formBottomPanel1.Location = new System.Drawing.Point(0, 547);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new System.Drawing.Size(464, 44);
			formBottomPanel1.TabIndex = 2;
			// 
			// buttonOptions
			// 
			buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonOptions.Appearance.Options.UseFont = true;
			buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			buttonOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonOptions.ImageOptions.SvgImage")));
			buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonOptions.Location = new System.Drawing.Point(15, 9);
			buttonOptions.Name = "buttonOptions";
			buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			buttonOptions.Size = new System.Drawing.Size(26, 26);
			buttonOptions.TabIndex = 3;
			buttonOptions.TabStop = false;
			buttonOptions.Click += new System.EventHandler(buttonOptions_Click);
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonCancel.Location = new System.Drawing.Point(350, 9);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(93, 26);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "ABBRECHEN";
			buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonOK.Location = new System.Drawing.Point(251, 9);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(93, 26);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";
			buttonOK.WantDrawFocusRectangle = true;
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			// 
			// buttonNoLink
			// 
			buttonNoLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonNoLink.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonNoLink.Appearance.Options.UseFont = true;
			buttonNoLink.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			buttonNoLink.AppearanceDisabled.Options.UseForeColor = true;
			buttonNoLink.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonNoLink.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonNoLink.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonNoLink.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonNoLink.Location = new System.Drawing.Point(152, 9);
			buttonNoLink.Name = "buttonNoLink";
			buttonNoLink.Size = new System.Drawing.Size(93, 26);
			buttonNoLink.TabIndex = 2;
			buttonNoLink.Text = "KEIN LINK";
			buttonNoLink.WantDrawFocusRectangle = true;
			buttonNoLink.Click += new System.EventHandler(buttonNoLink_Click);
			// 
			// tabContainerPanel
			// 
			tabContainerPanel.BackColor = System.Drawing.Color.Transparent;
			tabContainerPanel.Controls.Add(tabControl);
			tabContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			tabContainerPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			tabContainerPanel.Location = new System.Drawing.Point(0, 43);
			tabContainerPanel.Name = "tabContainerPanel";
			tabContainerPanel.Size = new System.Drawing.Size(464, 504);
			tabContainerPanel.TabIndex = 1;
			// 
			// tabControl
			// 
			tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl.Location = new System.Drawing.Point(0, 0);
			tabControl.Name = "tabControl";
			tabControl.SelectedTabPage = internTabPage;
			tabControl.Size = new System.Drawing.Size(464, 504);
			tabControl.TabIndex = 1;
			tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			externTabPage,
			internTabPage,
			fileTabPage,
			imageTabPage});
			tabControl.TabStop = false;
			tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControl_SelectedPageChanged);
			// 
			// internTabPage
			// 
			internTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			internTabPage.Appearance.PageClient.Options.UseBackColor = true;
			internTabPage.Controls.Add(MyPureBorderlessPanelControl1);
			internTabPage.Margin = new System.Windows.Forms.Padding(0);
			internTabPage.Name = "internTabPage";
			internTabPage.Size = new System.Drawing.Size(464, 504);
			internTabPage.Text = "Page";
			// 
			// MyPureBorderlessPanelControl1
			// 
			MyPureBorderlessPanelControl1.BackColor = System.Drawing.Color.Transparent;
			MyPureBorderlessPanelControl1.Controls.Add(pageTreeBorderPanel);
			MyPureBorderlessPanelControl1.Controls.Add(panelOptionsInternal);
			MyPureBorderlessPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			MyPureBorderlessPanelControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			MyPureBorderlessPanelControl1.Location = new System.Drawing.Point(0, 0);
			MyPureBorderlessPanelControl1.Name = "MyPureBorderlessPanelControl1";
			MyPureBorderlessPanelControl1.Padding = new System.Windows.Forms.Padding(22, 24, 22, 22);
			MyPureBorderlessPanelControl1.Size = new System.Drawing.Size(464, 504);
			MyPureBorderlessPanelControl1.TabIndex = 56;
			// 
			// pageTreeBorderPanel
			// 
			pageTreeBorderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			pageTreeBorderPanel.BackColor = System.Drawing.Color.Transparent;
			pageTreeBorderPanel.Controls.Add(pageTreeControl);
			pageTreeBorderPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			pageTreeBorderPanel.Location = new System.Drawing.Point(22, 24);
			pageTreeBorderPanel.Name = "pageTreeBorderPanel";
			pageTreeBorderPanel.Padding = new System.Windows.Forms.Padding(1);
			pageTreeBorderPanel.Size = new System.Drawing.Size(421, 321);
			pageTreeBorderPanel.TabIndex = 0;
			// 
			// pageTreeControl
			// 
			pageTreeControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			pageTreeControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			pageTreeControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			pageTreeControl.Appearance.Options.UseBackColor = true;
			pageTreeControl.Appearance.Options.UseFont = true;
			pageTreeControl.Appearance.Options.UseForeColor = true;
			pageTreeControl.AutoScrollPositionX = 0;
			pageTreeControl.AutoScrollPositionY = 0;
			pageTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
			pageTreeControl.Location = new System.Drawing.Point(1, 1);
			pageTreeControl.Name = "pageTreeControl";
			pageTreeControl.Size = new System.Drawing.Size(419, 319);
			pageTreeControl.TabIndex = 1;
			pageTreeControl.AfterSelect += new System.EventHandler(pageTreeControl_AfterSelect);
			// 
			// panelOptionsInternal
			// 
			panelOptionsInternal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			panelOptionsInternal.BackColor = System.Drawing.Color.Transparent;
			panelOptionsInternal.Controls.Add(internButtonMoreOptions);
			panelOptionsInternal.Controls.Add(queryStringTextEdit);
			panelOptionsInternal.Controls.Add(internNewWindowCheckEdit);
			panelOptionsInternal.Controls.Add(internNoFollowCheckEdit);
			panelOptionsInternal.Controls.Add(articleComboBox);
			panelOptionsInternal.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			panelOptionsInternal.Location = new System.Drawing.Point(22, 366);
			panelOptionsInternal.Name = "panelOptionsInternal";
			panelOptionsInternal.Size = new System.Drawing.Size(420, 116);
			panelOptionsInternal.TabIndex = 7;
			// 
			// internButtonMoreOptions
			// 
			internButtonMoreOptions.AllowAutoWidth = true;
			internButtonMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			internButtonMoreOptions.CausesValidation = false;
			internButtonMoreOptions.EditValue = "Mehr";
			internButtonMoreOptions.HoverColor = System.Drawing.Color.Empty;
			internButtonMoreOptions.Location = new System.Drawing.Point(380, 35);
			internButtonMoreOptions.Name = "internButtonMoreOptions";
			internButtonMoreOptions.Properties.AllowFocused = false;
			internButtonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			internButtonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			internButtonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 98, 163);
			internButtonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
			internButtonMoreOptions.Properties.Appearance.Options.UseFont = true;
			internButtonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
			internButtonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
			internButtonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			internButtonMoreOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			internButtonMoreOptions.Properties.ReadOnly = true;
			internButtonMoreOptions.Size = new System.Drawing.Size(40, 24);
			internButtonMoreOptions.TabIndex = 4;
			internButtonMoreOptions.ToolTip = "Strg+M";
			internButtonMoreOptions.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(internButtonMoreOptions_OpenLink);
			// 
			// queryStringTextEdit
			// 
			queryStringTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			queryStringTextEdit.CueText = "Zusätzliche Abfragezeichenfolge";
			queryStringTextEdit.Location = new System.Drawing.Point(0, 85);
			queryStringTextEdit.Name = "queryStringTextEdit";
			queryStringTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			queryStringTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			queryStringTextEdit.Properties.Appearance.Options.UseFont = true;
			queryStringTextEdit.Properties.Appearance.Options.UseForeColor = true;
			queryStringTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			queryStringTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			queryStringTextEdit.Properties.AutoHeight = false;
			queryStringTextEdit.Properties.NullValuePrompt = null;
			queryStringTextEdit.Size = new System.Drawing.Size(420, 30);
			queryStringTextEdit.TabIndex = 3;
			// 
			// internNewWindowCheckEdit
			// 
			internNewWindowCheckEdit.Location = new System.Drawing.Point(0, 37);
			internNewWindowCheckEdit.Name = "internNewWindowCheckEdit";
			internNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			internNewWindowCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			internNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
			internNewWindowCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			internNewWindowCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			internNewWindowCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			internNewWindowCheckEdit.Properties.AutoWidth = true;
			internNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
			internNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
			internNewWindowCheckEdit.TabIndex = 1;
			// 
			// internNoFollowCheckEdit
			// 
			internNoFollowCheckEdit.Location = new System.Drawing.Point(0, 59);
			internNoFollowCheckEdit.Name = "internNoFollowCheckEdit";
			internNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			internNoFollowCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			internNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
			internNoFollowCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			internNoFollowCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			internNoFollowCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			internNoFollowCheckEdit.Properties.AutoWidth = true;
			internNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
			internNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
			internNoFollowCheckEdit.TabIndex = 2;
			// 
			// articleComboBox
			// 
			articleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			articleComboBox.CueText = null;
			articleComboBox.DisplayMember = null;
			articleComboBox.Location = new System.Drawing.Point(0, 0);
			articleComboBox.Name = "articleComboBox";
			articleComboBox.Properties.AllowFocused = false;
			articleComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			articleComboBox.Properties.Appearance.Options.UseFont = true;
			articleComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			articleComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			articleComboBox.Properties.AutoHeight = false;
			articleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			articleComboBox.Properties.DropDownRows = 20;
			articleComboBox.Properties.NullValuePrompt = null;
			articleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			articleComboBox.Size = new System.Drawing.Size(420, 30);
			articleComboBox.TabIndex = 0;
			articleComboBox.SelectedIndexChanged += new System.EventHandler(articleComboBox_SelectedIndexChanged);
			articleComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(articleComboBox_QueryPopUp);
			// 
			// externTabPage
			// 
			externTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			externTabPage.Appearance.PageClient.Options.UseBackColor = true;
			externTabPage.Controls.Add(MyPureBorderlessPanelControl4);
			externTabPage.Margin = new System.Windows.Forms.Padding(0);
			externTabPage.Name = "externTabPage";
			externTabPage.Size = new System.Drawing.Size(464, 504);
			externTabPage.Text = "URL";
			// 
			// MyPureBorderlessPanelControl4
			// 
			MyPureBorderlessPanelControl4.BackColor = System.Drawing.Color.Transparent;
			MyPureBorderlessPanelControl4.Controls.Add(externUrlTextBox);
			MyPureBorderlessPanelControl4.Controls.Add(panelOptionsExternal);
			MyPureBorderlessPanelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			MyPureBorderlessPanelControl4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			MyPureBorderlessPanelControl4.Location = new System.Drawing.Point(0, 0);
			MyPureBorderlessPanelControl4.Name = "MyPureBorderlessPanelControl4";
			MyPureBorderlessPanelControl4.Padding = new System.Windows.Forms.Padding(22, 24, 22, 22);
			MyPureBorderlessPanelControl4.Size = new System.Drawing.Size(464, 504);
			MyPureBorderlessPanelControl4.TabIndex = 0;
			// 
			// externUrlTextBox
			// 
			externUrlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			externUrlTextBox.CueText = "https:// …";
			externUrlTextBox.Location = new System.Drawing.Point(22, 24);
			externUrlTextBox.Name = "externUrlTextBox";
			externUrlTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			externUrlTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			externUrlTextBox.Properties.Appearance.Options.UseFont = true;
			externUrlTextBox.Properties.Appearance.Options.UseForeColor = true;
			externUrlTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			externUrlTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			externUrlTextBox.Properties.AutoHeight = false;
			externUrlTextBox.Properties.NullValuePrompt = null;
			externUrlTextBox.Size = new System.Drawing.Size(420, 30);
			externUrlTextBox.TabIndex = 0;
			externUrlTextBox.EditValueChanged += new System.EventHandler(externUrlTextBox_TextChanged);
			// 
			// panelOptionsExternal
			// 
			panelOptionsExternal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			panelOptionsExternal.BackColor = System.Drawing.Color.Transparent;
			panelOptionsExternal.Controls.Add(externButtonMoreOptions);
			panelOptionsExternal.Controls.Add(externNewWindowCheckEdit);
			panelOptionsExternal.Controls.Add(externNoFollowCheckEdit);
			panelOptionsExternal.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			panelOptionsExternal.Location = new System.Drawing.Point(22, 440);
			panelOptionsExternal.Name = "panelOptionsExternal";
			panelOptionsExternal.Size = new System.Drawing.Size(420, 42);
			panelOptionsExternal.TabIndex = 1;
			// 
			// externButtonMoreOptions
			// 
			externButtonMoreOptions.AllowAutoWidth = true;
			externButtonMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			externButtonMoreOptions.CausesValidation = false;
			externButtonMoreOptions.EditValue = "Mehr";
			externButtonMoreOptions.HoverColor = System.Drawing.Color.Empty;
			externButtonMoreOptions.Location = new System.Drawing.Point(380, -2);
			externButtonMoreOptions.Name = "externButtonMoreOptions";
			externButtonMoreOptions.Properties.AllowFocused = false;
			externButtonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			externButtonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			externButtonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 98, 163);
			externButtonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
			externButtonMoreOptions.Properties.Appearance.Options.UseFont = true;
			externButtonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
			externButtonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
			externButtonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			externButtonMoreOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			externButtonMoreOptions.Properties.ReadOnly = true;
			externButtonMoreOptions.Size = new System.Drawing.Size(40, 24);
			externButtonMoreOptions.TabIndex = 3;
			externButtonMoreOptions.ToolTip = "Strg+M";
			externButtonMoreOptions.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(externButtonMoreOptions_OpenLink);
			// 
			// externNewWindowCheckEdit
			// 
			externNewWindowCheckEdit.Location = new System.Drawing.Point(0, 0);
			externNewWindowCheckEdit.Name = "externNewWindowCheckEdit";
			externNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			externNewWindowCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			externNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
			externNewWindowCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			externNewWindowCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			externNewWindowCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			externNewWindowCheckEdit.Properties.AutoWidth = true;
			externNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
			externNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
			externNewWindowCheckEdit.TabIndex = 0;
			// 
			// externNoFollowCheckEdit
			// 
			externNoFollowCheckEdit.Location = new System.Drawing.Point(0, 22);
			externNoFollowCheckEdit.Name = "externNoFollowCheckEdit";
			externNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			externNoFollowCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			externNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
			externNoFollowCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			externNoFollowCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			externNoFollowCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			externNoFollowCheckEdit.Properties.AutoWidth = true;
			externNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
			externNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
			externNoFollowCheckEdit.TabIndex = 1;
			// 
			// fileTabPage
			// 
			fileTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			fileTabPage.Appearance.PageClient.Options.UseBackColor = true;
			fileTabPage.Controls.Add(MyPureBorderlessPanelControl2);
			fileTabPage.Margin = new System.Windows.Forms.Padding(0);
			fileTabPage.Name = "fileTabPage";
			fileTabPage.Size = new System.Drawing.Size(458, 476);
			fileTabPage.Text = "File";
			// 
			// MyPureBorderlessPanelControl2
			// 
			MyPureBorderlessPanelControl2.BackColor = System.Drawing.Color.Transparent;
			MyPureBorderlessPanelControl2.Controls.Add(fileTextBox);
			MyPureBorderlessPanelControl2.Controls.Add(buttonImportFile);
			MyPureBorderlessPanelControl2.Controls.Add(panelOptionsFile);
			MyPureBorderlessPanelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			MyPureBorderlessPanelControl2.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			MyPureBorderlessPanelControl2.Location = new System.Drawing.Point(0, 0);
			MyPureBorderlessPanelControl2.Name = "MyPureBorderlessPanelControl2";
			MyPureBorderlessPanelControl2.Padding = new System.Windows.Forms.Padding(22, 24, 22, 22);
			MyPureBorderlessPanelControl2.Size = new System.Drawing.Size(458, 476);
			MyPureBorderlessPanelControl2.TabIndex = 56;
			// 
			// fileTextBox
			// 
			fileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			fileTextBox.CueText = null;
			fileTextBox.Location = new System.Drawing.Point(22, 24);
			fileTextBox.Name = "fileTextBox";
			fileTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			fileTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			fileTextBox.Properties.Appearance.Options.UseFont = true;
			fileTextBox.Properties.Appearance.Options.UseForeColor = true;
			fileTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			fileTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			fileTextBox.Properties.AutoHeight = false;
			fileTextBox.Properties.NullValuePrompt = null;
			fileTextBox.Properties.ReadOnly = true;
			fileTextBox.Size = new System.Drawing.Size(414, 30);
			fileTextBox.TabIndex = 1;
			fileTextBox.TabStop = false;
			// 
			// buttonImportFile
			// 
			buttonImportFile.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonImportFile.Appearance.Options.UseFont = true;
			buttonImportFile.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			buttonImportFile.DropDownControl = filePopupMenu;
			buttonImportFile.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonImportFile.Location = new System.Drawing.Point(22, 61);
			buttonImportFile.Name = "buttonImportFile";
			buttonImportFile.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			buttonImportFile.Size = new System.Drawing.Size(157, 26);
			buttonImportFile.TabIndex = 13;
			buttonImportFile.Text = "DATEI AUSWÄHLEN";
			// 
			// filePopupMenu
			// 
			filePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(buttonImportFile2),
			new DevExpress.XtraBars.LinkPersistInfo(buttonSelectExistingFile)});
			filePopupMenu.Manager = barManager1;
			filePopupMenu.Name = "filePopupMenu";
			// 
			// buttonImportFile2
			// 
			buttonImportFile2.Caption = "Neue Datei importieren";
			buttonImportFile2.Id = 2;
			buttonImportFile2.Name = "buttonImportFile2";
			buttonImportFile2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonImportFile2_ItemClick);
			// 
			// buttonSelectExistingFile
			// 
			buttonSelectExistingFile.Caption = "Bereits importierte Datei auswählen";
			buttonSelectExistingFile.Id = 3;
			buttonSelectExistingFile.Name = "buttonSelectExistingFile";
			buttonSelectExistingFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(selectFileHyperLinkEdit_OpenLink);
			// 
			// barManager1
			// 
			barManager1.DockControls.Add(barDockControlTop);
			barManager1.DockControls.Add(barDockControlBottom);
			barManager1.DockControls.Add(barDockControlLeft);
			barManager1.DockControls.Add(barDockControlRight);
			barManager1.Form = this;
			barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			buttonImportFile2,
			buttonSelectExistingFile});
			barManager1.MaxItemId = 4;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			barDockControlTop.Location = new System.Drawing.Point(0, 0);
			barDockControlTop.Manager = barManager1;
			barDockControlTop.Size = new System.Drawing.Size(464, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			barDockControlBottom.Location = new System.Drawing.Point(0, 591);
			barDockControlBottom.Manager = barManager1;
			barDockControlBottom.Size = new System.Drawing.Size(464, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			barDockControlLeft.Manager = barManager1;
			barDockControlLeft.Size = new System.Drawing.Size(0, 591);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			barDockControlRight.Location = new System.Drawing.Point(464, 0);
			barDockControlRight.Manager = barManager1;
			barDockControlRight.Size = new System.Drawing.Size(0, 591);
			// 
			// panelOptionsFile
			// 
			panelOptionsFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			panelOptionsFile.BackColor = System.Drawing.Color.Transparent;
			panelOptionsFile.Controls.Add(fileNewWindowCheckEdit);
			panelOptionsFile.Controls.Add(fileNoFollowCheckEdit);
			panelOptionsFile.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			panelOptionsFile.Location = new System.Drawing.Point(22, 412);
			panelOptionsFile.Name = "panelOptionsFile";
			panelOptionsFile.Size = new System.Drawing.Size(414, 42);
			panelOptionsFile.TabIndex = 11;
			// 
			// fileNewWindowCheckEdit
			// 
			fileNewWindowCheckEdit.Location = new System.Drawing.Point(0, 0);
			fileNewWindowCheckEdit.Name = "fileNewWindowCheckEdit";
			fileNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			fileNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
			fileNewWindowCheckEdit.Properties.AutoWidth = true;
			fileNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
			fileNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
			fileNewWindowCheckEdit.TabIndex = 0;
			// 
			// fileNoFollowCheckEdit
			// 
			fileNoFollowCheckEdit.Location = new System.Drawing.Point(0, 22);
			fileNoFollowCheckEdit.Name = "fileNoFollowCheckEdit";
			fileNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			fileNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
			fileNoFollowCheckEdit.Properties.AutoWidth = true;
			fileNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
			fileNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
			fileNoFollowCheckEdit.TabIndex = 1;
			// 
			// imageTabPage
			// 
			imageTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			imageTabPage.Appearance.PageClient.Options.UseBackColor = true;
			imageTabPage.Controls.Add(MyPureBorderlessPanelControl3);
			imageTabPage.Margin = new System.Windows.Forms.Padding(0);
			imageTabPage.Name = "imageTabPage";
			imageTabPage.Size = new System.Drawing.Size(458, 476);
			imageTabPage.Text = "Image";
			// 
			// MyPureBorderlessPanelControl3
			// 
			MyPureBorderlessPanelControl3.BackColor = System.Drawing.Color.Transparent;
			MyPureBorderlessPanelControl3.Controls.Add(imageTextBox);
			MyPureBorderlessPanelControl3.Controls.Add(buttonImportImage);
			MyPureBorderlessPanelControl3.Controls.Add(imagePreviewPanel);
			MyPureBorderlessPanelControl3.Controls.Add(panelOptionsImage);
			MyPureBorderlessPanelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			MyPureBorderlessPanelControl3.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			MyPureBorderlessPanelControl3.Location = new System.Drawing.Point(0, 0);
			MyPureBorderlessPanelControl3.Name = "MyPureBorderlessPanelControl3";
			MyPureBorderlessPanelControl3.Padding = new System.Windows.Forms.Padding(22, 24, 22, 22);
			MyPureBorderlessPanelControl3.Size = new System.Drawing.Size(458, 476);
			MyPureBorderlessPanelControl3.TabIndex = 0;
			// 
			// imageTextBox
			// 
			imageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			imageTextBox.CueText = null;
			imageTextBox.Location = new System.Drawing.Point(22, 24);
			imageTextBox.Name = "imageTextBox";
			imageTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			imageTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			imageTextBox.Properties.Appearance.Options.UseFont = true;
			imageTextBox.Properties.Appearance.Options.UseForeColor = true;
			imageTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			imageTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			imageTextBox.Properties.AutoHeight = false;
			imageTextBox.Properties.NullValuePrompt = null;
			imageTextBox.Properties.ReadOnly = true;
			imageTextBox.Size = new System.Drawing.Size(414, 30);
			imageTextBox.TabIndex = 0;
			imageTextBox.TabStop = false;
			// 
			// buttonImportImage
			// 
			buttonImportImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonImportImage.Appearance.Options.UseFont = true;
			buttonImportImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonImportImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonImportImage.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonImportImage.Location = new System.Drawing.Point(22, 61);
			buttonImportImage.Name = "buttonImportImage";
			buttonImportImage.Size = new System.Drawing.Size(125, 26);
			buttonImportImage.TabIndex = 1;
			buttonImportImage.Text = "BILD AUSWÄHLEN";
			buttonImportImage.WantDrawFocusRectangle = true;
			buttonImportImage.Click += new System.EventHandler(buttonImportImage_Click);
			// 
			// imagePreviewPanel
			// 
			imagePreviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			imagePreviewPanel.Controls.Add(imagePreviewControl);
			imagePreviewPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			imagePreviewPanel.Location = new System.Drawing.Point(22, 104);
			imagePreviewPanel.Name = "imagePreviewPanel";
			imagePreviewPanel.Padding = new System.Windows.Forms.Padding(1);
			imagePreviewPanel.Size = new System.Drawing.Size(414, 86);
			imagePreviewPanel.TabIndex = 16;
			imagePreviewPanel.Visible = false;
			// 
			// imagePreviewControl
			// 
			imagePreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			imagePreviewControl.Location = new System.Drawing.Point(1, 1);
			imagePreviewControl.Name = "imagePreviewControl";
			imagePreviewControl.Padding = new System.Windows.Forms.Padding(10, 16, 16, 16);
			imagePreviewControl.Size = new System.Drawing.Size(412, 84);
			imagePreviewControl.TabIndex = 0;
			imagePreviewControl.TabStop = false;
			// 
			// panelOptionsImage
			// 
			panelOptionsImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			panelOptionsImage.BackColor = System.Drawing.Color.Transparent;
			panelOptionsImage.Controls.Add(imageNewWindowCheckEdit);
			panelOptionsImage.Controls.Add(imageNoFollowCheckEdit);
			panelOptionsImage.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			panelOptionsImage.Location = new System.Drawing.Point(22, 412);
			panelOptionsImage.Name = "panelOptionsImage";
			panelOptionsImage.Size = new System.Drawing.Size(414, 42);
			panelOptionsImage.TabIndex = 2;
			// 
			// imageNewWindowCheckEdit
			// 
			imageNewWindowCheckEdit.Location = new System.Drawing.Point(0, 0);
			imageNewWindowCheckEdit.Name = "imageNewWindowCheckEdit";
			imageNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			imageNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
			imageNewWindowCheckEdit.Properties.AutoWidth = true;
			imageNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
			imageNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
			imageNewWindowCheckEdit.TabIndex = 0;
			// 
			// imageNoFollowCheckEdit
			// 
			imageNoFollowCheckEdit.Location = new System.Drawing.Point(0, 22);
			imageNoFollowCheckEdit.Name = "imageNoFollowCheckEdit";
			imageNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			imageNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
			imageNoFollowCheckEdit.Properties.AutoWidth = true;
			imageNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
			imageNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
			imageNoFollowCheckEdit.TabIndex = 1;
			// 
			// textTabsSmallControl1
			// 
			textTabsSmallControl1.Dock = System.Windows.Forms.DockStyle.Top;
			textTabsSmallControl1.EmptyText = null;
			textTabsSmallControl1.Location = new System.Drawing.Point(0, 1);
			textTabsSmallControl1.MaximumSize = new System.Drawing.Size(4096, 42);
			textTabsSmallControl1.MinimumSize = new System.Drawing.Size(20, 42);
			textTabsSmallControl1.Name = "textTabsSmallControl1";
			textTabsSmallControl1.Size = new System.Drawing.Size(464, 42);
			textTabsSmallControl1.TabIndex = 0;
			textTabsSmallControl1.SelectedHeaderItemChanged += new System.EventHandler<NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl.SelectedHeaderItemChangedEventArgs>(textTabsSmallControl1_SelectedIndexChanged);
			// 
			// formTopHorizontalLine
			// 
			formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			formTopHorizontalLine.Name = "formTopHorizontalLine";
			formTopHorizontalLine.Size = new System.Drawing.Size(464, 1);
			formTopHorizontalLine.TabIndex = 7;
			// 
			// SelectInsertUrlHyperLinkForm
			// 
			AcceptButton = buttonOK;
			Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(464, 591);
			Controls.Add(tabContainerPanel);
			Controls.Add(textTabsSmallControl1);
			Controls.Add(formBottomPanel1);
			Controls.Add(formTopHorizontalLine);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SelectInsertUrlHyperLinkForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Link";
			InitializeTabPage += new System.EventHandler<InitializeTabPageEventArgs>(UrlEnterFormNew_InitializeTabPage);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(SelectLinkForm_FormClosing);
			Load += new System.EventHandler(SelectLinkForm_Load);
			Shown += new System.EventHandler(SelectLinkForm_Shown);
			formBottomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(tabContainerPanel)).EndInit();
			tabContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
			tabControl.ResumeLayout(false);
			internTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl1)).EndInit();
			MyPureBorderlessPanelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pageTreeBorderPanel)).EndInit();
			pageTreeBorderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(panelOptionsInternal)).EndInit();
			panelOptionsInternal.ResumeLayout(false);
			panelOptionsInternal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(internButtonMoreOptions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(queryStringTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(queryStringTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(internNewWindowCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(internNoFollowCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(articleComboBox.Properties)).EndInit();
			externTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl4)).EndInit();
			MyPureBorderlessPanelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(externUrlTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(externUrlTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(panelOptionsExternal)).EndInit();
			panelOptionsExternal.ResumeLayout(false);
			panelOptionsExternal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(externButtonMoreOptions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(externNewWindowCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(externNoFollowCheckEdit.Properties)).EndInit();
			fileTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl2)).EndInit();
			MyPureBorderlessPanelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(fileTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(fileTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(filePopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(panelOptionsFile)).EndInit();
			panelOptionsFile.ResumeLayout(false);
			panelOptionsFile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(fileNewWindowCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(fileNoFollowCheckEdit.Properties)).EndInit();
			imageTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl3)).EndInit();
			MyPureBorderlessPanelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(imageTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(imageTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(imagePreviewPanel)).EndInit();
			imagePreviewPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(imagePreviewControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(panelOptionsImage)).EndInit();
			panelOptionsImage.ResumeLayout(false);
			panelOptionsImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(imageNewWindowCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(imageNoFollowCheckEdit.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
