/*
 * Shows a modal dialog where the user picks one or more images from up to four sources: the local
 * computer, an online library, Unsplash, or images already imported into the project. Initialize
 * must run before the form is shown. It removes sources that cannot be used and sets up the child
 * control of each remaining source; the Load handler then selects the first header item. The tab
 * header strip drives which tab page is shown, and DoUpdateUI derives the button states from the
 * active child control's CanOK and from two blocking flags. On OK the active control's selection
 * is flushed, then checked against size rules, and may be imported as project assets on a
 * background worker. GetResult then assembles the selection, patched with the IDs and names
 * produced by that import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using EltaTor.WinForms.Persistance;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.GenericSelection.FromComputer;
using NorvoFen.Main.Assets.Images.GenericSelection.FromImported;
using NorvoFen.Main.Assets.Images.GenericSelection.FromOnline;
using NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Specialized.InDialogTabHeaderControl;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Tools.Imaging;
using GeneralChildTabHeaderControl = NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;

namespace NorvoFen.Main.Assets.Images.GenericSelection
{
	/// <summary>
	/// Only the child control of the active tab page counts when the form reads the selection,
	/// enables OK or flushes input.
	/// </summary>
	public class GenericImageSelectionForm : DevExpressXtraFormBase
	{
		//------------------------------------------------------------------------
		private GenericImageSelectionParameters _parameters;
		/// <summary>
		/// Set only by the No Image button; GetResult then reports NoImage and ignores every tab.
		/// </summary>
		private bool _noImage;
		/// <summary>
		/// Set and cleared from outside through NotifyCancellationPending and
		/// NotifyCancellationNotPending; while true, the three buttons are disabled and closing is
		/// refused.
		/// </summary>
		private bool _cancellationPending;
		/// <summary>
		/// Set while lengthy processing runs; it overrides every other enable decision and also
		/// blocks closing.
		/// </summary>
		private bool _disabled;

		//------------------------------------------------------------------------
		private readonly List<GenericImageSelectionTab> _initialized = new List<GenericImageSelectionTab>();
		/// <summary>
		/// These four values hold the designer layout of the bottom buttons, so the license layout
		/// can widen OK and then be put back exactly.
		/// </summary>
		private readonly System.Drawing.Point _initialNoImageLocation;
		private readonly System.Drawing.Size _initialOKButtonSize;
		private readonly int _initialOKButtonPosXRelativeToCancelButton;
		private readonly string _initialOKButtonText;

		//------------------------------------------------------------------------
		private GenericImageSelectionResult _lastImportResult;

		//------------------------------------------------------------------------
		private FormBottomPanel formBottomPanel1;
		private MyLazyHelperXtraTabControl tabControl;
		private MyLazyHelperXtraTabPage onlineTabPage;
		private MyLazyHelperXtraTabPage computerTabPage;
		private MyLazyHelperXtraTabPage importedTabPage;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private ImageSelectionFromOnlineControl imageSelectionFromOnlineControl1;
		private ImageSelectionFromImportedControl imageSelectionFromImportedControl1;
		private MySimpleButton buttonNoImage;
		private MyInDialogTabHeaderControl textTabsSmallControl1;
		private HighLevelSelectionFromComputer imageSelectionFromComputerControl1;
		private FormTopHorizontalLine formTopHorizontalLine;
		private MyLazyHelperXtraTabPage unsplashTabPage;
		private ImageSelectionFromUnsplashControl imageSelectionFromUnsplashControl1;
		private IContainer components = null;

		//------------------------------------------------------------------------
		public GenericImageSelectionForm()
		{
			// The baseline values below must be read after InitializeComponent, because the
			// buttons do not exist before it runs.
			this.InitializeComponent();

			_initialNoImageLocation = buttonNoImage.Location;
			_initialOKButtonText = buttonOK.Text;
			_initialOKButtonSize = buttonOK.Size;
			// With the designer values this is 577 - 479 = 98, the distance from OK's left edge to
			// Cancel's left edge.
			_initialOKButtonPosXRelativeToCancelButton = buttonCancel.Left - buttonOK.Left;
		}

		//------------------------------------------------------------------------
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skipped in the designer, during application exit, or when the update controller
			// filters this request.
			if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !this.UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			// Returns early, so the tab header keeps whatever enabled state it had before.
			if (_cancellationPending)
			{
				this.buttonOK.Enabled = false;
				this.buttonCancel.Enabled = false;
				this.buttonNoImage.Enabled = false;
				return;
			}

			// Everything is enabled first; each pass recomputes the state from scratch, so no
			// stale disabled state survives.
			this.textTabsSmallControl1.Enabled = true;
			this.buttonCancel.Enabled = true;
			this.buttonNoImage.Enabled = true;
			this.buttonOK.Enabled = true;

			// OK follows the CanOK of the control on the selected page. With no page selected OK
			// is off, and any other page throws.
			if (this.tabControl.SelectedTabPage == this.computerTabPage)
				this.buttonOK.Enabled = this.imageSelectionFromComputerControl1.SelectionControl.CanOK;
			else if (this.tabControl.SelectedTabPage == this.onlineTabPage)
				this.buttonOK.Enabled = this.imageSelectionFromOnlineControl1.CanOK;
			else if (this.tabControl.SelectedTabPage == this.importedTabPage)
				this.buttonOK.Enabled = this.imageSelectionFromImportedControl1.CanOK;
			else if (this.tabControl.SelectedTabPage == this.unsplashTabPage)
				this.buttonOK.Enabled = this.imageSelectionFromUnsplashControl1.CanOK;
			else if (this.tabControl.SelectedTabPage == null)
				this.buttonOK.Enabled = false;
			else
				throw new ArgumentOutOfRangeException(String.Format("Unexpected selected tab page „{0}“.", this.tabControl.SelectedTabPage));

			// Applied last so that it wins over the per-tab result above.
			if (_disabled)
			{
				this.textTabsSmallControl1.Enabled = false;
				this.buttonCancel.Enabled = false;
				this.buttonNoImage.Enabled = false;
				this.buttonOK.Enabled = false;
			}
		}

		//------------------------------------------------------------------------
		public void DisableOnLengthyProcessing()
		{
			// Each of these toggles calls PerformUpdateUI itself, so callers do not need to
			// refresh the buttons.
			_disabled = true;
			PerformUpdateUI();
		}

		//------------------------------------------------------------------------
		public void EnableOnLengthyProcessing()
		{
			_disabled = false;
			PerformUpdateUI();
		}

		//------------------------------------------------------------------------
		public void Initialize(GenericImageSelectionParameters parameters)
		{
			// Tabs are removed by clearing their flag bits before _parameters is stored.
			// Everything after this point, including the header and the tab setup, sees only the
			// reduced set.
			if ( ! UnsplashImageSelectHelper.CanUseUnsplash)
				parameters.VisibleTabs = parameters.VisibleTabs & (~GenericImageSelectionTab.Unsplash);

			if (!OnlineImageSelectHelper.CanUseOnlineImages)
				parameters.VisibleTabs = parameters.VisibleTabs & (~GenericImageSelectionTab.Online);
			this._parameters = parameters;
			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Imported))
			{
				// The Imported tab is dropped when the project has no selectable image assets, so
				// it never shows an empty list.
				long importedImageCount = MainHost.Instance.Project.AssetManager.CountSelectableAssetsByType(AssetType.Image);
				if (importedImageCount <= 0)
					this._parameters.VisibleTabs = this._parameters.VisibleTabs & (~GenericImageSelectionTab.Imported);
			}
			// Only the child controls of tabs that are still visible are initialized; hidden
			// controls stay untouched.
			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Computer))
				this.initializeTabComputer();

			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Online))
				this.initializeTabOnline();

			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Imported))
				this.initializeTabImported();

			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Unsplash))
				this.initializeTabUnsplash();

			// Must run after all flag filtering so the header lists exactly the remaining tabs.
			this.reorderLinks();

			// Reads the original parameters object, which is the same one stored in _parameters.
			this.buttonNoImage.Visible = parameters.AllowNoImage;

			this.Text = parameters.MultiSelect ? Resources.SelectImages : Resources.SelectImage;
		}

		/// <summary>
		/// Widens OK to 250 pixels and shifts both OK and No Image left, keeping OK's right edge in
		/// place. Example: the move is 250 - 93 = 157, so No Image goes from 381 to 224 and OK's
		/// Left becomes 577 - 98 - 157 = 322. That puts OK's right edge at 572, as before (479 +
		/// 93). The text check makes repeated calls harmless. The changed caption is also what
		/// buttonOK_Click tests to choose the license path.
		/// </summary>
		private void SetLicenseTooLow()
		{
			if (this.buttonOK.Text == this._initialOKButtonText)
			{
				using (new ControlRedrawPauser(this))
				{
					const int WIDTH_OK_BUTTON = 250;
					int moveNoImageButton = WIDTH_OK_BUTTON - this._initialOKButtonSize.Width;
					this.buttonNoImage.Left = this._initialNoImageLocation.X - moveNoImageButton;

					this.buttonOK.Text = global::NorvoFen.Main.PageContent.Articles.Common.Creation.ArticlesCreationResources.OKBusiness;
					this.buttonOK.Size = new System.Drawing.Size(WIDTH_OK_BUTTON, this._initialOKButtonSize.Height);
					this.buttonOK.Left = this.buttonCancel.Left - this._initialOKButtonPosXRelativeToCancelButton - moveNoImageButton;
				}
			}
		}
		/// <summary>
		/// Undoes SetLicenseTooLow from the stored baselines. When the caption already equals the
		/// original text, it does nothing.
		/// </summary>
		private void restoreLicenseTooLow()
		{
			if (this.buttonOK.Text != this._initialOKButtonText)
			{
				using (new ControlRedrawPauser(this))
				{
					this.buttonNoImage.Location = this._initialNoImageLocation;
					this.buttonOK.Text = this._initialOKButtonText;
					this.buttonOK.Size = this._initialOKButtonSize;
					this.buttonOK.Left = this.buttonCancel.Left - this._initialOKButtonPosXRelativeToCancelButton;
				}
			}
		}

		//------------------------------------------------------------------------
		private void reorderLinks()
		{
			// The header order is fixed as Computer, Online, Unsplash, Imported, whatever the
			// order of the tab pages. Each item's Tag carries the tab flag that the header handler
			// switches on.
			List<GeneralChildTabHeaderControl.BaseHeaderItemInfo> items = new List<GeneralChildTabHeaderControl.BaseHeaderItemInfo>();

			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Computer))
				items.Add(new GeneralChildTabHeaderControl.BaseHeaderItemInfo { Title = global::NorvoFen.Main.Properties.Resources.MyPC, Tag = GenericImageSelectionTab.Computer });
			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Online))
				items.Add(new GeneralChildTabHeaderControl.BaseHeaderItemInfo { Title = Resources.RoyaltyFreeImages, Tag = GenericImageSelectionTab.Online });
			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Unsplash))
				items.Add(new GeneralChildTabHeaderControl.BaseHeaderItemInfo { Title = "Unsplash", Tag = GenericImageSelectionTab.Unsplash });
			if (this._parameters.VisibleTabs.HasFlag(GenericImageSelectionTab.Imported))
				items.Add(new GeneralChildTabHeaderControl.BaseHeaderItemInfo { Title = Resources.ImportedImages, Tag = GenericImageSelectionTab.Imported });
			// With one tab or none, the header is hidden, but its items are still set so tag-based
			// selection keeps working.
			const int TABS_HIDE_LIMIT = 1;
			if (items.Count <= TABS_HIDE_LIMIT)
				this.textTabsSmallControl1.Visible = false;
			this.textTabsSmallControl1.SetItems(items.ToArray(), 0);
		}

		//------------------------------------------------------------------------
		public GenericImageSelectionResult GetResult()
		{
			// A new result is built on every call, so calling this several times during OK
			// validation has no side effects on the child controls.
			GenericImageSelectionResult result = new GenericImageSelectionResult();

			if (this._noImage)
			{
				result.NoImage = true;
			}
			else
			{
				result.NoImage = false;

				if (this.tabControl.SelectedTabPage == this.computerTabPage)
				{
					this.imageSelectionFromComputerControl1.SelectionControl.FillResult(result);
				}
				else if (this.tabControl.SelectedTabPage == this.onlineTabPage)
				{
					this.imageSelectionFromOnlineControl1.FillResult(result);
				}
				else if (this.tabControl.SelectedTabPage == this.unsplashTabPage)
				{
					this.imageSelectionFromUnsplashControl1.FillResult(result);
				}
				else if (this.tabControl.SelectedTabPage == this.importedTabPage)
				{
					this.imageSelectionFromImportedControl1.FillResult(result);

					// Unless the caller allows asset object IDs, they are cleared from results
					// taken from the Imported tab.
					if (!this._parameters.AllowAssetOidReturnValue)
					{
						result.Results.ForEach(r => r.SelectedImageAssetObjectID = null);
					}
				}
				else
				{
					// Also reached when no page is selected, unlike DoUpdateUI, which treats that
					// case as OK disabled.
					throw new ArgumentOutOfRangeException();
				}
			}

			// After an auto-import, each item whose path matches an imported item (ignoring case)
			// gets the new asset ID and file name. Items without a match keep their values.
			if (this._lastImportResult != null)
			{
				GenericImageSelectionResultItem[] importedResults = this._lastImportResult.Results;
				if (importedResults != null)
				{
					foreach (GenericImageSelectionResultItem resultItem in importedResults)
					{
						GenericImageSelectionResultItem sameItem = result.Results?.FirstOrDefault(d => d.SelectedFilePath.EqualsNoCase(resultItem.SelectedFilePath));
						if (sameItem != null)
						{
							sameItem.SelectedImageAssetObjectID = resultItem.SelectedImageAssetObjectID;
							sameItem.SuggestedFileName = resultItem.SuggestedFileName;
						}
					}
				}
			}

			return result;
		}

		//------------------------------------------------------------------------
		private void initializeTabComputer()
		{
			this.imageSelectionFromComputerControl1.SelectionControl.Initialize(this, this._parameters);
		}

		//------------------------------------------------------------------------
		private void initializeTabOnline()
		{
			this.imageSelectionFromOnlineControl1.Initialize(this, this._parameters);
		}

		//------------------------------------------------------------------------
		private void initializeTabImported()
		{
			this.imageSelectionFromImportedControl1.Initialize(this, this._parameters);
		}

		//------------------------------------------------------------------------
		private void initializeTabUnsplash()
		{
			this.imageSelectionFromUnsplashControl1.Initialize(this, this._parameters);
		}

		//------------------------------------------------------------------------
		private void GenericImageSelectionForm_Load(object sender, EventArgs e)
		{
			// Window size and position come from stored state without keeping the aspect ratio. A
			// zoom of 70 percent is suggested for first use, and the form is then centered on its
			// parent.
			RestoreInformation restoreInfo = new RestoreInformation
			{
				RespectWindowRatio = false,
				SuggestZoomPercent = 70
			};
			WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, restoreInfo);
			this.CenterToParent();

			this.InitiallyFillLists();
			this.FillItemToControls();
			this.PerformUpdateUI();

			// Set before the initial header selection, so the header handler below receives true
			// when it creates its ControlRedrawPauser.
			LoadFinished = true;

			// None falls back to the Computer tab. The header selection then fires the header
			// handler, which switches the tab page.
			switch (this._parameters.FirstTab)
			{
				case GenericImageSelectionTab.None:
				case GenericImageSelectionTab.Computer: this.textTabsSmallControl1.SelectItemByTag(GenericImageSelectionTab.Computer); break;
				case GenericImageSelectionTab.Online: this.textTabsSmallControl1.SelectItemByTag(GenericImageSelectionTab.Online); break;
				case GenericImageSelectionTab.Unsplash: this.textTabsSmallControl1.SelectItemByTag(GenericImageSelectionTab.Unsplash); break;
				case GenericImageSelectionTab.Imported: this.textTabsSmallControl1.SelectItemByTag(GenericImageSelectionTab.Imported); break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		//------------------------------------------------------------------------
		private bool LoadFinished { get; set; }

		//------------------------------------------------------------------------
		public bool CanOK
		{
			// Refreshes the button states first, so the returned value reflects the current
			// selection and not the last paint.
			get
			{
				this.PerformUpdateUI();

				return buttonOK.Enabled;
			}
		}

		//------------------------------------------------------------------------
		private void buttonNoImage_Click(object sender, EventArgs e)
		{
			// The button's designer DialogResult is OK, so clicking it also closes the dialog with
			// OK.
			this._noImage = true;
		}

		//------------------------------------------------------------------------
		protected override void FillControlsToItem()
		{
			// Only the selected tab's control copies its input into its item; an unknown or
			// missing page throws.
			base.FillControlsToItem();

			if (this.tabControl.SelectedTabPage == this.computerTabPage)
			{
				this.imageSelectionFromComputerControl1.FillControlsToItem();
			}
			else if (this.tabControl.SelectedTabPage == this.onlineTabPage)
			{
				this.imageSelectionFromOnlineControl1.FillControlsToItem();
			}
			else if (this.tabControl.SelectedTabPage == this.importedTabPage)
			{
				this.imageSelectionFromImportedControl1.FillControlsToItem();
			}
			else if (this.tabControl.SelectedTabPage == this.unsplashTabPage)
			{
				this.imageSelectionFromUnsplashControl1.FillControlsToItem();
			}
			else
			{
				throw new ArgumentOutOfRangeException();
			}
		}

		//------------------------------------------------------------------------
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// An unchanged caption means the normal path. The widened license caption sends the
			// click to the message boxes at the end instead.
			if (this.buttonOK.Text == this._initialOKButtonText)
			{
				// Input is flushed before anything reads the selection, so the validation and the
				// download see the latest values.
				this.FillControlsToItem();

				// When a required download of online images fails, DialogResult None keeps the
				// dialog open for another try.
				if (this.tabControl.SelectedTabPage == this.onlineTabPage && this.imageSelectionFromOnlineControl1.MustDownloadSelectedImages && !this.imageSelectionFromOnlineControl1.DownloadSelectedImages())
				{
					this.DialogResult = DialogResult.None;
					return;
				}

				if (this.tabControl.SelectedTabPage == this.computerTabPage)
				{
					this.imageSelectionFromComputerControl1.SelectionControl.RememberPath();
				}

				// OK is set first so that each check below can downgrade it to None. The final
				// test on DialogResult then decides whether to import.
				this.DialogResult = DialogResult.OK;

				System.Drawing.Size exactSize = this._parameters.ExactSize;
				// An exact size is supported only together with AllowOnlyPng; any other
				// combination throws.
				if (!exactSize.IsEmpty)
				{
					if (this._parameters.AllowOnlyPng)
					{
						GenericImageSelectionResult result = GetResult();

						foreach (GenericImageSelectionResultItem item in result.Results)
						{
							// Each selected file must match the size exactly and have a .png
							// extension (ignoring case). The first file that fails shows a warning
							// and keeps the dialog open.
							System.Drawing.Size dim = ImageHelper.GetImageDimensions(item.SelectedFilePath);
							if (dim != exactSize || !item.SelectedFilePath.Extension.EqualsNoCase(".png"))
							{
								string formattedMessage = string.Format("Bitte wählen Sie PNG-Bild aus, das exakt {0}×{1} Pixel groß ist.", exactSize.Width, exactSize.Height);

								MainHost.Instance.MessageBoxShow(this, formattedMessage, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								this.DialogResult = DialogResult.None;
								return;
							}
						}
					}
					else
					{
						throw new NotSupportedException();
					}
				}
				else
				{
					// A zero or negative component means that axis is unchecked; an empty MinSize
					// skips the check entirely.
					System.Drawing.Size minSize = this._parameters.MinSize;
					if (!minSize.IsEmpty)
					{
						GenericImageSelectionResult result = GetResult();

						List<string> failings = new List<string>();
						foreach (GenericImageSelectionResultItem item in result.Results)
						{
							// SVG files have no fixed pixel size here and are never rejected as
							// too small.
							if (!SvgHelper.IsSvgImage(item.SelectedFilePath))
							{
								System.Drawing.Size dim = ImageHelper.GetImageDimensions(item.SelectedFilePath);
								// The && parts bind tighter than ||, so each axis is tested only
								// when its minimum is positive. Example: a minimum of 800×0 and an
								// image of 640×480 fails on width only, and the message reports
								// the width alone.
								if (minSize.Width > 0 && dim.Width < minSize.Width || minSize.Height > 0 && dim.Height < minSize.Height)
								{
									string describeWhyTooSmall;
									if (minSize.Width <= 0)
										describeWhyTooSmall = string.Format("Ist: {0} Pixel hoch. Soll: mindestens {1} Pixel hoch", dim.Height, minSize.Height);
									else if (minSize.Height <= 0)
										describeWhyTooSmall = string.Format("Ist: {0} Pixel breit. Soll: mindestens {1} Pixel breit", dim.Width, minSize.Width);
									else
										describeWhyTooSmall = string.Format("Ist: {0}×{1} Pixel. Soll: mindestens {2}×{3} Pixel", dim.Width, dim.Height, minSize.Width, minSize.Height);
									failings.Add(string.Format("Bild „{0}“ ist zu klein ({1}).", item.SelectedFilePath.Name, describeWhyTooSmall));
								}
							}
						}

						// All undersized images are listed in one warning, one line each, instead
						// of stopping at the first.
						if (failings.Any())
						{
							MainHost.Instance.MessageBoxShow(this, string.Join(Environment.NewLine, failings).Trim(), RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							this.DialogResult = DialogResult.None;
							return;
						}
					}
				}

				// Auto-import applies only to the Computer and Online tabs. Unsplash and Imported
				// selections are returned without this step.
				if (this.DialogResult == DialogResult.OK)
				{
					if (this._parameters.AutoImportAsNewAssets)
					{
						if (this.tabControl.SelectedTabPage == this.computerTabPage || this.tabControl.SelectedTabPage == this.onlineTabPage)
						{
							GenericImageSelectionResult result = GetResult();
							doImportImagesAsAssets(result);
						}
					}
				}

				return;
			}

			// License path: the message box shown depends on the active tab, and the dialog stays
			// open in both cases.
			if (this.tabControl.SelectedTabPage == this.unsplashTabPage)
			{
				using (LicenseLimitExeededUnsplashImagesMessageBoxForm messageBoxForm = new LicenseLimitExeededUnsplashImagesMessageBoxForm())
					messageBoxForm.ShowDialog(this);
			}
			else
			{
				using (LicenseLimitExeededCc0ImagesMessageBoxForm messageBoxForm = new LicenseLimitExeededCc0ImagesMessageBoxForm())
					messageBoxForm.ShowDialog(this);
			}
			this.DialogResult = DialogResult.None;
		}

		//------------------------------------------------------------------------
		private void doImportImagesAsAssets(GenericImageSelectionResult result)
		{
			// Imports each selected file as a new image asset inside a progress-reporting
			// background worker, then keeps the updated result for GetResult to merge.
			BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters
			{
				ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
				Worker = delegate(object sender, DoWorkEventArgs args)
				{
					// The worker runs off the UI thread, so the application's culture is applied
					// to it first.
					MainHost.Instance.ApplyCulture();

					BackgroundWorkerLongProgress helper = (BackgroundWorkerLongProgress)sender;
					WebProject project = MainHost.Instance.Project;

					// Every new asset goes into the project's auto-imported image category.
					WebAssetCategory importedImageCategory = project.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
					foreach (GenericImageSelectionResultItem importedResult in result.Results)
					{
						// Checked once per image, so a cancel stops the loop between imports;
						// images already imported are not rolled back.
						CancelHelper.CheckThrowCancel(helper);

						WebImageAsset newWebImageAsset = new WebImageAsset(project);
						newWebImageAsset.CategoryID = importedImageCategory.ID;
						// Each new asset is placed after the highest order position the category
						// reports at that moment.
						newWebImageAsset.OrderPosition = importedImageCategory.HighestAssetOrderPosition + 1;
						newWebImageAsset.Compression = project.SettingsImages.DefaultCompression;
						WebImageImportFormat format = new WebImageImportFormat
						{
							DstType = ImageImportDestinationFormat.Original,
							SetMaxWidth = true,
							SetMaxHeight = false,
							MaxWidth = project.SettingsImages.MaxOriginalImageWidth
						};
						// The suggested name is preferred, and the file's own name is used when it
						// is null or empty.
						string imageFileName = importedResult.SuggestedFileName;
						if (string.IsNullOrEmpty(imageFileName))
							imageFileName = importedResult.SelectedFilePath.Name;
						WebImageAssetImportController.SafeImport(StoreInformation.All, newWebImageAsset, importedResult.SelectedFilePath, imageFileName, format, true, null);

						// The result items are updated in place, so the caller's result now
						// carries the new asset ID and output file name.
						importedResult.SelectedImageAssetObjectID = newWebImageAsset.ObjectID;
						importedResult.SuggestedFileName = newWebImageAsset.GetVisualOutputFileName(ImageFileVersion3.Original);
					}

					// Stored only when the loop finishes; a cancel or exception leaves the
					// previous value in place.
					this._lastImportResult = result;
				}
			};

			// The progress caption is singular for exactly one image and plural otherwise.
			parameters.Text = (result.Results.Length == 1
					? "Importiere Bild…"
					: "Importiere Bilder…");

			parameters.OwnerForm = MainHost.GetIntelligentActiveForm();
			parameters.CancellationMode = ProgressCancellationMode.CancelNormally;
			// The body is empty: the progress GUI is constructed from these parameters and
			// disposed right after.
			using (new BackgroundWorkerLongProgressGui(parameters))
			{
			}
		}

		//------------------------------------------------------------------------
		private void GenericImageSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while processing or a cancellation is pending. Otherwise the
			// window state is saved for the RestoreState call in the Load handler.
			if (this._disabled || this._cancellationPending)
			{
				e.Cancel = true;
				return;
			}

			WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
		}

        /// <summary>
        /// Reacts to page changes by refreshing the buttons and applying or removing the license
        /// layout for the new tab.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
            PerformUpdateUI();

			// The tab comes from the header's selected item, not from the page. This works because
			// the header handler sets the page only after the header selection has changed.
			GenericImageSelectionTab tab = (GenericImageSelectionTab)this.textTabsSmallControl1.GetSelectedHeaderItem().Tag;
			switch (tab)
			{
				case GenericImageSelectionTab.Computer:
					this.restoreLicenseTooLow();
					break;

				case GenericImageSelectionTab.Online:
				{
					// An unknown value (null) counts as allowed, so the normal OK layout is kept
					// until the control reports otherwise.
					if (this.imageSelectionFromOnlineControl1.CanDownloadImages.GetValueOrDefault(true))
					{
						this.restoreLicenseTooLow();
					}
					else
					{
						this.SetLicenseTooLow();
					}
				}
				break;

				case GenericImageSelectionTab.Unsplash:
				{
					if (this.imageSelectionFromUnsplashControl1.CanDownloadImages.GetValueOrDefault(true))
					{
						this.restoreLicenseTooLow();
					}
					else
					{
						this.SetLicenseTooLow();
					}
				}
				break;

				case GenericImageSelectionTab.Imported:
				{
					this.restoreLicenseTooLow();
				}
				break;

				default:
					throw new IndexOutOfRangeException();
			}
		}

		//------------------------------------------------------------------------
		public void CloseWithOK()
		{
			// Refreshes the button states, then clicks OK only if it is enabled, so the full OK
			// validation and import path runs.
			PerformUpdateUI();

			if (this.buttonOK.Enabled)
				this.buttonOK.PerformClick();
		}

		//------------------------------------------------------------------------
		public void CloseWithCancel()
		{
			// Closes directly with Cancel, bypassing the Cancel button's Enabled state.
			// FormClosing can still refuse while processing or a cancellation is pending.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		//------------------------------------------------------------------------
		public void NotifyCancellationPending()
		{
			// These two only set the flag; the button states change on the next PerformUpdateUI.
			this._cancellationPending = true;
		}

		//------------------------------------------------------------------------
		public void NotifyCancellationNotPending()
		{
			this._cancellationPending = false;
		}

		//------------------------------------------------------------------------
		private void textTabsSmallControl1_SelectedIndexChanged(object sender, GeneralChildTabHeaderControl.SelectedHeaderItemChangedEventArgs e)
		{
			// Each branch shows its page inside a redraw pause. On the first visit to a tab it
			// also calls that control's NotifyAfterFirstVisible once, tracked in _initialized.
			GenericImageSelectionTab tab = (GenericImageSelectionTab)e.SelectedItem.Tag;

			switch (tab)
			{
				case GenericImageSelectionTab.Computer:
				{
					using (new ControlRedrawPauser(this, LoadFinished))
					{
						if (!_initialized.Contains(tab))
						{
							this._initialized.Add(tab);
							this.imageSelectionFromComputerControl1.SelectionControl.NotifyAfterFirstVisible();
						}

                        this.tabControl.SelectedTabPage = this.computerTabPage;
                    }
				}
				break;

				case GenericImageSelectionTab.Online:
				{
					using (new ControlRedrawPauser(this, LoadFinished))
					{
						// The finally block switches to the Online page even if the first-visible
						// notification throws. The tab is already recorded by then, so the
						// notification is not retried.
						try
						{
							if (!_initialized.Contains(tab))
							{
								this._initialized.Add(tab);
								this.imageSelectionFromOnlineControl1.NotifyAfterFirstVisible();
							}
						}
						finally
						{
                            this.tabControl.SelectedTabPage = this.onlineTabPage;
                        }
					}
				}
				break;

				case GenericImageSelectionTab.Imported:
				{
					using (new ControlRedrawPauser(this, LoadFinished))
					{
						if (!_initialized.Contains(tab))
						{
							this._initialized.Add(tab);
							this.imageSelectionFromImportedControl1.NotifyAfterFirstVisible();
						}

                        this.tabControl.SelectedTabPage = this.importedTabPage;
                    }
				}
				break;

				case GenericImageSelectionTab.Unsplash:
				{
					using (new ControlRedrawPauser(this, LoadFinished))
					{
						if (!_initialized.Contains(tab))
						{
							this._initialized.Add(tab);
							this.imageSelectionFromUnsplashControl1.NotifyAfterFirstVisible();
						}

                        this.tabControl.SelectedTabPage = this.unsplashTabPage;
                    }
				}
				break;

				default:
					throw new IndexOutOfRangeException();
			}
		}

		//------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Only the designer's components container is disposed here; the base class handles
			// the rest.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		//------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonNoImage = new MySimpleButton();
			this.buttonCancel = new MySimpleButton();
			this.buttonOK = new MySimpleButton();
			this.tabControl = new MyLazyHelperXtraTabControl();
			this.onlineTabPage = new MyLazyHelperXtraTabPage();
			this.imageSelectionFromOnlineControl1 = new ImageSelectionFromOnlineControl();
			this.computerTabPage = new MyLazyHelperXtraTabPage();
			this.imageSelectionFromComputerControl1 = new HighLevelSelectionFromComputer();
			this.importedTabPage = new MyLazyHelperXtraTabPage();
			this.imageSelectionFromImportedControl1 = new ImageSelectionFromImportedControl();
			this.unsplashTabPage = new MyLazyHelperXtraTabPage();
			this.textTabsSmallControl1 = new MyInDialogTabHeaderControl();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			this.imageSelectionFromUnsplashControl1 = new ImageSelectionFromUnsplashControl();
			this.formBottomPanel1.SuspendLayout();
			((ISupportInitialize)this.tabControl).BeginInit();
			this.tabControl.SuspendLayout();
			this.onlineTabPage.SuspendLayout();
			this.computerTabPage.SuspendLayout();
			this.importedTabPage.SuspendLayout();
			this.unsplashTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonNoImage);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 467);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(684, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonNoImage
			// 
			this.buttonNoImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonNoImage.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonNoImage.Appearance.Options.UseFont = true;
			this.buttonNoImage.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonNoImage.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonNoImage.DialogResult = DialogResult.OK;
			this.buttonNoImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonNoImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonNoImage.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonNoImage.Location = new System.Drawing.Point(381, 8);
			this.buttonNoImage.Name = "buttonNoImage";
			this.buttonNoImage.Size = new System.Drawing.Size(93, 26);
			this.buttonNoImage.TabIndex = 0;
			this.buttonNoImage.Text = "&KEIN BILD";
			this.buttonNoImage.WantDrawFocusRectangle = true;
			this.buttonNoImage.Click += new EventHandler(this.buttonNoImage_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(577, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 26);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(479, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 26);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// tabControl
			// 
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 43);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.onlineTabPage;
			this.tabControl.Size = new System.Drawing.Size(684, 424);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.computerTabPage,
				this.onlineTabPage,
				this.importedTabPage,
				this.unsplashTabPage});
			this.tabControl.TabStop = false;
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// onlineTabPage
			// 
			this.onlineTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.onlineTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.onlineTabPage.Controls.Add(this.imageSelectionFromOnlineControl1);
			this.onlineTabPage.Margin = new Padding(0);
			this.onlineTabPage.Name = "onlineTabPage";
			this.onlineTabPage.Padding = new Padding(16);
			this.onlineTabPage.Size = new System.Drawing.Size(684, 424);
			this.onlineTabPage.Text = "Page";
			// 
			// imageSelectionFromOnlineControl1
			// 
			this.imageSelectionFromOnlineControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.imageSelectionFromOnlineControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.imageSelectionFromOnlineControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.imageSelectionFromOnlineControl1.Appearance.Options.UseBackColor = true;
			this.imageSelectionFromOnlineControl1.Appearance.Options.UseFont = true;
			this.imageSelectionFromOnlineControl1.Appearance.Options.UseForeColor = true;
			this.imageSelectionFromOnlineControl1.AutoScrollPositionX = 0;
			this.imageSelectionFromOnlineControl1.AutoScrollPositionY = 0;
			this.imageSelectionFromOnlineControl1.Dock = DockStyle.Fill;
			this.imageSelectionFromOnlineControl1.Location = new System.Drawing.Point(16, 16);
			this.imageSelectionFromOnlineControl1.Name = "imageSelectionFromOnlineControl1";
			this.imageSelectionFromOnlineControl1.Padding = new Padding(1);
			this.imageSelectionFromOnlineControl1.Size = new System.Drawing.Size(652, 392);
			this.imageSelectionFromOnlineControl1.TabIndex = 0;
			// 
			// computerTabPage
			// 
			this.computerTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.computerTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.computerTabPage.Controls.Add(this.imageSelectionFromComputerControl1);
			this.computerTabPage.Margin = new Padding(0);
			this.computerTabPage.Name = "computerTabPage";
			this.computerTabPage.Padding = new Padding(16);
			this.computerTabPage.Size = new System.Drawing.Size(684, 424);
			// 
			// imageSelectionFromComputerControl1
			// 
			this.imageSelectionFromComputerControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.imageSelectionFromComputerControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.imageSelectionFromComputerControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.imageSelectionFromComputerControl1.Appearance.Options.UseBackColor = true;
			this.imageSelectionFromComputerControl1.Appearance.Options.UseFont = true;
			this.imageSelectionFromComputerControl1.Appearance.Options.UseForeColor = true;
			this.imageSelectionFromComputerControl1.AutoScrollPositionX = 0;
			this.imageSelectionFromComputerControl1.AutoScrollPositionY = 0;
			this.imageSelectionFromComputerControl1.Dock = DockStyle.Fill;
			this.imageSelectionFromComputerControl1.Location = new System.Drawing.Point(16, 16);
			this.imageSelectionFromComputerControl1.Name = "imageSelectionFromComputerControl1";
			this.imageSelectionFromComputerControl1.Padding = new Padding(1);
			this.imageSelectionFromComputerControl1.Size = new System.Drawing.Size(652, 392);
			this.imageSelectionFromComputerControl1.TabIndex = 0;
			// 
			// importedTabPage
			// 
			this.importedTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.importedTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.importedTabPage.Controls.Add(this.imageSelectionFromImportedControl1);
			this.importedTabPage.Margin = new Padding(0);
			this.importedTabPage.Name = "importedTabPage";
			this.importedTabPage.Padding = new Padding(16);
			this.importedTabPage.Size = new System.Drawing.Size(684, 424);
			this.importedTabPage.Text = "File";
			// 
			// imageSelectionFromImportedControl1
			// 
			this.imageSelectionFromImportedControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.imageSelectionFromImportedControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.imageSelectionFromImportedControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.imageSelectionFromImportedControl1.Appearance.Options.UseBackColor = true;
			this.imageSelectionFromImportedControl1.Appearance.Options.UseFont = true;
			this.imageSelectionFromImportedControl1.Appearance.Options.UseForeColor = true;
			this.imageSelectionFromImportedControl1.AutoScrollPositionX = 0;
			this.imageSelectionFromImportedControl1.AutoScrollPositionY = 0;
			this.imageSelectionFromImportedControl1.Dock = DockStyle.Fill;
			this.imageSelectionFromImportedControl1.Location = new System.Drawing.Point(16, 16);
			this.imageSelectionFromImportedControl1.Name = "imageSelectionFromImportedControl1";
			this.imageSelectionFromImportedControl1.Padding = new Padding(1);
			this.imageSelectionFromImportedControl1.Size = new System.Drawing.Size(652, 392);
			this.imageSelectionFromImportedControl1.TabIndex = 0;
			// 
			// unsplashTabPage
			// 
			this.unsplashTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.unsplashTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.unsplashTabPage.Controls.Add(this.imageSelectionFromUnsplashControl1);
			this.unsplashTabPage.Name = "unsplashTabPage";
			this.unsplashTabPage.Padding = new Padding(16);
			this.unsplashTabPage.Size = new System.Drawing.Size(684, 424);
			this.unsplashTabPage.Text = "Unsplash";
			// 
			// textTabsSmallControl1
			// 
			this.textTabsSmallControl1.Dock = DockStyle.Top;
			this.textTabsSmallControl1.EmptyText = null;
			this.textTabsSmallControl1.Location = new System.Drawing.Point(0, 1);
			this.textTabsSmallControl1.MaximumSize = new System.Drawing.Size(4096, 42);
			this.textTabsSmallControl1.MinimumSize = new System.Drawing.Size(20, 42);
			this.textTabsSmallControl1.Name = "textTabsSmallControl1";
			this.textTabsSmallControl1.Size = new System.Drawing.Size(684, 42);
			this.textTabsSmallControl1.TabIndex = 45;
			this.textTabsSmallControl1.SelectedHeaderItemChanged += new EventHandler<GeneralChildTabHeaderControl.SelectedHeaderItemChangedEventArgs>(this.textTabsSmallControl1_SelectedIndexChanged);
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(684, 1);
			this.formTopHorizontalLine.TabIndex = 46;
			// 
			// imageSelectionFromUnsplashControl1
			// 
			this.imageSelectionFromUnsplashControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.imageSelectionFromUnsplashControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.imageSelectionFromUnsplashControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.imageSelectionFromUnsplashControl1.Appearance.Options.UseBackColor = true;
			this.imageSelectionFromUnsplashControl1.Appearance.Options.UseFont = true;
			this.imageSelectionFromUnsplashControl1.Appearance.Options.UseForeColor = true;
			this.imageSelectionFromUnsplashControl1.AutoScrollPositionX = 0;
			this.imageSelectionFromUnsplashControl1.AutoScrollPositionY = 0;
			this.imageSelectionFromUnsplashControl1.Dock = DockStyle.Fill;
			this.imageSelectionFromUnsplashControl1.Location = new System.Drawing.Point(16, 16);
			this.imageSelectionFromUnsplashControl1.Name = "imageSelectionFromUnsplashControl1";
			this.imageSelectionFromUnsplashControl1.Size = new System.Drawing.Size(652, 392);
			this.imageSelectionFromUnsplashControl1.TabIndex = 0;
			// 
			// GenericImageSelectionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(684, 511);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.textTabsSmallControl1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(694, 543);
			this.Name = "GenericImageSelectionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Bilder auswählen";
			this.FormClosing += new FormClosingEventHandler(this.GenericImageSelectionForm_FormClosing);
			this.Load += new EventHandler(this.GenericImageSelectionForm_Load);
			this.formBottomPanel1.ResumeLayout(false);
			((ISupportInitialize)this.tabControl).EndInit();
			this.tabControl.ResumeLayout(false);
			this.onlineTabPage.ResumeLayout(false);
			this.computerTabPage.ResumeLayout(false);
			this.importedTabPage.ResumeLayout(false);
			this.unsplashTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
