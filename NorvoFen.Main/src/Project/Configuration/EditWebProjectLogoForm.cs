/*
 * Implements a modal dialog that lets the user pick a website logo for a layout variant, preview
 * it, step its size up or down, and write it back to the layout on OK. Initialize must run before
 * the form is shown, because it sets the layout, variant, size limits and first image that every
 * later method reads. The form keeps two temporary copies of the image: an unscaled one that every
 * resize starts from, and a working one that is previewed and finally copied into the layout. The
 * fields _layoutLogoWidth, _layoutLogoHeight and _needChangeLayoutLogoSize carry the chosen size
 * from each resize step to FillControlsToItem. FillControlsToItem writes that size back only when
 * the flag is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.BaseImaging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Tools.Imaging;
using EltaTor.WinForms.Common;
using System.Globalization;
using EltaTor.Tools;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Properties;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Project.Configuration;

public class EditWebProjectLogoForm : DevExpressXtraFormBase {
	#region Form-specific variables/properties from wherever created

	/// <summary>
	/// Layout item IDs under which the logo height and width are read and written through
	/// LayoutItemReadWriterHelperController.
	/// </summary>
	private string _heightUniqueID;
	private string _widthUniqueID;
	/// <summary>
	/// Bounds from the caller. DoUpdateUI checks them to enable the resize buttons, adjustFormSize
	/// uses the maximum to cap growth, and doFetchImage uses both to decide whether an SVG keeps
	/// its natural size.
	/// </summary>
	private Size _minLogoSize;
	private Size _maxLogoSize;
	private NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout _layout;
	/// <summary>
	/// Logo size the layout should use after saving. It is set by Initialize and by each resize or
	/// fetch. For SVGs it also drives the preview render size, because the SVG file itself is never
	/// rescaled.
	/// </summary>
	private int _layoutLogoHeight;
	private int _layoutLogoWidth;
	/// <summary>
	/// Set when a resize or fetch produced a size the layout must store. FillControlsToItem writes
	/// the size back only when this is true.
	/// </summary>
	private bool _needChangeLayoutLogoSize;
	/// <summary>
	/// Working copy that is previewed and saved. It is replaced on each resize or fetch and is
	/// deleted on OK and on closing.
	/// </summary>
	private string _tempImageFilePath;
	/// <summary>
	/// Copy of the image as the user chose it. reSizeImage always scales from this file, so
	/// repeated steps don't compound quality loss from earlier reductions.
	/// </summary>
	private string _unscaledTempImageFilePath;
	/// <summary>
	/// Preview bitmaps owned by the form. The hover variant is swapped in while the mouse is over
	/// the picture box, and both are disposed before being replaced.
	/// </summary>
	private Image _normalImage;
	private Image _hoverImage;
	private LayoutVariant _variant;
	private LayoutConfigurationItem _item;
	private bool _allowSvg;
	private Size _realMaxSize;

	#endregion

	#region Designer fields

	private FormBottomPanel formBottomPanel1;
	private MySimpleButton buttonCancel;
	private MySimpleButton buttonOK;
	private MyPanelControl panelControl1;
	private MyCheckEdit checkBoxLogoVisible;
	private MyPictureBox pictureBox1;
	private GlobalElementInfoControl globalElementInfoControl1;
	private MyHyperLinkEdit myHyperLinkEdit1;
	private FormTopHorizontalLine formTopHorizontalLine;
	private MyFormFooterSimpleButton buttonMakeLogoSmaller;
	private MyFormFooterSimpleButton buttonMakeLogoLarger;
	private MyLabelControl dimensionsLabel;
	private IContainer components = null;

	#endregion

	#region Form state variables

	/// <summary>
	/// Resolves ImageUrl to a file in the variant's assets folder. Returns null when the URL is
	/// empty or the file is not on disk, which Initialize treats as "no logo yet" and answers by
	/// opening the image picker.
	/// </summary>
	private string absoluteImageFilePath {
		get {
			if (string.IsNullOrEmpty(ImageUrl)) {
				return null;
			}

			string imgFolder = _variant.AssetsFolderPath.FullName;

			string relativeUrl = LayoutStockFile.ParseFileNameFromRelativeFilePath(ImageUrl);
			string fullSourcePath = ZlpPathHelper.Combine(imgFolder, relativeUrl);
			if (!ZlpIOHelper.FileExists(fullSourcePath)) {
				return null;
			}

			return fullSourcePath;
		}
	}

	/// <summary>
	/// Each access builds a fresh controller over _layout and _variant and converts the stored
	/// string with ConvertHelper. The setter stores the value under _widthUniqueID.
	/// </summary>
	private int logoWidthFromLayoutOrVariant {
		get {
			LayoutItemReadWriterHelperController itemReadWriterHelperController;
			itemReadWriterHelperController = new LayoutItemReadWriterHelperController(_layout, _variant, LogFileManager.ProfilerInfos);
			string itemvalue = itemReadWriterHelperController.GetItemFromLayout(_widthUniqueID);
			return ConvertHelper.ToInt32(itemvalue);
		}
		set {
			LayoutItemReadWriterHelperController itemReadWriterHelperController;
			itemReadWriterHelperController = new LayoutItemReadWriterHelperController(_layout, _variant, LogFileManager.ProfilerInfos);
			itemReadWriterHelperController.SetItemToLayout(_widthUniqueID, value);
		}
	}

	/// <summary>
	/// Same as the width property, but keyed by _heightUniqueID.
	/// </summary>
	private int logoHeightFromLayoutOrVariant {
		get {
			LayoutItemReadWriterHelperController itemReadWriterHelperController;
			itemReadWriterHelperController = new LayoutItemReadWriterHelperController(_layout, _variant, LogFileManager.ProfilerInfos);
			string itemvalue = itemReadWriterHelperController.GetItemFromLayout(_heightUniqueID);
			return ConvertHelper.ToInt32(itemvalue);
		}
		set {
			LayoutItemReadWriterHelperController itemReadWriterHelperController;
			itemReadWriterHelperController = new LayoutItemReadWriterHelperController(_layout, _variant, LogFileManager.ProfilerInfos);
			itemReadWriterHelperController.SetItemToLayout(_heightUniqueID, value);
		}
	}

	/// <summary>
	/// Pixel step for the larger and smaller buttons. It changes the height only; the width follows
	/// from the image's aspect ratio.
	/// </summary>
	private static int logoHeightReduceStepInterval { get { return 10; } }

	#endregion

	#region Public part

	/// <summary>
	/// Set when the user leaves through the layout-properties link, so the caller can tell that
	/// path apart from a plain OK.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool WantSettings { get; private set; }

	/// <summary>
	/// On entry this is the current logo URL. After OK it holds the URL returned by
	/// LayoutLogoController.DoCopyImage for the saved copy.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string ImageUrl { get; private set; }

	#endregion

	public EditWebProjectLogoForm() {
		InitializeComponent();
		// Skin lookups are skipped in the designer, where the skin manager is not used.
		if (!DesignModeHelper.IsDesignMode) {
			pictureBox1.BackColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor;
		}
	}

	#region Public Methods

	/// <summary>
	/// Returns false only when no existing logo file was found and the user then cancelled the
	/// picker or the fetch failed. Otherwise the working and unscaled copies exist and the preview
	/// is drawn.
	/// </summary>
	public bool Initialize(NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, LayoutVariant variant, string imageUrl, string widthUniqueID, string heightUniqueID, Size minSize, Size maxSize, LayoutConfigurationItem item) {
		_layout = layout;
		_variant = variant;
		_widthUniqueID = widthUniqueID;
		_heightUniqueID = heightUniqueID;
		_minLogoSize = minSize;
		_maxLogoSize = maxSize;
		ImageUrl = imageUrl;
		_item = item;

		// The stored layout size seeds the SVG render size and the starting height for resize
		// steps.
		_layoutLogoWidth = logoWidthFromLayoutOrVariant;
		_layoutLogoHeight = logoHeightFromLayoutOrVariant;

		// The item's "allowSvg" property decides whether the picker offers SVG files.
		_allowSvg = ConvertHelper.ToBoolean(item.GetAdditionalPropertyByName("allowSvg"));


		adjustFormSize(logoWidthFromLayoutOrVariant, logoHeightFromLayoutOrVariant);


		string absoluteImageFilePath = this.absoluteImageFilePath;

		if (absoluteImageFilePath == null) {
			return checkSetSelectNewImage();
		}

		// Copy the file to a secure location
		ZlpSafeFileOperations.SafeDeleteFile(_tempImageFilePath);
		// Temp names use a new GUID and keep the source extension, so the loaders and SvgHelper
		// can still tell the image type from the file.
		_tempImageFilePath = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), "ZP-Temp-" + Guid.NewGuid() + ZlpPathHelper.GetExtension(absoluteImageFilePath));

		ZlpSafeFileOperations.SafeCopyFile(absoluteImageFilePath, _tempImageFilePath, true);

		copyUnscaledTempImageFilePath(_tempImageFilePath);

		updateImagePreview();

		return true;
	}

	/// <summary>
	/// Opens a single-file picker. The chosen file is fetched at the picture box's current size, so
	/// a new raster logo is first scaled to the preview area's height. The owner falls back to the
	/// active form when this form has no handle yet, as happens when Initialize is called before
	/// showing.
	/// </summary>
	private bool checkSetSelectNewImage() {
		using (GenericImageSelectionForm form = new GenericImageSelectionForm()) {
			GenericImageSelectionParameters parameters = new GenericImageSelectionParameters();
			parameters.FirstTab = GenericImageSelectionTab.Computer;
			parameters.VisibleTabs = GenericImageSelectionTab.All;
			parameters.MultiSelect = false;
			parameters.AutoImportAsNewAssets = false;
			parameters.AllowSvg = _allowSvg;

			form.Initialize(LogoCopyAndSelectionHelper.InitOpenFileDialog(parameters));

			if (form.ShowDialog(IsHandleCreated ? this : Form.ActiveForm) != DialogResult.OK) {
				return false;
			}

			GenericImageSelectionResultItem item = form.GetResult().Result;
			if (!doFetchImage(item, this.getCurrentLogoWidth(), this.getCurrentLogoHeight())) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Refreshes control states. The resize buttons and picture box follow the visibility checkbox.
	/// When a picked image exists, the method computes the next smaller and next larger size and
	/// enables each button only if that size fits the limits. Example: unscaled 400×200 (ratio 2)
	/// and working height 100 give a smaller size of 180×90 and a larger size of 220×110.
	/// </summary>
	public override void DoUpdateUI(UpdateUIInformation information) {
		if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting) {
			return;
		}

		if (!base.UuiController.ShouldProcess(information)) {
			return;
		}

		base.DoUpdateUI(information);

		pictureBox1.Enabled = checkBoxLogoVisible.Checked;
		buttonMakeLogoSmaller.Visible = checkBoxLogoVisible.Checked;
		buttonMakeLogoLarger.Visible = checkBoxLogoVisible.Checked;

		if (checkBoxLogoVisible.Checked) {
			if (ZlpSafeFileOperations.SafeFileExists(_unscaledTempImageFilePath)) {
				bool isSvg = SvgHelper.IsSvgImage(_unscaledTempImageFilePath);

				dimensionsLabel.Visible = true;
				SizeF unscaledSize = isSvg
					? SvgHelper.GetSvgDimensions(_unscaledTempImageFilePath)
					: ImageHelper.GetImageDimensions(_unscaledTempImageFilePath);

				SizeF scaledSize = isSvg
					? SvgHelper.GetSvgDimensions(_tempImageFilePath)
					: ImageHelper.GetImageDimensions(_tempImageFilePath);

				// Float division, so a zero height yields infinity or NaN rather than an
				// exception.
				float ratio = unscaledSize.Width / unscaledSize.Height;

				// An SVG is never rescaled on disk, so its displayed size is the stored layout
				// size when both parts are positive. A raster image shows the real size of the
				// working file.
				var logoWidth = isSvg && _layoutLogoWidth > 0 && _layoutLogoHeight > 0
					? _layoutLogoWidth
					: (int)scaledSize.Width;
				var logoHeight = isSvg && _layoutLogoWidth > 0 && _layoutLogoHeight > 0
					? _layoutLogoHeight
					: (int)scaledSize.Height;

				dimensionsLabel.Text = string.Format("{0} × {1}", logoWidth, logoHeight);

				// Reduce logo size
				float smallerVariantHeight = scaledSize.Height - logoHeightReduceStepInterval;
				float smallerVariantWidth = smallerVariantHeight * ratio;

				// Make logo size bigger
				float largerVariantHeight = scaledSize.Height + logoHeightReduceStepInterval;
				float largerVariantWidth = largerVariantHeight * ratio;

				// Better for SVGs
				if (isSvg) {
					smallerVariantHeight = logoHeight - logoHeightReduceStepInterval;
					smallerVariantWidth = smallerVariantHeight * ratio;

					largerVariantHeight = logoHeight + logoHeightReduceStepInterval;
					largerVariantWidth = largerVariantHeight * ratio;
				}

				SizeF smallerVersion = new SizeF(smallerVariantWidth, smallerVariantHeight);
				SizeF largerVersion = new SizeF(largerVariantWidth, largerVariantHeight);

				buttonMakeLogoSmaller.Enabled = smallerVersion.Width >= _minLogoSize.Width && smallerVersion.Height >= _minLogoSize.Height;
				// Raster logos can't grow past the unscaled image's size, since enlarging would
				// only upsample. SVGs are limited by the maximum only.
				buttonMakeLogoLarger.Enabled = largerVersion.Width <= _maxLogoSize.Width && largerVersion.Height <= _maxLogoSize.Height &&
				                               (isSvg || (largerVersion.Width <= unscaledSize.Width && largerVersion.Height <= unscaledSize.Height));
			} else {
				dimensionsLabel.Text = string.Empty;
				dimensionsLabel.Visible = false;
				buttonMakeLogoSmaller.Enabled = false;
				buttonMakeLogoLarger.Enabled = false;
			}
		}
	}

	/// <summary>
	/// Moves the logo height by the given amount and derives the width from the unscaled aspect
	/// ratio. It then rewrites the working file, redraws the preview and refreshes the buttons.
	/// Example: ratio 2 and height 100 with +10 give 220×110.
	/// </summary>
	private void checkDoAdjustImageSizeByHeight(int delteAddHeight) {
		SizeF unscaledSize = SvgHelper.IsSvgImage(_unscaledTempImageFilePath)
			? SvgHelper.GetSvgDimensions(_unscaledTempImageFilePath)
			: ImageHelper.GetImageDimensions(_unscaledTempImageFilePath);

		SizeF scaledSize = SvgHelper.IsSvgImage(_tempImageFilePath)
			? SvgHelper.GetSvgDimensions(_tempImageFilePath)
			: ImageHelper.GetImageDimensions(_tempImageFilePath);

		float ratio = unscaledSize.Width / unscaledSize.Height;


		// For an SVG with a stored height, the current height comes from the layout rather than
		// from the file.
		var height = SvgHelper.IsSvgImage(_tempImageFilePath) && _layoutLogoHeight > 0
			? _layoutLogoHeight
			: scaledSize.Height;

		var variantHeight = height + delteAddHeight;
		var variantWidth = variantHeight * ratio;

		reSizeImage((int)variantWidth, (int)variantHeight);

		updateImagePreview();

		PerformUpdateUI(null);
	}

	/// <summary>
	/// Rebuilds the working file from the unscaled copy at the given height. The width passed in is
	/// recomputed from the unscaled ratio, so rounding never skews the proportions.
	/// </summary>
	private void reSizeImage(int newWidth, int newHeight) {
		var tempImageFile = new ZlpFileInfo(_unscaledTempImageFilePath);
		string absoluteUserTempFile = _tempImageFilePath;

		int width = newWidth;
		int height = newHeight;


		if (SvgHelper.IsSvgImage(tempImageFile)) {
			SizeF unscaledSize = SvgHelper.GetSvgDimensions(tempImageFile);

			// When SVG dimensions can't be read, the requested size is kept, but the flag stays
			// false so the layout size is not overwritten.
			if (unscaledSize.Width <= 0 || unscaledSize.Height <= 0) {
				_needChangeLayoutLogoSize = false;
				_layoutLogoWidth = width;
				_layoutLogoHeight = height;
			} else {
				float ratioRecalculated = unscaledSize.Width / unscaledSize.Height;

				width = (int)(height * ratioRecalculated);
				_needChangeLayoutLogoSize = true;
				_layoutLogoWidth = width;
				_layoutLogoHeight = height;
			}

			// The SVG is copied unchanged, and only the layout size records the new dimensions.
			ZlpSafeFileOperations.SafeDeleteFile(absoluteUserTempFile);
			tempImageFile.CopyTo(absoluteUserTempFile, true);
			// don't resize SVG files. It crashes / ruins the SVG rendering

			return;
		}

		using (var image = new ZetaImagingLoaderSaver().LoadImage(tempImageFile, MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile)) {
			var unscaledSize = image.Size;
			float ratioRecalculated = unscaledSize.Width / (float)unscaledSize.Height;

			width = (int)(height * ratioRecalculated);

			_needChangeLayoutLogoSize = true;
			_layoutLogoWidth = width;
			_layoutLogoHeight = height;

			using (Image newImage = new ZetaImagingScaler().ReduceSizeProportionally(image, width, height, ZetaImagingFuncUsageInformation.Default, MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile)) {
				ZlpSafeFileOperations.SafeDeleteFile(absoluteUserTempFile);
				new ZetaImagingLoaderSaver().SaveImage(new ZlpFileInfo(absoluteUserTempFile), newImage);
			}
		}

		_tempImageFilePath = absoluteUserTempFile;
	}

	/// <summary>
	/// Takes a picked file at a target box of logoWidth×logoHeight. It makes a new unscaled copy,
	/// then a working copy sized to the target height. Example: box 375×204 with an 800×400 raster
	/// gives 408×204, and the flag is set because 408 differs from 375. A target with a
	/// non-positive side skips scaling and returns right after copying.
	/// </summary>
	private bool doFetchImage(GenericImageSelectionResultItem sourceItem, int logoWidth, int logoHeight) {
		string absoluteUserTempFile = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), "ZP-Temp-" + Guid.NewGuid() + sourceItem.SelectedFilePath.Extension);

		copyUnscaledTempImageFilePath(sourceItem.SelectedFilePath.FullName);

		int width = logoWidth;
		int height = logoHeight;

		if (width <= 0 || height <= 0) {
			ZlpSafeFileOperations.SafeCopyFile(sourceItem.SelectedFilePath, absoluteUserTempFile, true);
			return true;
		}

		int logoWidthOld = width;
		int logoHeightOld = height;

		SizeF unscaledSize;
		if (sourceItem.IsSvg()) {
			unscaledSize = SvgHelper.GetSvgDimensions(sourceItem.SelectedFilePath);


			if (unscaledSize.Width <= 0 || unscaledSize.Height <= 0) {
				_needChangeLayoutLogoSize = false;
				_layoutLogoWidth = width;
				_layoutLogoHeight = height;
			} else {
				// An SVG whose natural size lies within the min/max bounds keeps that size.
				// Otherwise it keeps the target height and takes its width from its ratio.
				if (unscaledSize.Width <= _maxLogoSize.Width && unscaledSize.Height <= _maxLogoSize.Height &&
				    unscaledSize.Width >= _minLogoSize.Width && unscaledSize.Height >= _minLogoSize.Height) {
					width = (int)unscaledSize.Width;
					height = (int)unscaledSize.Height;
					_needChangeLayoutLogoSize = width != logoWidthOld ||
					                            height != logoHeightOld;
					_layoutLogoWidth = width;
					_layoutLogoHeight = height;
				} else {
					float ratio = unscaledSize.Width / unscaledSize.Height;

					width = (int)(height * ratio);
					_needChangeLayoutLogoSize = width != logoWidthOld ||
					                            height != logoHeightOld;
					_layoutLogoWidth = width;
					_layoutLogoHeight = height;
				}
			}

			sourceItem.SelectedFilePath.CopyTo(absoluteUserTempFile, true);
		} else {
			using (Image image = new ZetaImagingLoaderSaver().LoadImage(sourceItem.SelectedFilePath, MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile)) {
				unscaledSize = image.Size;
				float ratio = unscaledSize.Width / unscaledSize.Height;

				width = (int)(height * ratio);
				_needChangeLayoutLogoSize = width != logoWidthOld ||
				                            height != logoHeightOld;
				_layoutLogoWidth = width;
				_layoutLogoHeight = height;

				using (Image newImage = new ZetaImagingScaler().ReduceSizeProportionally(image, width, height, ZetaImagingFuncUsageInformation.Default, MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile)) {
					ZlpSafeFileOperations.SafeDeleteFile(absoluteUserTempFile);
					new ZetaImagingLoaderSaver().SaveImage(new ZlpFileInfo(absoluteUserTempFile), newImage);
				}
			}
		}

		// The form is grown toward the image's natural size, which is capped by the maximum inside
		// adjustFormSize.
		adjustFormSize((int)unscaledSize.Width, (int)unscaledSize.Height);

		// The previous working file is deleted before the new one takes its place.
		ZlpSafeFileOperations.SafeDeleteFile(_tempImageFilePath);
		_tempImageFilePath = absoluteUserTempFile;
		updateImagePreview();
		return true;
	}

	/// <summary>
	/// Replaces the unscaled copy with a fresh temp copy of the source and deletes the previous one
	/// first. Each fetch therefore leaves at most one unscaled temp file in use.
	/// </summary>
	private void copyUnscaledTempImageFilePath(string sourceImageFilePath) {
		string absoluteUserTempFile = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), "ZP-Temp-Unscaled-" + Guid.NewGuid() + ZlpPathHelper.GetExtension(sourceImageFilePath));

		ZlpSafeFileOperations.SafeDeleteFile(_unscaledTempImageFilePath);
		ZlpSafeFileOperations.SafeCopyFile(sourceImageFilePath, absoluteUserTempFile, true);

		_unscaledTempImageFilePath = absoluteUserTempFile;
	}

	/// <summary>
	/// Loads the working file for display. When a layout size is known it is passed as render
	/// information, which sets the size an SVG is drawn at. The form is then grown to fit the
	/// preview.
	/// </summary>
	private void updateImagePreview() {
		var renderInfo = _layoutLogoWidth > 0 && _layoutLogoHeight > 0
			? new SvgHelperRenderInformation { Size = new Size(_layoutLogoWidth, _layoutLogoHeight) }
			: null;

		using var previewImage = new ZetaImagingLoaderSaver().LoadImage(new ZlpFileInfo(_tempImageFilePath), MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile, renderInfo);
		var previewSize = previewImage.Size;


		doUpdateImagePreview(previewImage);

		adjustFormSize(previewSize.Width, previewSize.Height);
	}

	/// <summary>
	/// Disposes the old preview and hover bitmaps before drawing new ones at the picture box size.
	/// This runs on every preview refresh, not just the first.
	/// </summary>
	private void doUpdateImagePreview(Image image) {
		_realMaxSize = image.Size;

		_normalImage.SafeDispose();
		_normalImage = LogoCanvasImageDrawingController.DrawLogoImage(image, pictureBox1.Size, MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile);
		_hoverImage.SafeDispose();
		_hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(_normalImage, pictureBox1.Size, Resources.ClickToChange);
		pictureBox1.Image = _normalImage;


		PerformUpdateUI(null);
	}

	protected override void FillItemToControls() {
		base.FillItemToControls();

		WebProject project = MainHost.Instance.Project;

		// Reads the global "show_web_logo" attribute into the checkbox.
		checkBoxLogoVisible.Checked = ConvertHelper.ToBoolean(project.AttributeManager.GetGlobalAttribute("show_web_logo", String.Empty, true, true));
	}

	protected override void FillControlsToItem() {
		base.FillControlsToItem();

		WebProject project = MainHost.Instance.Project;

		// Stored as lowercase invariant text, so it reads as "true" or "false" regardless of
		// culture.
		project.AttributeManager.SetGlobalAttribute("show_web_logo", checkBoxLogoVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());

		using (new WaitCursor()) {
			// Copies the working file into the layout under the name "logo" and keeps the returned
			// URL for the caller.
			ImageUrl = LayoutLogoController.DoCopyImage(_layout, _variant, _tempImageFilePath, "logo");
		}

		ZlpSafeFileOperations.SafeDeleteFile(_tempImageFilePath);
		ZlpSafeFileOperations.SafeDeleteFile(_unscaledTempImageFilePath);


		// The layout size is written only when a resize or fetch changed it, so an untouched
		// dialog leaves the stored values as they were.
		if (_needChangeLayoutLogoSize) {
			logoWidthFromLayoutOrVariant = _layoutLogoWidth;
			logoHeightFromLayoutOrVariant = _layoutLogoHeight;
		}
	}

	#endregion

	#region Forms -> Random

	/// <summary>
	/// Only ever grows the form. The growth is the amount by which the logo (capped at the maximum
	/// logo size) exceeds the picture box, and it is limited to 95% of the screen's working area.
	/// Example: a 375×204 box and a 500×300 logo under a 600×400 maximum add 125 to the width and
	/// 96 to the height, then recenter the form.
	/// </summary>
	private void adjustFormSize(int logoWidth, int logoHeight) {
		var r = Screen.FromControl(this).WorkingArea;
		float maxWidth = r.Width * 0.95f;
		float maxHeight = r.Height * 0.95f;

		int widthDiff = Math.Min(_maxLogoSize.Width, logoWidth) - pictureBox1.Width;
		int heightDiff = Math.Min(_maxLogoSize.Height, logoHeight) - pictureBox1.Height;
		if (heightDiff > 0) {
			int newHeight = (int)Math.Min(Height + heightDiff, maxHeight);
			Height = newHeight;
			CenterToParent();
		}

		if (widthDiff > 0) {
			int newWidth = (int)Math.Min(Width + widthDiff, maxWidth);
			Width = newWidth;
			CenterToParent();
		}
	}

	#endregion

	#region Actions Bottom Bar

	/// <summary>
	/// Fills the lists and controls first so that the first UI update sees the stored checkbox
	/// state.
	/// </summary>
	private void EditWebProjectLogoForm_Load(object sender, EventArgs e) {
		base.InitiallyFillLists();

		FillItemToControls();

		PerformUpdateUI(null);
	}

	/// <summary>
	/// Removes both temp copies however the dialog closes, including on cancel.
	/// </summary>
	private void EditWebProjectLogoForm_FormClosing(object sender, FormClosingEventArgs e) {
		ZlpSafeFileOperations.SafeDeleteFile(_tempImageFilePath);
		ZlpSafeFileOperations.SafeDeleteFile(_unscaledTempImageFilePath);
	}

	/// <summary>
	/// buttonOK carries DialogResult.OK, so the form closes after this handler. On a validation
	/// error the result is reset to None to keep the dialog open before the exception is rethrown.
	/// </summary>
	private void buttonOK_Click(object sender, EventArgs e) {
		try {
			FillControlsToItem();

			MainHost.Instance.Project.SettingsGeneral.Store();
		} catch (ValidationException) {
			DialogResult = DialogResult.None;
			throw;
		}
	}


	#endregion

	#region Form Events

	/// <summary>
	/// Toggling visibility re-runs DoUpdateUI, which shows or hides the resize buttons and enables
	/// or disables the picture box.
	/// </summary>
	private void checkBoxLogoVisible_CheckedChanged(object sender, EventArgs e) {
		PerformUpdateUI(null);
	}

	#endregion

	#region Changing the image

	/// <summary>
	/// Clicking the preview picks a new image only while the logo is shown. A cancelled pick leaves
	/// the current image in place.
	/// </summary>
	private void pictureBox1_Click(object sender, EventArgs e) {
		if (checkBoxLogoVisible.Checked) {
			this.checkSetSelectNewImage();
		}
	}

	/// <summary>
	/// The picture box size serves as the target box for freshly fetched images.
	/// </summary>
	private int getCurrentLogoWidth() {
		return pictureBox1.Width;
	}

	private int getCurrentLogoHeight() {
		return pictureBox1.Height;
	}

	#endregion

	/// <summary>
	/// The event is marked handled so no link is opened. Instead the dialog is confirmed through
	/// OK, which saves changes before the caller reacts to WantSettings.
	/// </summary>
	private void myHyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e) {
		e.Handled = true;

		WantSettings = true;
		buttonOK.PerformClick();
	}

	#region PictureBox related edit logo functionality

	/// <summary>
	/// Swaps in the prepared hover bitmap, and mouse leave restores the normal one, so no drawing
	/// happens on mouse moves.
	/// </summary>
	private void pictureBox1_MouseEnter(object sender, EventArgs e) {
		pictureBox1.Image = _hoverImage;
	}

	private void pictureBox1_MouseLeave(object sender, EventArgs e) {
		pictureBox1.Image = _normalImage;
	}

	/// <summary>
	/// Both buttons call the same height step with opposite signs.
	/// </summary>
	private void buttonMakeLogoLarger_Click(object sender, EventArgs e) {
		checkDoAdjustImageSizeByHeight(logoHeightReduceStepInterval);
	}

	private void buttonMakeLogoSmaller_Click(object sender, EventArgs e) {
		checkDoAdjustImageSizeByHeight(-logoHeightReduceStepInterval);
	}

	#endregion

	#region Windows Form Designer generated code

	/// <summary>
	/// Disposes the container-owned components before the base form is disposed.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree with layout suspended and initialization batched, then resumes
	/// layout once every control is configured and attached.
	/// </summary>
	private void InitializeComponent() {
		ComponentResourceManager resources = new ComponentResourceManager(typeof(EditWebProjectLogoForm));
		formBottomPanel1 = new FormBottomPanel();
		buttonCancel = new MySimpleButton();
		buttonOK = new MySimpleButton();
		panelControl1 = new MyPanelControl();
		dimensionsLabel = new MyLabelControl();
		buttonMakeLogoLarger = new MyFormFooterSimpleButton();
		buttonMakeLogoSmaller = new MyFormFooterSimpleButton();
		myHyperLinkEdit1 = new MyHyperLinkEdit();
		pictureBox1 = new MyPictureBox();
		checkBoxLogoVisible = new MyCheckEdit();
		globalElementInfoControl1 = new GlobalElementInfoControl();
		formTopHorizontalLine = new FormTopHorizontalLine();
		formBottomPanel1.SuspendLayout();
		((ISupportInitialize)panelControl1).BeginInit();
		panelControl1.SuspendLayout();
		((ISupportInitialize)myHyperLinkEdit1.Properties).BeginInit();
		((ISupportInitialize)pictureBox1).BeginInit();
		((ISupportInitialize)checkBoxLogoVisible.Properties).BeginInit();
		SuspendLayout();
		// 
		// formBottomPanel1
		// 
		formBottomPanel1.Controls.Add(buttonCancel);
		formBottomPanel1.Controls.Add(buttonOK);
		formBottomPanel1.Dock = DockStyle.Bottom;
		formBottomPanel1.Font = new Font("Segoe UI", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
		formBottomPanel1.Location = new Point(0, 333);
		formBottomPanel1.Name = "formBottomPanel1";
		formBottomPanel1.Size = new Size(407, 44);
		formBottomPanel1.TabIndex = 1;
		// 
		// buttonCancel
		// 
		buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buttonCancel.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
		buttonCancel.Appearance.Options.UseFont = true;
		buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
		buttonCancel.DialogResult = DialogResult.Cancel;
		buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
		buttonCancel.InternalCaptionOffset = new Point(0, 0);
		buttonCancel.InternalImageOffset = new Point(0, 0);
		buttonCancel.Location = new Point(293, 9);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Size = new Size(93, 26);
		buttonCancel.TabIndex = 1;
		buttonCancel.Text = "ABBRECHEN";
		buttonCancel.WantDrawFocusRectangle = true;
		// 
		// buttonOK
		// 
		buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buttonOK.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
		buttonOK.Appearance.Options.UseFont = true;
		buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		buttonOK.AppearanceDisabled.Options.UseForeColor = true;
		buttonOK.DialogResult = DialogResult.OK;
		buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
		buttonOK.InternalCaptionOffset = new Point(0, 0);
		buttonOK.InternalImageOffset = new Point(0, 0);
		buttonOK.Location = new Point(194, 9);
		buttonOK.Name = "buttonOK";
		buttonOK.Size = new Size(93, 26);
		buttonOK.TabIndex = 0;
		buttonOK.Text = "OK";
		buttonOK.WantDrawFocusRectangle = true;
		buttonOK.Click += new EventHandler(buttonOK_Click);
		// 
		// panelControl1
		// 
		panelControl1.Appearance.BackColor = Color.Transparent;
		panelControl1.Appearance.Options.UseBackColor = true;
		panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		panelControl1.Controls.Add(dimensionsLabel);
		panelControl1.Controls.Add(buttonMakeLogoLarger);
		panelControl1.Controls.Add(buttonMakeLogoSmaller);
		panelControl1.Controls.Add(myHyperLinkEdit1);
		panelControl1.Controls.Add(pictureBox1);
		panelControl1.Controls.Add(checkBoxLogoVisible);
		panelControl1.Dock = DockStyle.Fill;
		panelControl1.Location = new Point(0, 33);
		panelControl1.Name = "panelControl1";
		panelControl1.Padding = new Padding(16);
		panelControl1.Size = new Size(407, 300);
		panelControl1.TabIndex = 0;
		// 
		// dimensionsLabel
		// 
		dimensionsLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		dimensionsLabel.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		dimensionsLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		dimensionsLabel.Appearance.Options.UseFont = true;
		dimensionsLabel.Appearance.Options.UseForeColor = true;
		dimensionsLabel.Appearance.Options.UseTextOptions = true;
		dimensionsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		dimensionsLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		dimensionsLabel.IsGrayed = true;
		dimensionsLabel.Location = new Point(249, 259);
		dimensionsLabel.Name = "dimensionsLabel";
		dimensionsLabel.Size = new Size(142, 19);
		dimensionsLabel.TabIndex = 4;
		dimensionsLabel.Text = "--------(X x Y)--------";
		dimensionsLabel.Visible = false;
		// 
		// buttonMakeLogoLarger
		// 
		buttonMakeLogoLarger.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		buttonMakeLogoLarger.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
		buttonMakeLogoLarger.Appearance.Options.UseFont = true;
		buttonMakeLogoLarger.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
		buttonMakeLogoLarger.ImageOptions.Location = ImageLocation.MiddleCenter;
		buttonMakeLogoLarger.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonMakeLogoLarger.ImageOptions.SvgImage");
		buttonMakeLogoLarger.InternalCaptionOffset = new Point(0, 0);
		buttonMakeLogoLarger.InternalImageOffset = new Point(0, 0);
		buttonMakeLogoLarger.Location = new Point(338, 12);
		buttonMakeLogoLarger.Name = "buttonMakeLogoLarger";
		buttonMakeLogoLarger.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
		buttonMakeLogoLarger.Size = new Size(26, 26);
		buttonMakeLogoLarger.TabIndex = 1;
		buttonMakeLogoLarger.TabStop = false;
		buttonMakeLogoLarger.ToolTip = "Logo größer";
		buttonMakeLogoLarger.Click += new EventHandler(buttonMakeLogoLarger_Click);
		// 
		// buttonMakeLogoSmaller
		// 
		buttonMakeLogoSmaller.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		buttonMakeLogoSmaller.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
		buttonMakeLogoSmaller.Appearance.Options.UseFont = true;
		buttonMakeLogoSmaller.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
		buttonMakeLogoSmaller.ImageOptions.Location = ImageLocation.MiddleCenter;
		buttonMakeLogoSmaller.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonMakeLogoSmaller.ImageOptions.SvgImage");
		buttonMakeLogoSmaller.InternalCaptionOffset = new Point(0, 0);
		buttonMakeLogoSmaller.InternalImageOffset = new Point(0, 0);
		buttonMakeLogoSmaller.Location = new Point(365, 12);
		buttonMakeLogoSmaller.Name = "buttonMakeLogoSmaller";
		buttonMakeLogoSmaller.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
		buttonMakeLogoSmaller.Size = new Size(26, 26);
		buttonMakeLogoSmaller.TabIndex = 2;
		buttonMakeLogoSmaller.TabStop = false;
		buttonMakeLogoSmaller.ToolTip = "Logo kleiner";
		buttonMakeLogoSmaller.Click += new EventHandler(buttonMakeLogoSmaller_Click);
		// 
		// myHyperLinkEdit1
		// 
		myHyperLinkEdit1.AllowAutoWidth = true;
		myHyperLinkEdit1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		myHyperLinkEdit1.CausesValidation = false;
		myHyperLinkEdit1.EditValue = "Layout-Eigenschaften anpassen";
		myHyperLinkEdit1.HoverColor = Color.Empty;
		myHyperLinkEdit1.Location = new Point(16, 257);
		myHyperLinkEdit1.Name = "myHyperLinkEdit1";
		myHyperLinkEdit1.Properties.AllowFocused = false;
		myHyperLinkEdit1.Properties.Appearance.BackColor = Color.Transparent;
		myHyperLinkEdit1.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		myHyperLinkEdit1.Properties.Appearance.ForeColor = Color.FromArgb(0, 98, 163);
		myHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
		myHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
		myHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
		myHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		myHyperLinkEdit1.Properties.ReadOnly = true;
		myHyperLinkEdit1.Size = new Size(233, 24);
		myHyperLinkEdit1.TabIndex = 3;
		myHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(myHyperLinkEdit1_OpenLink);
		// 
		// pictureBox1
		// 
		pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		pictureBox1.Cursor = Cursors.Hand;
		pictureBox1.ImeMode = ImeMode.NoControl;
		pictureBox1.Location = new Point(16, 42);
		pictureBox1.Name = "pictureBox1";
		pictureBox1.Size = new Size(375, 204);
		pictureBox1.TabIndex = 48;
		pictureBox1.TabStop = false;
		pictureBox1.Click += new EventHandler(pictureBox1_Click);
		pictureBox1.MouseEnter += new EventHandler(pictureBox1_MouseEnter);
		pictureBox1.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
		// 
		// checkBoxLogoVisible
		// 
		checkBoxLogoVisible.Location = new Point(16, 16);
		checkBoxLogoVisible.Name = "checkBoxLogoVisible";
		checkBoxLogoVisible.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		checkBoxLogoVisible.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		checkBoxLogoVisible.Properties.Appearance.Options.UseFont = true;
		checkBoxLogoVisible.Properties.Appearance.Options.UseForeColor = true;
		checkBoxLogoVisible.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		checkBoxLogoVisible.Properties.AppearanceDisabled.Options.UseForeColor = true;
		checkBoxLogoVisible.Properties.AutoWidth = true;
		checkBoxLogoVisible.Properties.Caption = "Logo anzeigen";
		checkBoxLogoVisible.Size = new Size(113, 19);
		checkBoxLogoVisible.TabIndex = 0;
		checkBoxLogoVisible.CheckedChanged += new EventHandler(checkBoxLogoVisible_CheckedChanged);
		// 
		// globalElementInfoControl1
		// 
		globalElementInfoControl1.BackColor = Color.White;
		globalElementInfoControl1.Dock = DockStyle.Top;
		globalElementInfoControl1.Location = new Point(0, 1);
		globalElementInfoControl1.Name = "globalElementInfoControl1";
		globalElementInfoControl1.Size = new Size(407, 32);
		globalElementInfoControl1.TabIndex = 2;
		globalElementInfoControl1.TabStop = false;
		// 
		// formTopHorizontalLine
		// 
		formTopHorizontalLine.Dock = DockStyle.Top;
		formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
		formTopHorizontalLine.Location = new Point(0, 0);
		formTopHorizontalLine.Name = "formTopHorizontalLine";
		formTopHorizontalLine.Size = new Size(407, 1);
		formTopHorizontalLine.TabIndex = 3;
		// 
		// EditWebProjectLogoForm
		// 
		AcceptButton = buttonOK;
		Appearance.BackColor = Color.FromArgb(250, 250, 250);
		Appearance.ForeColor = Color.FromArgb(54, 59, 67);
		Appearance.Options.UseBackColor = true;
		Appearance.Options.UseFont = true;
		Appearance.Options.UseForeColor = true;
		AutoScaleMode = AutoScaleMode.None;
		CancelButton = buttonCancel;
		ClientSize = new Size(407, 377);
		Controls.Add(panelControl1);
		Controls.Add(formBottomPanel1);
		Controls.Add(globalElementInfoControl1);
		Controls.Add(formTopHorizontalLine);
		Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "EditWebProjectLogoForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Website-Logo";
		FormClosing += new FormClosingEventHandler(EditWebProjectLogoForm_FormClosing);
		Load += new EventHandler(EditWebProjectLogoForm_Load);
		formBottomPanel1.ResumeLayout(false);
		((ISupportInitialize)panelControl1).EndInit();
		panelControl1.ResumeLayout(false);
		panelControl1.PerformLayout();
		((ISupportInitialize)myHyperLinkEdit1.Properties).EndInit();
		((ISupportInitialize)pictureBox1).EndInit();
		((ISupportInitialize)checkBoxLogoVisible.Properties).EndInit();
		ResumeLayout(false);
	}

	#endregion
}
