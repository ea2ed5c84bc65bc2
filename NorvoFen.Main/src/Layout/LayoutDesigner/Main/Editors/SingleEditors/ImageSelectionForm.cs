/*
 * Lets the user pick an image for a layout variant, preview it, and confirm it, copying the file
 * into the variant's assets folder. Initialize stores the layout, variant, starting URL and mode.
 * Load puts the URL's file name into the text box and refreshes the buttons and preview. doBrowse
 * records the picked file in _importFilePath and writes its name into the text box, whose change
 * event refreshes the preview and the UI. FillControlsToItem, run by OK or by Load in invisible
 * mode, does the copy and sets ImageUrl.
 */
using System;using System.Data;using System.Windows.Forms;using System.Drawing;using DevExpress.XtraEditors.Controls;using ZetaLongPaths;using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;using NorvoFen.Main.AppHost;using NorvoFen.RuntimeBase.Sys;using NorvoFen.RuntimeBusinessLogic.Layouts.Core;using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;using NorvoFen.RuntimeGui.MiscControls;using EltaTor.Tools.Text;using NorvoFen.ExtendedControls.Core.General.UIUpdating;using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Assets.Images.Main;
namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
	/// <summary>
	/// Picks or clears the image of one layout variant. Call Initialize before showing; Load reads
	/// _layout and _variant. ImageUrl holds the result: a relative path after a copy, null after
	/// "no image", or the value passed in if nothing new was picked.
	/// </summary>
	public class ImageSelectionForm : DevExpressXtraFormBase
	{
		
		/// <summary>
		/// Full path of the file picked in the browser, null until doBrowse succeeds. Its being set
		/// is what enables OK and makes FillControlsToItem copy.
		/// </summary>
		private string _importFilePath;
		/// <summary>
		/// When true, Load opens the browser at once and updatePreview never draws.
		/// </summary>
		private bool _invisibleMode;
		
		#region Constructor

		/// <summary>
		/// Set only by Initialize. selectedImageFilePath dereferences these once ImageUrl is
		/// non-null, and FillControlsToItem does once a file is picked, so Initialize must run
		/// before Load.
		/// </summary>
		private NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout _layout;
		private LayoutVariant _variant;
		
		public ImageSelectionForm()
		{
			InitializeComponent();
		}
		
		#endregion

		#region Public Properties

		public string ImageUrl { get; private set; }

		#endregion

		/// <summary>
		/// The file the preview and OK button work from. A freshly picked import file wins;
		/// otherwise the current ImageUrl is looked up first in the variant's assets folder, then
		/// in the layout's. Returns null if neither file exists.
		/// </summary>
		private ZlpFileInfo selectedImageFilePath
		{
			get
			{
				if (_importFilePath == null) {
					if (ImageUrl == null) {
						return null;
					}

					{
						// Both lookups use only the file name part of ImageUrl. If that name is
						// "logo.png", the variant folder's logo.png is tried first, then the
						// layout folder's logo.png.
						var item = _variant.AssetsFolderPath.CombineFile(LayoutStockFile.ParseFileNameFromRelativeFilePath(ImageUrl));
						if (item != null && item.Exists) {
							return item;
						}

						item = _layout.AssetsFolderPath.CombineFile(LayoutStockFile.ParseFileNameFromRelativeFilePath(ImageUrl));
						if (item != null && item.Exists) {
							return item;
						}
						return null;
					}
				} else {
					// Returned without an existence check, because DoUpdateUI and updatePreview
					// test Exists themselves.
					return new ZlpFileInfo(_importFilePath);
				}
			}
		}
		
		public void Initialize(NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, LayoutVariant variant, string imageUrl, bool invisibleMode)
		{
			_layout = layout;
			_variant = variant;
			ImageUrl = imageUrl;
			_invisibleMode = invisibleMode;
		}
		
		#region UpdateUI
		
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information)) {
				base.DoUpdateUI(information);
			
				var filePath = selectedImageFilePath;
				// The chained assignment gives both buttons the same state; preview options can
				// stay enabled for an existing current image while the next line disables OK.
				buttonOK.Enabled = buttonPreviewOptions.Enabled = filePath != null && filePath.Exists;
				// OK needs both an existing file and a new pick. Re-confirming the current image
				// stays disabled, because FillControlsToItem only copies when _importFilePath is
				// set.
				buttonOK.Enabled &= _importFilePath != null;
			}
		}

		#endregion

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			// The box shows only the file name. A null or empty URL leaves the box empty, so its
			// cue text shows.
			if (string.IsNullOrEmpty(ImageUrl)) {
				fileNameTextEdit.Text = null;
			} else {
				var fileName = LayoutStockFile.ParseFileNameFromRelativeFilePath(ImageUrl);
				fileNameTextEdit.Text = fileName;
			}
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();
			
			// Without a new pick, ImageUrl keeps its value, so OK leaves the caller's image
			// unchanged.
			if (_importFilePath != null) {

				var destinationDir = _variant.AssetsFolderPath;

				// The target name comes from the text box, which doBrowse fills with the picked
				// file's name. Invalid characters are replaced, with '-' kept. An existing file of
				// the same name in the variant folder is overwritten.
				string fileName = ZlpPathHelper.GetNameWithExtension(fileNameTextEdit.Text);
				var destinationFilePath = destinationDir.CombineFile(ProducerStringHelper.MakeValidFileName(fileName, new ValidFileOrFolderNameParameters { AdditionalValidChars = new[] { '-' } }));

				ZlpSafeFileOperations.SafeCopyFile(_importFilePath, destinationFilePath, true);
				// ImageUrl becomes the relative path of the copy in the variant folder, not of the
				// import source.
				var image = new LayoutStockImage(destinationFilePath);
				ImageUrl = image.RelativeFilePath;
			}
		}

		private void updatePreview()
		{
			this.updatePreview(this.selectedImageFilePath);
		}

		private void updatePreview(ZlpFileInfo imageFilePath)
		{
			// An empty or missing file takes the else branch and hides the preview image.
			if (!_invisibleMode && imageFilePath != null && imageFilePath.Exists) {
				previewControl.ResetError();
				// DisplayFile returns the dimensions shown in the label; the project setting
				// decides whether a color profile is applied.
				var dimensions = previewControl.DisplayFile(imageFilePath, MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile);
				// The cast wraps for files of 2 GB or more, so the shown size is only right below
				// that.
				Int32 fileSize = (Int32)imageFilePath.Length;

				buttonPreviewOptions.Enabled = true;
				// For an 800 by 600 image this reads "800 x 600, " followed by the text
				// StringHelper.FormatFileSize gives for the byte count.
				imageDimensionsLabel.Text = String.Format("{0} x {1}, {2}", dimensions.Width, dimensions.Height, StringHelper.FormatFileSize(fileSize));
			} else {
				// The label is only ever hidden here. Nothing in this form sets it visible again.
				imageDimensionsLabel.Visible = false;
				buttonPreviewOptions.Enabled = false;
				previewControl.HideImage();
			}
		}
		
		#region All Event Handlers

		private void ImageSelectionForm_Load(object sender, EventArgs e)
		{
			// FillItemToControls may fire EditValueChanged. The explicit calls after it cover the
			// case where the text stays empty and no event fires.
			CenterToParent();
			InitiallyFillLists();
			FillItemToControls();

			PerformUpdateUI();
			this.updatePreview();

			// Invisible mode opens the browse dialog straight from Load. The pick becomes the
			// form's result at once, and the copy runs here because OK is never clicked. Any
			// DialogResult set during Load closes the form once it is shown.
			if (_invisibleMode) {
				switch (doBrowse()) {
					case true:
						this.DialogResult = DialogResult.OK;
						break;
					case false:
						this.DialogResult = DialogResult.Cancel;
						break;
				}
				// The copy into the variant folder happens only after a successful pick.
				if (this.DialogResult == DialogResult.OK) {
					this.FillControlsToItem();
				}
			}
		}

		private void ImageSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The designer gives buttonOK DialogResult OK, so the modal form closes once this copy
			// has set ImageUrl.
			FillControlsToItem();
		}

		private void buttonNoImage_Click(object sender, EventArgs e)
		{
			// Clearing counts as OK so the caller takes the null ImageUrl.
			this.ImageUrl = null;
			// buttonNoImage has no DialogResult in the designer, so setting it here is what closes
			// the form.
			DialogResult = DialogResult.OK;
		}

		private void openImageInExternalPreviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the selected file with the shell's default program for its type.
			MainHost.Instance.ShellExecute(selectedImageFilePath.FullName);
		}

		private void fileNameTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			// The preview is refreshed before the UI update, which enables the buttons from the
			// same file check.
			this.updatePreview();	
			this.PerformUpdateUI();
		}
		
		private Boolean doBrowse()
		{
			// The browser is disposed once its result has been read.
			using (var dlg = new GenericImageSelectionForm()) {
				
				// Single selection with no automatic asset import, since this form does its own
				// copy in FillControlsToItem. SVG is allowed only if the current project's layout
				// configuration permits it.
				GenericImageSelectionParameters parameters = new GenericImageSelectionParameters
				{
					FirstTab = GenericImageSelectionTab.Computer,
					VisibleTabs = GenericImageSelectionTab.All,
					MultiSelect = false,
					AutoImportAsNewAssets = false,
					AllowAssetOidReturnValue = true,
					AllowSvg = MainHost.Instance.Project.GetLayout(false).Configuration.AllowSvg
				};
				
				dlg.Initialize(LogoCopyAndSelectionHelper.InitOpenFileDialog(parameters));

				// In invisible mode the browser is owned by FindForm() rather than this form,
				// since this form is not shown on screen.
				if (dlg.ShowDialog(_invisibleMode ? this.FindForm() : this) == 	DialogResult.OK) {
					var genericImageSelectionResult = dlg.GetResult();
					this._importFilePath = genericImageSelectionResult.Result.SelectedFilePath.FullName;
					// The source folder is saved on the helper so the next browse can start from
					// there.
					LogoCopyAndSelectionHelper.LastImportSourceFolderPath = genericImageSelectionResult.Result.SelectedFilePath.Directory;
					
					// Setting the text fires EditValueChanged, which refreshes the preview from
					// the new import file.
					fileNameTextEdit.Text = genericImageSelectionResult.Result.SelectedFilePath.Name; // For showing OK button
					PerformUpdateUI();
					// The return value drives Load's switch in invisible mode.
					return true;
				} else {
					return false;
				}
			}
		}

		private void fileNameTextEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The result is ignored here; a cancelled browse keeps any earlier pick and its OK
			// state.
			doBrowse();
		}

		#endregion

		#region Designer

		private MySimpleButton buttonOK;
		private MySimpleButton buttonCancel;
		private ImagePreviewUserControl previewControl;
		private MyLabelControl imageDimensionsLabel;
		private MyFormFooterSimpleButton buttonPreviewOptions;
		private MySimpleButton buttonNoImage;
		private MyPanelControl panelControl1;
		private MyButtonEdit fileNameTextEdit;
		private FormBottomPanel formBottomPanel1;
		private FormTopHorizontalLine formTopHorizontalLine;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here, before the base form.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton is buttonOK and CancelButton is buttonCancel, so Enter and Escape map to OK
		/// and Cancel; the file box is read-only and changes only through its browse button.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSelectionForm));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.buttonOK = new MySimpleButton();
			this.buttonCancel = new MySimpleButton();
			this.previewControl = new ImagePreviewUserControl();
			this.imageDimensionsLabel = new MyLabelControl();
			this.buttonPreviewOptions = new MyFormFooterSimpleButton();
			this.buttonNoImage = new MySimpleButton();
			this.panelControl1 = new MyPanelControl();
			this.fileNameTextEdit = new MyButtonEdit();
			this.formBottomPanel1 = new FormBottomPanel();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit.Properties)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new Point(0, 0);
			this.buttonOK.InternalImageOffset = new Point(0, 0);
			this.buttonOK.Location = new Point(271, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(93, 26);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
			this.buttonCancel.InternalImageOffset = new Point(0, 0);
			this.buttonCancel.Location = new Point(370, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(93, 26);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// previewControl
			// 
			this.previewControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.previewControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.previewControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.previewControl.Appearance.Options.UseFont = true;
			this.previewControl.Appearance.Options.UseForeColor = true;
			this.previewControl.AutoScrollPositionX = 0;
			this.previewControl.AutoScrollPositionY = 0;
			this.previewControl.BitmapImage = null;
			this.previewControl.Location = new Point(16, 53);
			this.previewControl.Name = "previewControl";
			this.previewControl.Size = new Size(452, 248);
			this.previewControl.SvgImage = null;
			this.previewControl.TabIndex = 1;
			// 
			// imageDimensionsLabel
			// 
			this.imageDimensionsLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.imageDimensionsLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.imageDimensionsLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.imageDimensionsLabel.Appearance.Options.UseFont = true;
			this.imageDimensionsLabel.Appearance.Options.UseForeColor = true;
			this.imageDimensionsLabel.IsGrayed = false;
			this.imageDimensionsLabel.Location = new Point(47, 13);
			this.imageDimensionsLabel.Name = "imageDimensionsLabel";
			this.imageDimensionsLabel.Size = new Size(117, 19);
			this.imageDimensionsLabel.TabIndex = 4;
			this.imageDimensionsLabel.Text = "<size information>";
			this.imageDimensionsLabel.Visible = false;
			// 
			// buttonPreviewOptions
			// 
			this.buttonPreviewOptions.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonPreviewOptions.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonPreviewOptions.Appearance.Options.UseFont = true;
			this.buttonPreviewOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonPreviewOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.buttonPreviewOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonPreviewOptions.ImageOptions.SvgImage")));
			this.buttonPreviewOptions.InternalCaptionOffset = new Point(0, 0);
			this.buttonPreviewOptions.InternalImageOffset = new Point(0, 0);
			this.buttonPreviewOptions.Location = new Point(15, 9);
			this.buttonPreviewOptions.Name = "buttonPreviewOptions";
			this.buttonPreviewOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonPreviewOptions.Size = new Size(26, 26);
			this.buttonPreviewOptions.TabIndex = 3;
			this.buttonPreviewOptions.TabStop = false;
			this.buttonPreviewOptions.Visible = false;
			this.buttonPreviewOptions.Click += new EventHandler(this.openImageInExternalPreviewToolStripMenuItem_Click);
			// 
			// buttonNoImage
			// 
			this.buttonNoImage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonNoImage.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonNoImage.Appearance.Options.UseFont = true;
			this.buttonNoImage.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.buttonNoImage.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonNoImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonNoImage.InternalCaptionOffset = new Point(0, 0);
			this.buttonNoImage.InternalImageOffset = new Point(0, 0);
			this.buttonNoImage.Location = new Point(172, 9);
			this.buttonNoImage.Name = "buttonNoImage";
			this.buttonNoImage.Size = new Size(93, 26);
			this.buttonNoImage.TabIndex = 0;
			this.buttonNoImage.Text = "&KEIN BILD";
			this.buttonNoImage.WantDrawFocusRectangle = true;
			this.buttonNoImage.Click += new EventHandler(this.buttonNoImage_Click);
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.fileNameTextEdit);
			this.panelControl1.Controls.Add(this.previewControl);
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new Point(0, 1);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new Padding(16);
			this.panelControl1.Size = new Size(484, 317);
			this.panelControl1.TabIndex = 0;
			// 
			// fileNameTextEdit
			// 
			this.fileNameTextEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.fileNameTextEdit.CueText = "(Kein Bild ausgewählt)";
			this.fileNameTextEdit.Location = new Point(16, 16);
			this.fileNameTextEdit.Name = "fileNameTextEdit";
			this.fileNameTextEdit.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.fileNameTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.fileNameTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.fileNameTextEdit.Properties.Appearance.Options.UseFont = true;
			this.fileNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.fileNameTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.fileNameTextEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
			this.fileNameTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.fileNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.fileNameTextEdit.Properties.AutoHeight = false;
			editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
			serializableAppearanceObject1.ForeColor = Color.FromArgb(54, 59, 67);
			serializableAppearanceObject1.Options.UseForeColor = true;
			serializableAppearanceObject1.Options.UseTextOptions = true;
			serializableAppearanceObject2.ForeColor = Color.FromArgb(54, 59, 67);
			serializableAppearanceObject2.Options.UseForeColor = true;
			serializableAppearanceObject2.Options.UseTextOptions = true;
			serializableAppearanceObject3.ForeColor = Color.FromArgb(54, 59, 67);
			serializableAppearanceObject3.Options.UseForeColor = true;
			serializableAppearanceObject3.Options.UseTextOptions = true;
			serializableAppearanceObject4.ForeColor = Color.FromArgb(54, 59, 67);
			serializableAppearanceObject4.Options.UseForeColor = true;
			serializableAppearanceObject4.Options.UseTextOptions = true;
			this.fileNameTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.fileNameTextEdit.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.fileNameTextEdit.Properties.NullValuePrompt = null;
			this.fileNameTextEdit.Properties.ReadOnly = true;
			this.fileNameTextEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.fileNameTextEdit_Properties_ButtonClick);
			this.fileNameTextEdit.Size = new Size(452, 30);
			this.fileNameTextEdit.TabIndex = 2;
			this.fileNameTextEdit.EditValueChanged += new EventHandler(this.fileNameTextEdit_EditValueChanged);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonNoImage);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Controls.Add(this.imageDimensionsLabel);
			this.formBottomPanel1.Controls.Add(this.buttonPreviewOptions);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 318);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(484, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = DockStyle.Top;
			this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new Size(484, 1);
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// ImageSelectionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(484, 362);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(490, 390);
			this.Name = "ImageSelectionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Bild auswählen";
			this.FormClosing += new FormClosingEventHandler(this.ImageSelectionForm_FormClosing);
			this.Load += new EventHandler(this.ImageSelectionForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.formBottomPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
