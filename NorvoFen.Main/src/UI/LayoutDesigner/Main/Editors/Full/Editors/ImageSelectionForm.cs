/*
 * Lets the user pick the image for a layout. The choice is either the stock image already named by
 * ImageUrl, found in the layout's stock images folder, or a file picked with Browse. A browsed
 * file is copied into the stock folder only when OK is clicked, under a cleaned-up form of the
 * name in the text box, and ImageUrl then becomes that stock image's relative path. Initialize
 * must run before the form loads, because loading resolves the file through _layout and ImageUrl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Tools;
using ZetaLongPaths;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
    public partial class ImageSelectionForm : DevExpressXtraFormBase
    {
        #region Constructor and fields

        /// <summary>
        /// Supplies the stock images folder that both the existing image and imported files are
        /// resolved against.
        /// </summary>
        private Layout _layout;

        public ImageSelectionForm()
        {
            InitializeComponent();
        }

        #endregion

        public void Initialize(Layout layout, string imageUrl)
        {
            _layout = layout;
            ImageUrl = imageUrl;
        }

        public string ImageUrl { get; private set; }

        #region DoUpdateUI()

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
            ZlpFileInfo selectedImagePath = SelectedImageFilePath;
            // The preview-options button needs only an existing file. OK also needs a browsed
            // import, so showing the existing ImageUrl alone leaves OK disabled.
            buttonOK.Enabled = buttonPreviewOptions.Enabled = (selectedImagePath != null) && selectedImagePath.Exists;
            buttonOK.Enabled &= _importFilePath != null;
        }

        #endregion

        #region FillItemToControls() / FillControlsToItem()

        /// <summary>
        /// A browsed import takes precedence. Otherwise the file name is taken from ImageUrl and
        /// joined onto the stock folder. Returns null when neither is set.
        /// </summary>
        private ZlpFileInfo SelectedImageFilePath
        {
            get
            {
                if (_importFilePath == null)
                {
                    if (ImageUrl == null)
                        return null;
                    
                    return new ZlpFileInfo(Zeta.EnterpriseLibrary.Common.IO.PathHelper.Combine(
                                               _layout.StockImagesFolderPath.FullName, 
                                               LayoutStockImage.ParseFileNameFromRelativeFilePath(ImageUrl)));

                }

                return new ZlpFileInfo(_importFilePath);
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // The text box shows only the file name part of the relative ImageUrl.
            if (string.IsNullOrEmpty(ImageUrl))
            {
                fileNameTextEdit.Text = null;
                return;
            }

            string fileName = LayoutStockImage.ParseFileNameFromRelativeFilePath(ImageUrl);
            fileNameTextEdit.Text = fileName;
        }

        private string _importFilePath;

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Without a browsed import, ImageUrl stays unchanged.
            if (_importFilePath != null)
            {
                // The target name comes from the name and extension typed in the text box, passed
                // through MakeValidFileName with '-', and placed in the stock folder.
                string importTargetPath = Zeta.EnterpriseLibrary.Common.IO.PathHelper.Combine(
                    _layout.StockImagesFolderPath.FullName,
                    ProducerStringHelper.MakeValidFileName(
                        Zeta.EnterpriseLibrary.Common.IO.PathHelper.GetNameWithExtension(fileNameTextEdit.Text),
                            new[] { '-' }, true));

                SafeFileOperations.SafeCopyFile(_importFilePath, importTargetPath, true);
                LayoutStockImage stockImage = new LayoutStockImage(new ZlpFileInfo(importTargetPath));
                ImageUrl = stockImage.RelativeFilePath;
            }
        }

        #endregion

        #region updatePreview()

        private void updatePreview()
        {
            updatePreview(SelectedImageFilePath);
        }

        /// <summary>
        /// Shows the file with its size label, for example "640 x 480, " followed by the formatted
        /// file size. If the file is missing, the preview is hidden and the options button
        /// disabled.
        /// </summary>
        private void updatePreview(ZlpFileInfo imageFilePath)
        {
            if (imageFilePath != null &&
                imageFilePath.Exists == true)
            {
                previewControl.ResetError();
                Size imageSize = previewControl.DisplayFile(imageFilePath);

                int fileSizeInBytes = (int)imageFilePath.Length;

                buttonPreviewOptions.Enabled = true;
                imageDimensionsLabel.Visible = true;
                imageDimensionsLabel.Text = string.Format("{0} x {1}, {2}",
                                                          imageSize.Width,
                                                          imageSize.Height,
                                                          StringHelper.FormatFileSize(fileSizeInBytes));
            }
            else
            {
                imageDimensionsLabel.Visible = false;
                buttonPreviewOptions.Enabled = false;

                previewControl.HideImage();
            }
        }

        #endregion

        #region Event Handlers

        private void ImageSelectionForm_Load(object sender, EventArgs e)
        {
            // The controls are filled before the UI update so DoUpdateUI sees the current
            // selection; the preview is drawn last.
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI(null);
            updatePreview();
        }

        private void ImageSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        private void buttonNoImage_Click(object sender, EventArgs e)
        {
            // Closes with OK and a null ImageUrl, which means no image.
            ImageUrl = null;
            DialogResult = DialogResult.OK;
        }

        private void openImageInExternalPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Host.ShellExecute(SelectedImageFilePath.FullName);
        }

        private void fileNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The preview follows SelectedImageFilePath, not the typed text, so editing the name
            // only changes what an import will be saved as.
            updatePreview();
            PerformUpdateUI(null);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                ProducerLogoEditor.InitOpenFileDialog(dlg, false);
                
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Stores only the source path; nothing is copied until OK. The chosen folder
                    // is also remembered on ProducerLogoEditor.
                    _importFilePath = dlg.FileName;
                    ProducerLogoEditor.LastImportSourceFolderPath = new ZlpFileInfo(dlg.FileName).Directory;
                    fileNameTextEdit.Text = ZlpPathHelper.GetFileNameFromFilePath(dlg.FileName);
                    PerformUpdateUI(null);
                }
            }
        }

        #endregion
    }
}
