/*
 * Edits an image-album article in a modal dialog. The article is bound to an asset category whose
 * images appear in a thumbnail list, where the user can add, delete, reorder and edit them.
 * Headline, album, filename prefix and slideshow settings are written back into the article's
 * value dictionary. DoShowDialog resolves the category before the base dialog runs. Load then
 * zooms the form, builds the three configuration drop-downs through InitiallyFillLists and fills
 * the controls, and FillControlsToItem copies everything back. The options panel collapses and
 * expands by animation from layout sizes captured in the constructor.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Transitions;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.AssistantLayer;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Assets.Images;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Main.Localization;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.Main.Source;
using NorvoFen.Main.Tools.ImagesListViewing;
using NorvoFen.Main.Tools.MediaTool;
using NorvoFen.Main.Visualizing.PageTree;
using NorvoFen.RuntimeApp;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
#endregion

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
	/// <summary>
	/// Serves as its own IAdvancedArticleSettingsHolder: most holder members return this form's
	/// controls, return null, or do nothing, so the inline settings controller only works with
	/// buttonOptions and buttonMoreOptions.
	/// </summary>
	public class ImageAlbumEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder
	{
		private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
		private readonly GhostIndicatorController _ghostIndicatorController;
		/// <summary>
		/// Designer-time sizes and positions, captured before the options panel is collapsed;
		/// buttonOptions_Click adds the form's height change to them to compute animation targets.
		/// </summary>
		private readonly int _initialHeight;
		private readonly int _initialListViewBottom;
		private readonly int _initialListViewHeight;
		private readonly int _initialOptionsPanelBottom;
		private readonly int _initialOptionsPanelHeight;
		private readonly int _initialOptionsPanelTop;
		private readonly ImageListViewViewInfoController _viewInfoController;
		/// <summary>
		/// Trimmed prefix as loaded; FillControlsToItem compares the new prefix against it to
		/// decide whether image files get renamed.
		/// </summary>
		private string _initialPrefix;
		/// <summary>
		/// Designer caption of the preview drop-down, restored by adjustButtonUI when the slideshow
		/// box is unchecked.
		/// </summary>
		private readonly string _initialPreviewImagesDropDownText;

		private IContainer components;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl contentPanel;
		private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel listViewPanel;
		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonNew;
		private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private SolsaRel.Skinning.CustomBar.MyPopupMenu contextPopupMenu;
		private DevExpress.XtraBars.BarButtonItem buttonDelete2;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl optionsPanel;
		private CoreImageAssetListControl thumbnailListView;
		private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit prefixTextBox;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private SingleHeadlineUserControlNew headlineControl;
		private MyHyperLinkEdit buttonMoreOptions;
		private MyFormFooterCheckButton buttonOptions;
		private DevExpress.XtraBars.BarSubItem buttonView;
		private SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer largeImagesDropDownContainer;
		private SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer previewImagesDropDownContainer;
		private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton largeImagesDropDown;
		private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton previewImagesDropDown;
		private DevExpress.XtraBars.BarButtonItem buttonProperties;
		private DevExpress.XtraBars.BarCheckItem buttonShowDetails;
		private MyCheckEdit diaShowCheckEdit;
		private SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer slideShowDropDownContainer;
		private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonQuickPreview;

		public ImageAlbumEditForm()
		{
			// Set before InitializeComponent so value-change events raised while building and
			// filling the controls do not run adjustButtonUI; Load clears it once filling is done.
			_ignoreSlideShowCheckChange = true;
			InitializeComponent();

			if (DesignMode)
			{
				// ReSharper disable HeuristicUnreachableCode
				return; // ReSharper restore HeuristicUnreachableCode
			}
			// These values must be read before the collapse below changes them.
			_initialHeight = Height;
			_initialOptionsPanelHeight = optionsPanel.Height;
			_initialOptionsPanelBottom = optionsPanel.Bottom;
			_initialOptionsPanelTop = optionsPanel.Top;
			_initialListViewHeight = listViewPanel.Height;
			_initialListViewBottom = listViewPanel.Bottom;
			// The list panel absorbs the options panel's space. With the designer layout (list top
			// 53, height 512, bottom 565; options bottom 605), the list grows by 40 to 552 and the
			// options panel shrinks to height 0 at top 605.
			listViewPanel.Height += (optionsPanel.Bottom - listViewPanel.Bottom);
			optionsPanel.Visible = false;
			optionsPanel.Top = optionsPanel.Bottom;
			optionsPanel.Height = 0;

			_viewInfoController = new ImageListViewViewInfoController(thumbnailListView, this);
			_ghostIndicatorController = new GhostIndicatorController();
			_advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();

			_initialPreviewImagesDropDownText = previewImagesDropDown.Text;
		}

		/// <summary>
		/// True while controls are being initialised; diaShowCheckEdit_Properties_EditValueChanged
		/// does nothing while it is set.
		/// </summary>
		private bool _ignoreSlideShowCheckChange;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override WebArticle Article
		{
			protected get { return base.Article; }
			set
			{
				// The ghost controller connects after the base setter runs so it sees the new
				// article; an EditOriginal request cancels this dialog.
				base.Article = value;
				_ghostIndicatorController.Connect(() => -1, Article, this, contentPanel, buttonOK, buttonCancel, new Control[]
				{
					buttonNew, buttonOptions
				});
				_ghostIndicatorController.Unghost += (a, b) => { };
				_ghostIndicatorController.EditOriginal += (a, b) => CancelAndEditOriginal();
				_ghostIndicatorController.CheckAdd(false);
			}
		}

		protected override WebArticleStyle Style
		{
			// Yields null when no article is set.
			get { return (WebArticleStyle) Article?.ArticleStyle; }
		}

		// ----------------

		#region IAdvancedArticleSettings

		WebArticle IAdvancedArticleSettingsHolder.Article
		{
			get { return Article; }
		}

		MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
		{
			get { return buttonOptions; }
		}

		ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
		{
			get { return this; }
		}

		Files.PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
		{
			get { return AreaInfo; }
		}

		/// <summary>
		/// This form has no inherit or RSS check boxes, so both return null; Expand, Collapse and
		/// InitiallyCollapse do nothing, and ShowMoreDialog reports OK without showing anything.
		/// </summary>
		MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
		{
			get { return null; }
		}

		MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
		{
			get { return null; }
		}

		MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
		{
			get
			{
				return buttonMoreOptions;
			}
		}

		void IAdvancedArticleSettingsHolder.Expand()
		{
		}

		void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
		{
		}

		void IAdvancedArticleSettingsHolder.Collapse()
		{
		}

		DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
		{
			return DialogResult.OK;
		}

		#endregion

		public override DialogResult DoShowDialog(IWin32Window owner)
		{
			// Runs before the category lookup, after it, and in the finally block, so it also
			// happens when the base dialog throws.
			ZlpSimpleFileAccessProtector.DoGarbageCollect(true);

			if (IsNew)
			{
				// For a new article the category comes from a quick album import; a null result
				// returns Cancel without showing the form.
				WebAssetCategory category = AssetManagementImagesUIHelper.QuickImportAlbum(false);
				if (category == null)
				{
					return DialogResult.Cancel;
				}

				// A new article takes its name from the imported category.
				Article.Name = category.UINameIntelligent;
				thumbnailListView.SelectedAssetCategory = category;
			}
			else
			{
				// An existing article stores the category's ObjectID under "album" (see
				// FillControlsToItem) and is resolved back through the asset manager.
				var albumObjectID = ConvertHelper.ToString(Article.Values.GetValue("album"));
				thumbnailListView.SelectedAssetCategory = MainHost.Instance.WebProject.AssetManager.GetAssetCategoryByIDOrObjectID(albumObjectID);
			}

			ZlpSimpleFileAccessProtector.DoGarbageCollect(true);

			try
			{
				return base.DoShowDialog(owner);
			}
			finally
			{
				ZlpSimpleFileAccessProtector.DoGarbageCollect(true);
			}
		}

		protected override void FillItemToControls()
		{
			// The Controls[0] casts require InitiallyFillLists to have added the configuration
			// controls first, which Load does before calling this.
			base.FillItemToControls();

			((ConfigureSlideShowControl) slideShowDropDownContainer.Controls[0]).FillItemToControls();
			((ConfigurePreviewControl) previewImagesDropDownContainer.Controls[0]).FillItemToControls();
			((ConfigureLargeImagesControl) largeImagesDropDownContainer.Controls[0]).FillItemToControls();

			thumbnailListView.Reload(thumbnailListView.SelectedAssetCategory);
			prefixTextBox.Text = Article.Values.GetValueOrDefault("prefix");
			diaShowCheckEdit.Checked = ConvertHelper.ToBoolean(Article.Values.GetValueOrDefault("slideshow"));
			// Stored trimmed so that whitespace-only edits around the prefix do not count as a
			// change.
			_initialPrefix = prefixTextBox.Text.Trim();

			var headlineInformation = new HeadlineInformation
			{
				Text = Article.Name,
				Align = Article.Values.GetValueOrDefault("headline_align", Style),
				Level = Article.Values.GetValueOrDefault("headline_level", Style),
				Color = Article.Values.GetValueOrDefault("headline_color", Style)
			};

			headlineControl.SetInformation(headlineInformation);

			// Quick preview is offered only for saved articles that are not ghosted and only when
			// the preview renderer is enabled.
			buttonQuickPreview.Visible = !IsNew && !_ghostIndicatorController.IsActive &&
				QuickPreviewPageRenderer.IsEnabled;
		}

		private bool WasThumbnailSizeChanged
		{
			// Asks the preview configuration control; DecideAndStore uses it to decide whether
			// thumbnails must be deleted.
			get { return ((ConfigurePreviewControl) previewImagesDropDownContainer.Controls[0]).WasThumbnailSizeChanged; }
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			((ConfigureSlideShowControl) slideShowDropDownContainer.Controls[0]).FillControlsToItem();
			((ConfigurePreviewControl) previewImagesDropDownContainer.Controls[0]).FillControlsToItem();
			((ConfigureLargeImagesControl) largeImagesDropDownContainer.Controls[0]).FillControlsToItem();

			// Turns the typed prefix into a valid file name while keeping its case and not
			// trimming its end.
			string prefix = ProducerStringHelper.MakeValidFileName(prefixTextBox.Text.Trim(), new ValidFileOrFolderNameParameters
			{
				AllowEndTrim = false,
				ForceLowerCase = false
			});

			HeadlineInformation headlineInformation = headlineControl.GetInformation();

			Article.HeadlineInformation = headlineInformation;
			Article.Values["headline_align"] = headlineInformation.Align;
			Article.Values["headline_level"] = headlineInformation.Level;
			Article.Values["headline_color"] = headlineInformation.Color;

			// Assumes a category was set in DoShowDialog; the ObjectID stored here is what
			// DoShowDialog reads back next time.
			Article.Values["album"] = thumbnailListView.SelectedAssetCategory.ObjectID;
			Article.Values["prefix"] = prefix;
			Article.Values["slideshow"] = diaShowCheckEdit.Checked ? "true" : "false";

			// Renames images when a new album gets a non-blank prefix, or when an existing album's
			// prefix differs by ordinal comparison from the loaded one. For example, a change from
			// "Foto" to "foto" counts as a change.
			if ((IsNew && !string.IsNullOrWhiteSpace(prefix)) || (!IsNew && !string.Equals(_initialPrefix, prefix)))
			{
				WebImageAssetHelper.ApplyPrefixToImages(thumbnailListView.SelectedAssetCategory, prefix);
			}

			// Synchronize Editor-Title-Format
			string articleKey = ArticleEditorTypeDetailsAttribute.Get(ArticleEditorType.ImageAlbum).FormatStringFieldName;
			// The caption value depends on the image count: 0 uses NoImages, 1 uses OneImage, and
			// 7 formats MultipleImages with 7.
			int sum = thumbnailListView.SelectedAssetCategory.CountImages();
			switch (sum)
			{
				case 0:
					Article.Values[articleKey] = Properties.Resources.NoImages;
					break;
				case 1:
					Article.Values[articleKey] = Properties.Resources.OneImage;
					break;
				default:
					Article.Values[articleKey] = string.Format(Properties.Resources.MultipleImages, sum);
					break;
			}
		}

		public override void DecideAndStore(WebArticle article)
		{
			base.DecideAndStore(article);

			// After the base store, a changed thumbnail size causes the category's existing
			// thumbnails to be deleted in a background worker. A progress display appears only if
			// the work takes longer than the default delay.
			if (WasThumbnailSizeChanged)
			{
				// Copied to a local so the worker lambda does not read it through the list
				// control.
				WebAssetCategory cat = thumbnailListView.SelectedAssetCategory;

				var p = new BackgroundWorkerLongProgressGuiParameters();
				p.Worker = (sender, args) =>
				{
					WebImageAssetHelper.DeleteThumbnails(cat);
				};
				p.Text = "Lösche alte Vorschaubilder…";
				p.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
				p.CancellationMode = ProgressCancellationMode.ExternalAndInternal;

				using (new BackgroundWorkerLongProgressGui(p))
				{
				}
			}
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips refreshes during design, during application exit, or when the update
			// controller filters this request out.
			if (DesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);

			// Delete needs any selection; Properties needs exactly one because
			// buttonProperties_ItemClick reads SelectedItems[0].
			buttonDelete2.Enabled = thumbnailListView.SelectedItems.Count > 0;
			buttonProperties.Enabled = thumbnailListView.SelectedItems.Count == 1;
		}

		protected override void buttonOK_Click(object sender, EventArgs e)
		{
			base.buttonOK_Click(sender, e);
		}

		private void buttonOptions_Click(object sender, EventArgs e)
		{
			// Targets add dy, the form's height change since construction (from zooming or
			// resizing), to the captured sizes. On collapse the list grows by the options panel's
			// original bottom minus its own original bottom, 40 with the designer layout.
			if (optionsPanel.Visible)
			{
				Transition t = TransitionHelper.CreateDefaultTransition();

				int dy = Height - _initialHeight;

				int h1 = _initialListViewHeight + dy;
				int y1 = _initialOptionsPanelBottom + dy;
				int y2 = _initialListViewBottom + dy;

				t.add(optionsPanel, "Height", 0);
				t.add(optionsPanel, "Top", optionsPanel.Bottom);
				t.add(listViewPanel, "Height", h1 + (y1 - y2));
				// Hiding the panel and unchecking the button wait until the animation ends and are
				// posted asynchronously back to the form.
				t.TransitionCompletedEvent += (a, b) => FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Asynchronous, () =>
				{
					optionsPanel.Visible = false;
					buttonOptions.Checked = false;
				});
				t.run();
			}
			else
			{
				// Made visible before animating so that its growth is seen; it returns to its
				// original height and to its original top shifted by dy.
				optionsPanel.Visible = true;

				int dy = Height - _initialHeight;

				int h1 = _initialOptionsPanelHeight;
				int y1 = _initialOptionsPanelTop + dy;
				int h2 = _initialListViewHeight + dy;

				Transition t = TransitionHelper.CreateDefaultTransition();
				t.add(optionsPanel, "Height", h1);
				t.add(optionsPanel, "Top", y1);
				t.add(listViewPanel, "Height", h2);
				t.TransitionCompletedEvent += (a, b) => FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Asynchronous, () =>
				{
					buttonOptions.Checked = true;
				});
				t.run();
			}
		}

		private void listView_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The context menu opens at the cursor's screen position, not at the event's
				// client coordinates.
				contextPopupMenu.ShowPopup(Control.MousePosition);
			}
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			// The import dialog starts on the computer tab; the list reloads only when at least
			// one image was imported.
			WebImageAsset[] items = AssetManagementImagesUIHelper.QuickImportImagesIntoAlbum(thumbnailListView.SelectedAssetCategory,
				GenericImageSelectionTab.Computer, GenericImageSelectionTab.Computer | GenericImageSelectionTab.Imported, false);

			if (items.Length > 0)
			{
				thumbnailListView.Reload(thumbnailListView.SelectedAssetCategory);
			}
		}

		private void thumbnailListView_DragDrop(object sender, DragEventArgs e)
		{
			// After a drop reorders items, their order positions are stored synchronously before
			// the handler returns.
			thumbnailListView.EnsureItemsOrderPositionsSet(new ZetaAsync.OrderPositionStoreInformation
			{
				AsynchronousMode = ZetaAsync.AsynchronousMode.Synchronous,
				UserValue = StoreInformation.All
			});
		}

		private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
		{
			// Re-evaluates which context-menu items are enabled.
			PerformUpdateUI(null);
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// Each configuration control fills its container, and the container takes the
			// control's natural size. Each must be the container's first child because the fill
			// methods read Controls[0].
			var preview = new ConfigurePreviewControl { Dock = DockStyle.Fill };
			preview.Initialize(Article);
			previewImagesDropDownContainer.Size = preview.Size;
			previewImagesDropDownContainer.Controls.Add(preview);

			var largeImages = new ConfigureLargeImagesControl { Dock = DockStyle.Fill };
			largeImages.Initialize(Article);
			largeImagesDropDownContainer.Size = largeImages.Size;
			largeImagesDropDownContainer.Controls.Add(largeImages);

			var slideShow = new ConfigureSlideShowControl { Dock = DockStyle.Fill };
			slideShow.Initialize(Article);
			slideShowDropDownContainer.Size = slideShow.Size;
			slideShowDropDownContainer.Controls.Add(slideShow);
		}

		private void ImageAlbumEditForm_Load(object sender, EventArgs e)
		{
			_advancedArticleSettingsController.Connect(this);

			// Suggests 70 % zoom without keeping the window ratio, capped at 95 % of the main
			// form's width; a 1600-pixel main form allows at most 1520 pixels.
			var ri = new RestoreInformation
			{
				RespectWindowRatio = false,
				SuggestZoomPercent = 70,
				MaxZoomPixelHorizontal = (int)(MainHost.Instance.ApplicationContext.MainForm.Width * 0.95f)
			};

			this.ZoomForm(ri);
			CenterToParent();

			InitiallyFillLists();
			FillItemToControls();

			// View settings are stored under keys beginning with "imageAlbum.".
			_viewInfoController.RestoreViewInfo("imageAlbum.", ViewInfoMode.Thumbnails);

			// From here on, user toggles of the slideshow box swap the drop-down; the explicit
			// call applies the loaded slideshow state once.
			_ignoreSlideShowCheckChange = false;
			adjustButtonUI();
		}

		private void adjustButtonUI()
		{
			// With slideshow on, the preview drop-down shows the slideshow caption and opens the
			// slideshow configuration instead of the thumbnail configuration.
			if (diaShowCheckEdit.Checked)
			{
				previewImagesDropDown.Text = Properties.Resources.SR_SlideShow;
				previewImagesDropDown.DropDownControl = slideShowDropDownContainer;
			}
			else
			{
				previewImagesDropDown.Text = _initialPreviewImagesDropDownText;
				previewImagesDropDown.DropDownControl = previewImagesDropDownContainer;
			}
		}

		private void buttonMoreOptions_OpenLink(object sender, OpenLinkEventArgs e)
		{
			// Marks the link as handled so the edit does not open it as a link.
			e.Handled = true;

			using (var form = new ArticleEditFormAdvanced())
			{
				HeadlineInformation headlineInformation = headlineControl.GetInformation();

				// Passes the headline text currently typed in the control, which may differ from
				// the stored article name.
				form.Initialize(Article, headlineInformation.Text, null);
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					PerformUpdateUI(null);
					// Rechecks the ghost state, since the advanced settings may have changed the
					// article.
					_ghostIndicatorController.CheckAdd(true);
				}
			}
		}

		private void ImageAlbumEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A new album that is closed without OK has its imported category deleted recursively,
			// undoing the import from DoShowDialog.
			if (IsNew && DialogResult != DialogResult.OK)
			{
				thumbnailListView.SelectedAssetCategory.DeleteRecursive(StoreInformation.All);
			}
		}

		private void contextPopupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			// Syncs the check mark with the current view mode before the menu shows.
			buttonShowDetails.Checked = _viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails);
			PerformUpdateUI(null);
		}

		private void buttonProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var form = new SimpleImagePropertiesForm())
			{
				// Relies on exactly one selected item, which DoUpdateUI enforces through
				// buttonProperties.Enabled.
				Manina.Windows.Forms.ImageListViewItem item = thumbnailListView.SelectedItems[0];
				var webImageAsset = (WebImageAsset) item.Tag;

				form.Initialize(webImageAsset, Article);
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					webImageAsset.Store();
					CoreImageAssetListControl.UpdateImageAssetToListViewSimple(item, webImageAsset);
				}
			}
		}

		private WebImageAssetCollection getSelectedImageAssets()
		{
			var col = new WebImageAssetCollection();
			// Each list item's Tag carries its WebImageAsset.
			col.AddRange(thumbnailListView.SelectedItems.Select(item => (WebImageAsset) item.Tag));
			return col;
		}

		private void buttonDelete2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (thumbnailListView.SelectedItems.Count <= 0)
			{
				return;
			}
			WebImageAssetCollection assets = getSelectedImageAssets();

			ImageAssetDeleteController.DeleteResult result;
			{
				var ignore = new DeleteIgnoreInformation();
				// References from this article itself are ignored by the delete check.
				ignore.IgnoredRefererArticleIDs = new[] {Article.ID};
				result = ImageAssetDeleteController.Delete(this, assets, ignore);
			}

			// The list reloads only after a successful delete.
			if (result == ImageAssetDeleteController.DeleteResult.Success)
			{
				thumbnailListView.Reload(thumbnailListView.SelectedAssetCategory);
				PerformUpdateUI(null);
			}
		}

		private void buttonShowDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Toggles between plain thumbnails and thumbnails with details.
			_viewInfoController.ApplyViewInfo(_viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails)
				? ViewInfoMode.Thumbnails
				: ViewInfoMode.ThumbnailsDetails);
		}

		private void thumbnailListView_ItemDoubleClick(object sender, Manina.Windows.Forms.ItemClickEventArgs e)
		{
			// Refreshes enabled states first so the check below reflects the current selection.
			PerformUpdateUI(null);

			if (buttonProperties.Enabled)
			{
				buttonProperties.PerformClick();
			}
		}

		private void diaShowCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void diaShowCheckEdit_Click(object sender, EventArgs e)
		{
		}

		private void diaShowCheckEdit_Properties_EditValueChanged(object sender, EventArgs e)
		{
			// Ignored while the form is still being filled.
			if (!_ignoreSlideShowCheckChange)
			{
				adjustButtonUI();
			}
		}

		private void buttonQuickPreview_Click(object sender, EventArgs e)
		{
			DoPreview();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the sizes and positions set here are the values the constructor
		/// captures as initial layout.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(ImageAlbumEditForm));
			formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			buttonQuickPreview = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			buttonOptions = new MyFormFooterCheckButton();
			buttonNew = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
			buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
			contentPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			headlineControl = new SingleHeadlineUserControlNew();
			optionsPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			previewImagesDropDownContainer = new SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer();
			barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(components);
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			buttonDelete2 = new DevExpress.XtraBars.BarButtonItem();
			buttonView = new DevExpress.XtraBars.BarSubItem();
			buttonProperties = new DevExpress.XtraBars.BarButtonItem();
			buttonShowDetails = new DevExpress.XtraBars.BarCheckItem();
			previewImagesDropDown = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
			slideShowDropDownContainer = new SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer();
			diaShowCheckEdit = new MyCheckEdit();
			largeImagesDropDownContainer = new SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer();
			largeImagesDropDown = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
			buttonMoreOptions = new MyHyperLinkEdit();
			prefixTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
			labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			listViewPanel = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
			thumbnailListView = new CoreImageAssetListControl();
			contextPopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(components);
			formBottomPanel1.SuspendLayout();
			((ISupportInitialize) contentPanel).BeginInit();
			contentPanel.SuspendLayout();
			((ISupportInitialize) optionsPanel).BeginInit();
			optionsPanel.SuspendLayout();
			((ISupportInitialize) previewImagesDropDownContainer).BeginInit();
			((ISupportInitialize) barManager).BeginInit();
			((ISupportInitialize) slideShowDropDownContainer).BeginInit();
			((ISupportInitialize) diaShowCheckEdit.Properties).BeginInit();
			((ISupportInitialize) largeImagesDropDownContainer).BeginInit();
			((ISupportInitialize) buttonMoreOptions.Properties).BeginInit();
			((ISupportInitialize) prefixTextBox).BeginInit();
			((ISupportInitialize) prefixTextBox.Properties).BeginInit();
			((ISupportInitialize) listViewPanel).BeginInit();
			listViewPanel.SuspendLayout();
			((ISupportInitialize) contextPopupMenu).BeginInit();
			SuspendLayout();
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(buttonQuickPreview);
			formBottomPanel1.Controls.Add(buttonOptions);
			formBottomPanel1.Controls.Add(buttonNew);
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonOK);
			formBottomPanel1.Dock = DockStyle.Bottom;
			formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formBottomPanel1.Location = new System.Drawing.Point(0, 621);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new System.Drawing.Size(709, 44);
			formBottomPanel1.TabIndex = 1;
			// 
			// buttonQuickPreview
			// 
			buttonQuickPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonQuickPreview.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonQuickPreview.Appearance.Options.UseFont = true;
			buttonQuickPreview.Image = (System.Drawing.Image) resources.GetObject("buttonQuickPreview.Image");
			buttonQuickPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			buttonQuickPreview.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonQuickPreview.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonQuickPreview.Location = new System.Drawing.Point(193, 8);
			buttonQuickPreview.Name = "buttonQuickPreview";
			buttonQuickPreview.Size = new System.Drawing.Size(28, 28);
			buttonQuickPreview.TabIndex = 8;
			buttonQuickPreview.ToolTip = "Vorschau (F5)";
			buttonQuickPreview.Click += buttonQuickPreview_Click;
			// 
			// buttonOptions
			// 
			buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonOptions.Appearance.Options.UseFont = true;
			buttonOptions.Image = (System.Drawing.Image) resources.GetObject("buttonOptions.Image");
			buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonOptions.Location = new System.Drawing.Point(12, 8);
			buttonOptions.Name = "buttonOptions";
			buttonOptions.Size = new System.Drawing.Size(28, 28);
			buttonOptions.TabIndex = 2;
			buttonOptions.ToolTip = "Weitere Einstellungen";
			buttonOptions.Click += buttonOptions_Click;
			// 
			// buttonNew
			// 
			buttonNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonNew.Appearance.Options.UseFont = true;
			buttonNew.Image = (System.Drawing.Image) resources.GetObject("buttonNew.Image");
			buttonNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			buttonNew.InternalCaptionOffset = new System.Drawing.Point(-2, 0);
			buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonNew.Location = new System.Drawing.Point(45, 8);
			buttonNew.Name = "buttonNew";
			buttonNew.Size = new System.Drawing.Size(143, 28);
			buttonNew.TabIndex = 3;
			buttonNew.Text = "Bilder hinzufügen";
			buttonNew.Click += buttonNew_Click;
			// 
			// buttonCancel
			// 
			buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.ImeMode = ImeMode.NoControl;
			buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonCancel.Location = new System.Drawing.Point(602, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(93, 28);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Abbrechen";
			buttonCancel.WantDrawFocusRectangle = false;
			// 
			// buttonOK
			// 
			buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.ImeMode = ImeMode.NoControl;
			buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonOK.Location = new System.Drawing.Point(504, 8);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(93, 28);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";
			buttonOK.WantDrawFocusRectangle = false;
			buttonOK.Click += buttonOK_Click;
			// 
			// contentPanel
			// 
			contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			contentPanel.Appearance.Options.UseBackColor = true;
			contentPanel.BorderStyle = BorderStyles.NoBorder;
			contentPanel.Controls.Add(headlineControl);
			contentPanel.Controls.Add(optionsPanel);
			contentPanel.Controls.Add(listViewPanel);
			contentPanel.Dock = DockStyle.Fill;
			contentPanel.Location = new System.Drawing.Point(0, 0);
			contentPanel.Name = "contentPanel";
			contentPanel.Padding = new Padding(16);
			contentPanel.Size = new System.Drawing.Size(709, 621);
			contentPanel.TabIndex = 0;
			// 
			// headlineControl
			// 
			headlineControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			headlineControl.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
			headlineControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			headlineControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			headlineControl.Appearance.Options.UseBackColor = true;
			headlineControl.Appearance.Options.UseFont = true;
			headlineControl.Appearance.Options.UseForeColor = true;
			headlineControl.CueText = "Überschrift";
			headlineControl.Location = new System.Drawing.Point(16, 16);
			headlineControl.Name = "headlineControl";
			headlineControl.Size = new System.Drawing.Size(677, 30);
			headlineControl.TabIndex = 0;
			// 
			// optionsPanel
			// 
			optionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			optionsPanel.BorderStyle = BorderStyles.NoBorder;
			optionsPanel.Controls.Add(previewImagesDropDownContainer);
			optionsPanel.Controls.Add(previewImagesDropDown);
			optionsPanel.Controls.Add(slideShowDropDownContainer);
			optionsPanel.Controls.Add(diaShowCheckEdit);
			optionsPanel.Controls.Add(largeImagesDropDownContainer);
			optionsPanel.Controls.Add(largeImagesDropDown);
			optionsPanel.Controls.Add(buttonMoreOptions);
			optionsPanel.Controls.Add(prefixTextBox);
			optionsPanel.Controls.Add(labelControl1);
			optionsPanel.Location = new System.Drawing.Point(16, 573);
			optionsPanel.Name = "optionsPanel";
			optionsPanel.Size = new System.Drawing.Size(677, 32);
			optionsPanel.TabIndex = 2;
			// 
			// previewImagesDropDownContainer
			// 
			previewImagesDropDownContainer.BorderStyle = BorderStyles.NoBorder;
			previewImagesDropDownContainer.Location = new System.Drawing.Point(195, 4);
			previewImagesDropDownContainer.Manager = barManager;
			previewImagesDropDownContainer.Name = "previewImagesDropDownContainer";
			previewImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
			previewImagesDropDownContainer.TabIndex = 3;
			previewImagesDropDownContainer.Visible = false;
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				buttonDelete2,
				buttonView,
				buttonProperties,
				buttonShowDetails
			});
			barManager.MaxItemId = 13;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new System.Drawing.Point(0, 0);
			barDockControlTop.Size = new System.Drawing.Size(709, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new System.Drawing.Point(0, 665);
			barDockControlBottom.Size = new System.Drawing.Size(709, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			barDockControlLeft.Size = new System.Drawing.Size(0, 665);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new System.Drawing.Point(709, 0);
			barDockControlRight.Size = new System.Drawing.Size(0, 665);
			// 
			// buttonDelete2
			// 
			buttonDelete2.Caption = "Löschen";
			buttonDelete2.Id = 1;
			buttonDelete2.Name = "buttonDelete2";
			buttonDelete2.ItemClick += buttonDelete2_ItemClick;
			// 
			// buttonView
			// 
			buttonView.Caption = "Ansicht";
			buttonView.Id = 4;
			buttonView.Name = "buttonView";
			// 
			// buttonProperties
			// 
			buttonProperties.Caption = "Eigenschaften";
			buttonProperties.Id = 11;
			buttonProperties.Name = "buttonProperties";
			buttonProperties.ItemClick += buttonProperties_ItemClick;
			// 
			// buttonShowDetails
			// 
			buttonShowDetails.Caption = "Details";
			buttonShowDetails.Id = 12;
			buttonShowDetails.Name = "buttonShowDetails";
			buttonShowDetails.ItemClick += buttonShowDetails_ItemClick;
			// 
			// previewImagesDropDown
			// 
			previewImagesDropDown.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			previewImagesDropDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			previewImagesDropDown.Appearance.Options.UseFont = true;
			previewImagesDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			previewImagesDropDown.DropDownControl = previewImagesDropDownContainer;
			previewImagesDropDown.Location = new System.Drawing.Point(91, 1);
			previewImagesDropDown.Name = "previewImagesDropDown";
			previewImagesDropDown.Size = new System.Drawing.Size(135, 28);
			previewImagesDropDown.TabIndex = 1;
			previewImagesDropDown.Text = "Vorschaubilder";
			// 
			// slideShowDropDownContainer
			// 
			slideShowDropDownContainer.BorderStyle = BorderStyles.NoBorder;
			slideShowDropDownContainer.Location = new System.Drawing.Point(96, 3);
			slideShowDropDownContainer.Manager = barManager;
			slideShowDropDownContainer.Name = "slideShowDropDownContainer";
			slideShowDropDownContainer.Size = new System.Drawing.Size(26, 25);
			slideShowDropDownContainer.TabIndex = 8;
			slideShowDropDownContainer.Visible = false;
			// 
			// diaShowCheckEdit
			// 
			diaShowCheckEdit.Location = new System.Drawing.Point(0, 6);
			diaShowCheckEdit.Name = "diaShowCheckEdit";
			diaShowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			diaShowCheckEdit.Properties.Appearance.Options.UseFont = true;
			diaShowCheckEdit.Properties.AutoWidth = true;
			diaShowCheckEdit.Properties.Caption = "Slideshow";
			diaShowCheckEdit.Properties.EditValueChanged += diaShowCheckEdit_Properties_EditValueChanged;
			diaShowCheckEdit.Size = new System.Drawing.Size(83, 19);
			diaShowCheckEdit.TabIndex = 0;
			diaShowCheckEdit.CheckedChanged += diaShowCheckEdit_CheckedChanged;
			diaShowCheckEdit.Click += diaShowCheckEdit_Click;
			// 
			// largeImagesDropDownContainer
			// 
			largeImagesDropDownContainer.BorderStyle = BorderStyles.NoBorder;
			largeImagesDropDownContainer.Location = new System.Drawing.Point(336, 4);
			largeImagesDropDownContainer.Manager = barManager;
			largeImagesDropDownContainer.Name = "largeImagesDropDownContainer";
			largeImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
			largeImagesDropDownContainer.TabIndex = 5;
			largeImagesDropDownContainer.Visible = false;
			// 
			// largeImagesDropDown
			// 
			largeImagesDropDown.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			largeImagesDropDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			largeImagesDropDown.Appearance.Options.UseFont = true;
			largeImagesDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			largeImagesDropDown.DropDownControl = largeImagesDropDownContainer;
			largeImagesDropDown.Location = new System.Drawing.Point(233, 1);
			largeImagesDropDown.Name = "largeImagesDropDown";
			largeImagesDropDown.Size = new System.Drawing.Size(135, 28);
			largeImagesDropDown.TabIndex = 2;
			largeImagesDropDown.Text = "Große Bilder";
			// 
			// buttonMoreOptions
			// 
			buttonMoreOptions.AllowAutoWidth = true;
			buttonMoreOptions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonMoreOptions.CausesValidation = false;
			buttonMoreOptions.EditValue = "Mehr";
			buttonMoreOptions.HoverColor = System.Drawing.Color.Empty;
			buttonMoreOptions.Location = new System.Drawing.Point(637, 5);
			buttonMoreOptions.Name = "buttonMoreOptions";
			buttonMoreOptions.Properties.AllowFocused = false;
			buttonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			buttonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 110, 195);
			buttonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
			buttonMoreOptions.Properties.Appearance.Options.UseFont = true;
			buttonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
			buttonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
			buttonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			buttonMoreOptions.Properties.BorderStyle = BorderStyles.NoBorder;
			buttonMoreOptions.Properties.ReadOnly = true;
			buttonMoreOptions.Size = new System.Drawing.Size(40, 24);
			buttonMoreOptions.TabIndex = 6;
			buttonMoreOptions.OpenLink += buttonMoreOptions_OpenLink;
			// 
			// prefixTextBox
			// 
			prefixTextBox.CueText = null;
			prefixTextBox.Location = new System.Drawing.Point(502, 1);
			prefixTextBox.Name = "prefixTextBox";
			prefixTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			prefixTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			prefixTextBox.Properties.Appearance.Options.UseFont = true;
			prefixTextBox.Properties.Appearance.Options.UseForeColor = true;
			prefixTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			prefixTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			prefixTextBox.Properties.AutoHeight = false;
			prefixTextBox.Properties.NullValuePrompt = null;
			prefixTextBox.Size = new System.Drawing.Size(121, 30);
			prefixTextBox.TabIndex = 4;
			// 
			// labelControl1
			// 
			labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			labelControl1.Appearance.Options.UseFont = true;
			labelControl1.Appearance.Options.UseForeColor = true;
			labelControl1.IsGrayed = false;
			labelControl1.Location = new System.Drawing.Point(378, 6);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new System.Drawing.Size(116, 19);
			labelControl1.TabIndex = 3;
			labelControl1.Text = "Dateinamen-Präfix:";
			// 
			// listViewPanel
			// 
			listViewPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewPanel.Controls.Add(thumbnailListView);
			listViewPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			listViewPanel.Location = new System.Drawing.Point(16, 53);
			listViewPanel.Name = "listViewPanel";
			listViewPanel.Padding = new Padding(1);
			listViewPanel.Size = new System.Drawing.Size(677, 512);
			listViewPanel.TabIndex = 1;
			// 
			// thumbnailListView
			// 
			thumbnailListView.AllowColumnClick = false;
			thumbnailListView.AllowDrag = true;
			thumbnailListView.AllowDrop = true;
			thumbnailListView.BorderStyle = BorderStyle.None;
			thumbnailListView.Colors = new Manina.Windows.Forms.ImageListViewColor(resources.GetString("thumbnailListView.Colors"));
			thumbnailListView.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			thumbnailListView.DefaultImage = (System.Drawing.Image) resources.GetObject("thumbnailListView.DefaultImage");
			thumbnailListView.Dock = DockStyle.Fill;
			thumbnailListView.EmptyRatingImage = (System.Drawing.Image) resources.GetObject("thumbnailListView.EmptyRatingImage");
			thumbnailListView.ErrorImage = (System.Drawing.Image) resources.GetObject("thumbnailListView.ErrorImage");
			thumbnailListView.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			thumbnailListView.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			thumbnailListView.Location = new System.Drawing.Point(1, 1);
			thumbnailListView.Name = "thumbnailListView";
			thumbnailListView.PersistentCacheDirectory = "";
			thumbnailListView.PersistentCacheSize = 100L;
			thumbnailListView.RatingImage = (System.Drawing.Image) resources.GetObject("thumbnailListView.RatingImage");
			thumbnailListView.SelectedAssetCategory = null;
			thumbnailListView.Size = new System.Drawing.Size(675, 510);
			thumbnailListView.TabIndex = 0;
			thumbnailListView.ThumbnailSize = new System.Drawing.Size(200, 150);
			thumbnailListView.ItemDoubleClick += thumbnailListView_ItemDoubleClick;
			thumbnailListView.SelectionChanged += thumbnailListView_SelectionChanged;
			thumbnailListView.DragDrop += thumbnailListView_DragDrop;
			thumbnailListView.MouseClick += listView_MouseClick;
			// 
			// contextPopupMenu
			// 
			contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(buttonProperties),
				new DevExpress.XtraBars.LinkPersistInfo(buttonDelete2),
				new DevExpress.XtraBars.LinkPersistInfo(buttonShowDetails, true)
			});
			contextPopupMenu.Manager = barManager;
			contextPopupMenu.Name = "contextPopupMenu";
			contextPopupMenu.BeforePopup += contextPopupMenu_BeforePopup;
			// 
			// ImageAlbumEditForm
			// 
			AcceptButton = buttonOK;
			Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(709, 665);
			Controls.Add(contentPanel);
			Controls.Add(formBottomPanel1);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ImageAlbumEditForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Bilderalbum";
			FormClosing += ImageAlbumEditForm_FormClosing;
			Load += ImageAlbumEditForm_Load;
			formBottomPanel1.ResumeLayout(false);
			((ISupportInitialize) contentPanel).EndInit();
			contentPanel.ResumeLayout(false);
			((ISupportInitialize) optionsPanel).EndInit();
			optionsPanel.ResumeLayout(false);
			optionsPanel.PerformLayout();
			((ISupportInitialize) previewImagesDropDownContainer).EndInit();
			((ISupportInitialize) barManager).EndInit();
			((ISupportInitialize) slideShowDropDownContainer).EndInit();
			((ISupportInitialize) diaShowCheckEdit.Properties).EndInit();
			((ISupportInitialize) largeImagesDropDownContainer).EndInit();
			((ISupportInitialize) buttonMoreOptions.Properties).EndInit();
			((ISupportInitialize) prefixTextBox.Properties).EndInit();
			((ISupportInitialize) prefixTextBox).EndInit();
			((ISupportInitialize) listViewPanel).EndInit();
			listViewPanel.ResumeLayout(false);
			((ISupportInitialize) contextPopupMenu).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
