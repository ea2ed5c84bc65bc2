/*
 * A dialog that lets the user choose an image for a layout, either from the layout's stock images
 * or as an image asset, and returns the choice as a URL string. Initialize has to be called before
 * the form is shown, because Load reads the layout and URL it stores. On Load the stock list is
 * filled, the incoming URL is parsed to preselect a source and item, and button states and the
 * preview are refreshed. Each change of the radio buttons, list selection or asset control reruns
 * DoUpdateUI and UpdatePreview, and both read the current choice through SelectedImageFilePath. OK
 * writes the selection back into _imageUrl, "No image" clears it, and Cancel leaves the value that
 * was passed in.
 */
namespace NorvoFen.DesktopDesigner.UI.Editors
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using Ralvenor.EnterpriseLibrary.Tools;
    using Ralvenor.EnterpriseLibrary.Windows.Common;
    using Ralvenor.EnterpriseLibrary.Windows.Persistance;

    using NorvoFen.RuntimeBase.Model;
    using NorvoFen.RuntimeBusinessLogic.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Objects.Images;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
    using NorvoFen.RuntimeBusinessLogic.Webbing;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
    using NorvoFen.RuntimeGui.BaseControls;
    using NorvoFen.RuntimeGui.Code.UIUpdating;
    using NorvoFen.RuntimeBase;

    /// <summary>
    /// Image selection form. Select a stock image or an asset.
    /// </summary>
    public class ImageSelectionForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private SimpleButton buttonOK;
        private SimpleButton buttonCancel;
        /// <summary>
        /// Both source buttons use RadioGroupIndex 1 in InitializeComponent, so checking one
        /// unchecks the other.
        /// </summary>
        private CheckEdit stockImageRadioButton;
        private CheckEdit imageAssetRadioButton;
        /// <summary>
        /// Each item's Tag holds its LayoutStockImage, and several members cast Tag back to that
        /// type.
        /// </summary>
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl stockImagesListView;
        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl previewControl;
        private ColumnHeader columnHeader1;
        private ImageList stockImagesImageList;
        /// <summary>
        /// ImageObjectID decides whether OK is enabled in asset mode, while SelectedImage supplies
        /// the file for the preview and the stored URL.
        /// </summary>
        private ImageEnterUserControl ownImageControl;
        private LabelControl imageDimensionsLabel;
        private SimpleButton buttonPreviewOptions;
        private ContextMenuStrip imagePreviewOptionsContextMenuStrip;
        private ToolStripMenuItem openImageInExternalPreviewToolStripMenuItem;
        private SimpleButton buttonNoImage;
        private PanelControl panelControl1;
        private LabelControl labelControl1;
        private NorvoFen.RuntimeGui.MiscControls.LineUserControl lineUserControl1;

        /// <summary>
        /// Serves as both input and result: it holds a stock image's RelativeFilePath, an asset ID
        /// string from WebHelper.BuildObjectIDString, or null for no image. Only FillControlsToItem
        /// (via OK) and buttonNoImage_Click overwrite it.
        /// </summary>
        private string _imageUrl;
        /// <summary>
        /// Supplies the stock images; InitiallyFillLists dereferences it without a null check, so
        /// it must be set through Initialize before Load.
        /// </summary>
        private Layout _layout;

        /// <summary>
        /// Dispose form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list and context menu that InitializeComponent creates
            // with it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSelectionForm));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.stockImageRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.imageAssetRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.ownImageControl = new NorvoFen.DesktopDesigner.UI.Editors.ImageEnterUserControl();
            this.stockImagesListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.stockImagesImageList = new System.Windows.Forms.ImageList(this.components);
            this.previewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.imageDimensionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.buttonPreviewOptions = new DevExpress.XtraEditors.SimpleButton();
            this.imagePreviewOptionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openImageInExternalPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonNoImage = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lineUserControl1 = new NorvoFen.RuntimeGui.MiscControls.LineUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.stockImageRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageAssetRadioButton.Properties)).BeginInit();
            this.imagePreviewOptionsContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // stockImageRadioButton
            // 
            resources.ApplyResources(this.stockImageRadioButton, "stockImageRadioButton");
            this.stockImageRadioButton.Name = "stockImageRadioButton";
            this.stockImageRadioButton.Properties.AutoWidth = true;
            this.stockImageRadioButton.Properties.Caption = resources.GetString("stockImageRadioButton.Properties.Caption");
            this.stockImageRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.stockImageRadioButton.Properties.RadioGroupIndex = 1;
            this.stockImageRadioButton.CheckedChanged += new System.EventHandler(this.stockImageRadioButton_CheckedChanged);
            // 
            // imageAssetRadioButton
            // 
            resources.ApplyResources(this.imageAssetRadioButton, "imageAssetRadioButton");
            this.imageAssetRadioButton.Name = "imageAssetRadioButton";
            this.imageAssetRadioButton.Properties.AutoWidth = true;
            this.imageAssetRadioButton.Properties.Caption = resources.GetString("imageAssetRadioButton.Properties.Caption");
            this.imageAssetRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.imageAssetRadioButton.Properties.RadioGroupIndex = 1;
            this.imageAssetRadioButton.TabStop = false;
            this.imageAssetRadioButton.CheckedChanged += new System.EventHandler(this.imageAssetRadioButton_CheckedChanged);
            // 
            // ownImageControl
            // 
            resources.ApplyResources(this.ownImageControl, "ownImageControl");
            this.ownImageControl.ImageObjectID = null;
            this.ownImageControl.IsModified = false;
            this.ownImageControl.Name = "ownImageControl";
            this.ownImageControl.ValueChanged += new System.EventHandler(this.ownImageControl_ValueChanged);
            // 
            // stockImagesListView
            // 
            resources.ApplyResources(this.stockImagesListView, "stockImagesListView");
            this.stockImagesListView.AutoCheckSelected = true;
            this.stockImagesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.stockImagesListView.FullRowSelect = true;
            this.stockImagesListView.HideSelection = false;
            this.stockImagesListView.MultiSelect = false;
            this.stockImagesListView.Name = "stockImagesListView";
            this.stockImagesListView.ShowItemToolTips = true;
            this.stockImagesListView.SmallImageList = this.stockImagesImageList;
            this.stockImagesListView.UseCompatibleStateImageBehavior = false;
            this.stockImagesListView.UseTriStateCheckBoxes = false;
            this.stockImagesListView.View = System.Windows.Forms.View.Details;
            this.stockImagesListView.SelectedIndexChanged += new System.EventHandler(this.stockImagesListView_SelectedIndexChanged);
            this.stockImagesListView.SizeChanged += new System.EventHandler(this.stockImagesListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // stockImagesImageList
            // 
            this.stockImagesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stockImagesImageList.ImageStream")));
            this.stockImagesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.stockImagesImageList.Images.SetKeyName(0, "image");
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Image = null;
            this.previewControl.Name = "previewControl";
            // 
            // imageDimensionsLabel
            // 
            resources.ApplyResources(this.imageDimensionsLabel, "imageDimensionsLabel");
            this.imageDimensionsLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("imageDimensionsLabel.Appearance.ForeColor")));
            this.imageDimensionsLabel.Name = "imageDimensionsLabel";
            // 
            // buttonPreviewOptions
            // 
            resources.ApplyResources(this.buttonPreviewOptions, "buttonPreviewOptions");
            this.buttonPreviewOptions.ContextMenuStrip = this.imagePreviewOptionsContextMenuStrip;
            this.buttonPreviewOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonPreviewOptions.Image")));
            this.buttonPreviewOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonPreviewOptions.Name = "buttonPreviewOptions";
            this.buttonPreviewOptions.Click += new System.EventHandler(this.buttonPreviewOptions_Click);
            // 
            // imagePreviewOptionsContextMenuStrip
            // 
            this.imagePreviewOptionsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openImageInExternalPreviewToolStripMenuItem});
            this.imagePreviewOptionsContextMenuStrip.Name = "imagePreviewOptionsContextMenuStrip";
            resources.ApplyResources(this.imagePreviewOptionsContextMenuStrip, "imagePreviewOptionsContextMenuStrip");
            // 
            // openImageInExternalPreviewToolStripMenuItem
            // 
            this.openImageInExternalPreviewToolStripMenuItem.Name = "openImageInExternalPreviewToolStripMenuItem";
            resources.ApplyResources(this.openImageInExternalPreviewToolStripMenuItem, "openImageInExternalPreviewToolStripMenuItem");
            this.openImageInExternalPreviewToolStripMenuItem.Click += new System.EventHandler(this.openImageInExternalPreviewToolStripMenuItem_Click);
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.Click += new System.EventHandler(this.buttonNoImage_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.imageDimensionsLabel);
            this.panelControl1.Controls.Add(this.ownImageControl);
            this.panelControl1.Controls.Add(this.buttonPreviewOptions);
            this.panelControl1.Controls.Add(this.previewControl);
            this.panelControl1.Controls.Add(this.lineUserControl1);
            this.panelControl1.Controls.Add(this.stockImagesListView);
            this.panelControl1.Controls.Add(this.imageAssetRadioButton);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.stockImageRadioButton);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonNoImage);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            // 
            // ImageSelectionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImageSelectionForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.ImageSelectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stockImageRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageAssetRadioButton.Properties)).EndInit();
            this.imagePreviewOptionsContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Con-/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageSelectionForm"/> class.
        /// </summary>
        public ImageSelectionForm()
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Initializes the form with the specified layout and image URL.
        /// </summary>
        /// <param name="layout">The layout.</param>
        /// <param name="imageUrl">The image URL.</param>
        public void Initialize(Layout layout, string imageUrl)
        {
            // Values are only stored here and are applied to the controls in
            // ImageSelectionForm_Load, so this must run before the form is shown.
            _layout = layout;
            _imageUrl = imageUrl;
        }

        #endregion

        /// <summary>
        /// Gets the image URL.
        /// </summary>
        /// <value>The image URL.</value>
        public string ImageUrl
        {
            // After OK this is the stock path or asset ID string, and after "No image" it is null.
            // After Cancel it is still whatever was passed to Initialize.
            get { return _imageUrl; }
        }

        /// <summary>
        /// Gets the selected image file path.
        /// </summary>
        /// <value>The selected image file path.</value>
        private FileInfo SelectedImageFilePath
        {
            // Resolves the current choice to a file: from the stock list when the stock button is
            // checked, otherwise from the asset control. It returns null if no single stock item
            // is selected or the asset is null or empty. The file may not exist, so callers test
            // Exists.
            get
            {
                if (this.stockImageRadioButton.Checked)
                {
                    // MultiSelect is false, so this fails only when nothing is selected.
                    if (this.stockImagesListView.SelectedItems.Count == 1)
                    {
                        var selectedItem = this.stockImagesListView.SelectedItems[0];
                        var stockImage = (LayoutStockImage)selectedItem.Tag;
                        return stockImage.FilePath;
                    }
                    return null;
                }

                // Reached whenever the stock button is unchecked, including the state where
                // neither button is checked.
                WebImageAsset imageAsset = this.ownImageControl.SelectedImage;
                if (!imageAsset.IsNullOrEmpty())
                {
                    return imageAsset.SourceFilePath;
                }

                return null;
            }
        }

        #region Update UI methods

        /// <summary>
        /// Updates the UI.
        /// </summary>
        /// <param name="information">The information.</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // All work is skipped unless the update controller accepts this information.
            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Only the control for the checked source can be edited.
                this.stockImagesListView.Enabled = this.stockImageRadioButton.Checked;
                this.ownImageControl.Enabled = this.imageAssetRadioButton.Checked;

                if (this.stockImageRadioButton.Checked)
                {
                    // one item selected?
                    this.buttonOK.Enabled = (this.stockImagesListView.SelectedItems.Count == 1);
                }
                else
                {
                    // In asset mode OK follows ImageObjectID, while the preview and the
                    // external-open item follow SelectedImage.
                    this.buttonOK.Enabled = !string.IsNullOrEmpty(this.ownImageControl.ImageObjectID);
                }

                FileInfo imageFile = this.SelectedImageFilePath;
                // External preview is offered only when the resolved file exists on disk.
                this.openImageInExternalPreviewToolStripMenuItem.Enabled = (imageFile != null && imageFile.Exists);
            }
        }

        #endregion

        /// <summary>
        /// Initially the fill lists.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // A null StockImages collection leaves the list empty. Otherwise each stock image
            // becomes one list item, in collection order.
            var images = _layout.StockImages;
            if (null != images)
            {
                foreach (var stockImage in images)
                {
                    this.AddStockImageToList(stockImage);
                }
            }
        }

        /// <summary>
        /// Fill item to controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // A null or empty URL clears both selections and leaves the radio buttons as the
            // designer set them.
            if (string.IsNullOrEmpty(_imageUrl))
            {
                this.stockImagesListView.SelectedItems.Clear();
                this.ownImageControl.ImageObjectID = null;
            }
            else
            {
                string webObjectID;
                // Classifies the URL and returns the object ID through the out parameter. Only
                // ObjectType.Asset selects the asset source; every other type is treated as a
                // stock image path.
                var objectType = WebHelper.DetectObjectType(_imageUrl, out webObjectID);

                switch (objectType)
                {
                    case ObjectType.Asset:
                        // an image asset
                        this.imageAssetRadioButton.Checked = true;
                        this.ownImageControl.ImageObjectID = webObjectID;
                        break;

                    default:
                        // a stock image
                        var fileName = LayoutStockImage.ParseFileNameFromRelativeFilePath(_imageUrl);
                        // A path with no parsable file name is handled like an empty URL.
                        if (string.IsNullOrEmpty(fileName))
                        {
                            this.stockImagesListView.SelectedItems.Clear();
                            this.ownImageControl.ImageObjectID = null;
                        }
                        else
                        {
                            // The asset source is checked first and switched to stock only when a
                            // list item matches. A stock path whose file is not in the list
                            // therefore opens in asset mode with no asset loaded.
                            this.imageAssetRadioButton.Checked = true;

                            foreach (ListViewItem item in this.stockImagesListView.Items)
                            {
                                var stockImage = (LayoutStockImage)item.Tag;
                                // The comparison ignores case, so a parsed name "logo.png" matches
                                // an item named "Logo.PNG", which then gets selected along with
                                // the stock button.
                                if (string.Compare(stockImage.FileName, fileName, true) == 0)
                                {
                                    item.Selected = true;
                                    this.stockImageRadioButton.Checked = true;
                                }
                                else
                                {
                                    item.Selected = false;
                                }
                            }
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Fill controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Stock selections are stored as RelativeFilePath and assets as the
            // BuildObjectIDString result. FillItemToControls tells the two apart with
            // WebHelper.DetectObjectType.
            if (this.stockImageRadioButton.Checked)
            {
                if (this.stockImagesListView.SelectedItems.Count == 1)
                {
                    var selectedItem = this.stockImagesListView.SelectedItems[0];
                    var stockImage = (LayoutStockImage)selectedItem.Tag;
                    _imageUrl = stockImage.RelativeFilePath;
                }
                else
                {
                    // If no single item is selected in stock mode, the result is the same null as
                    // "No image".
                    _imageUrl = null;
                }
            }
            else
            {
                WebImageAsset webImageAsset = this.ownImageControl.SelectedImage;
                _imageUrl = (webImageAsset.IsNullOrEmpty() ? null : WebHelper.BuildObjectIDString(webImageAsset));
            }
        }

        /// <summary>
        /// Adds the stock image to list.
        /// </summary>
        /// <param name="stockImage">The stock image.</param>
        private void AddStockImageToList(LayoutStockImage stockImage)
        {
            // "image" is the only key set on stockImagesImageList in InitializeComponent, so every
            // item shows the same icon. Tag keeps the LayoutStockImage for later casts.
            var item = new ListViewItem
            {
                Text = stockImage.FileName,
                Tag = stockImage,
                ImageKey = "image"
            };
            this.stockImagesListView.Items.Add(item);
        }

        /// <summary>
        /// Updates the preview.
        /// </summary>
        private void UpdatePreview()
        {
            // Previews whatever SelectedImageFilePath resolves for the current source.
            this.UpdatePreview(this.SelectedImageFilePath);
        }

        /// <summary>
        /// Updates the preview.
        /// </summary>
        /// <param name="imageFilePath">The image file path.</param>
        private void UpdatePreview(FileInfo imageFilePath)
        {
            // A null or missing file hides the image and the dimensions label and disables the
            // preview options button.
            if (imageFilePath != null && imageFilePath.Exists)
            {
                this.previewControl.ResetError();
                var size = this.previewControl.DisplayFile(imageFilePath);

                // For a 640 by 480 file the label reads "640 x 480, " followed by
                // StringHelper.FormatFileSize of its byte length.
                var fileSize = (int)imageFilePath.Length;
                this.imageDimensionsLabel.Visible = true;
                this.buttonPreviewOptions.Enabled = true;
                this.imageDimensionsLabel.Text = string.Format("{0} x {1}, {2}", size.Width, size.Height, StringHelper.FormatFileSize(fileSize));
            }
            else
            {
                this.imageDimensionsLabel.Visible = false;
                this.buttonPreviewOptions.Enabled = false;
                this.previewControl.HideImage();
            }
        }

        #region Control Events
        
        /// <summary>
        /// Handles the Load event of the ImageSelectionForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ImageSelectionForm_Load(object sender, EventArgs e)
        {
            // Saved window state is restored before centring. The list must be filled before
            // FillItemToControls, which matches the URL against list items. The explicit UI and
            // preview refreshes cover the case where no radio button changed, since then no
            // CheckedChanged event runs them. The resize handler is called directly to size the
            // column the first time.
            PersistanceHelper.RestoreState(this);
            this.CenterToParent();

            this.InitiallyFillLists();
            this.FillItemToControls();

            this.PerformUpdateUI();
            this.UpdatePreview();
            this.stockImagesListView_SizeChanged(null, null);
        }

        /// <summary>
        /// Handles the FormClosing event of the ImageSelectionForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void ImageSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Window state is saved on every close, whatever the dialog result.
            PersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// Handles the Click event of the buttonOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of OK closes the dialog. This handler copies the selection
            // into _imageUrl first, so ImageUrl reflects it.
            this.FillControlsToItem();
        }

        /// <summary>
        /// Handles the Click event of the buttonNoImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonNoImage_Click(object sender, EventArgs e)
        {
            // This bypasses FillControlsToItem, so the caller sees an OK result with a null URL.
            _imageUrl = null;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the stockImageRadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stockImageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both source buttons, the list and the asset control share this refresh pair, so
            // button states and the preview always follow the latest choice.
            this.PerformUpdateUI();
            this.UpdatePreview();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the imageAssetRadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void imageAssetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
            this.UpdatePreview();
        }

        /// <summary>
        /// Handles the ValueChanged event of the ownImageControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ownImageControl_ValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
            this.UpdatePreview();
        }

        /// <summary>
        /// Handles the Click event of the buttonPreviewOptions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonPreviewOptions_Click(object sender, EventArgs e)
        {
            // Opens the button's own context menu just below its bottom-left corner, so a left
            // click shows the preview options.
            var contextMenu = ((ContextMenuStrip)((Control)sender).ContextMenuStrip);
            contextMenu.Show((Control)sender, new System.Drawing.Point(0, ((Control)sender).Height));
        }

        /// <summary>
        /// Handles the Click event of the openImageInExternalPreviewToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void openImageInExternalPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((IRuntimeBusinessLogicHost)this.Host).ShellExecute(this.SelectedImageFilePath.FullName, new RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation());
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the stockImagesListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stockImagesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting or deselecting a stock item changes OK's state and the preview.
            this.PerformUpdateUI();
            this.UpdatePreview();
        }

        /// <summary>
        /// Handles the SizeChanged event of the stockImagesListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stockImagesListView_SizeChanged(object sender, EventArgs e)
        {
            // The single column is set to 99% of the list width. ImageSelectionForm_Load also
            // calls this with null arguments.
            FormHelper.ResizeListViewColumns(this.stockImagesListView, new[] { 0.99 });
        }
        
        #endregion
    }
}
