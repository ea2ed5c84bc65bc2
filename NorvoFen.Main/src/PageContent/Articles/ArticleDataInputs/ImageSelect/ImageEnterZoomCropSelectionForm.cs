/*
 * Lets the user zoom and crop a picture to a required pixel size. Initialize must run before the
 * form is shown: it copies the source into a new temporary folder, scaled to the project's maximum
 * original width, and loads that copy into the crop canvas together with the zoom track bar. OK
 * saves the crop into a second new temporary folder and records the transformation XML, while "no
 * image" clears the result path. Afterwards the caller reads the properties and then calls
 * CheckDeleteTemporaryFiles.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar;
using NorvoFen.ImageEditing.UI.Special.ZoomPanControl;
using NorvoFen.ImageEditing.UIFull.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect
{
    public class ImageEnterZoomCropSelectionForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Read after InitializeComponent, so it holds the designer caption, which Initialize
        /// extends with the image size.
        /// </summary>
        readonly string _initialCaption;
        /// <summary>
        /// After Initialize this is the scaled temporary copy, not the caller's original file.
        /// </summary>
        string _sourceImageFilePathToImportFrom;
        /// <summary>
        /// Starts as the same copy, is replaced by the saved crop on OK, and is set to null by "no
        /// image".
        /// </summary>
        string _temporaryImageFilePath;
        /// <summary>
        /// Filled through the ref argument of SaveCroppedImage, so it stays null unless OK was
        /// pressed.
        /// </summary>
        string _transformationXml;

        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonNoImage;
        private MyPanelControl panelControl1;
        private ImageCropControlNew imageCropControl1;
        private FormBottomPanel formBottomPanel1;
        private MyZoomTrackBarControl zoomTrackBar;
        private FormTopHorizontalLine formTopHorizontalLine;

        private System.ComponentModel.IContainer components;

        public ZlpFileInfo SourceImageFilePathToImportFrom => new ZlpFileInfo(_sourceImageFilePathToImportFrom);

        public ZlpFileInfo TemporaryImageFilePath => _temporaryImageFilePath == null ? null : new ZlpFileInfo(_temporaryImageFilePath);

        public string TransformationXml => _transformationXml;

        public ImageEnterZoomCropSelectionForm()
        {
            components = null;

            InitializeComponent();

            _initialCaption = Text;
        }

        public bool Initialize(string sourceFilePathToImportFrom, int logoWidth, int logoHeight, bool allowNoImage)
        {
            // The "N" GUID format gives 32 hex digits without hyphens, so each call gets its own
            // folder and keeps the original file name without collisions.
            var temporaryImageFilePathToImportFrom = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), Path.GetFileName(sourceFilePathToImportFrom));
            var temporaryImageFilePathToImportFromDir = Path.GetDirectoryName(temporaryImageFilePathToImportFrom);

            Directory.CreateDirectory(temporaryImageFilePathToImportFromDir);

            WebImageAssetFileHelper.CopyAndScaleImage(
                new ZlpFileInfo(sourceFilePathToImportFrom),
                new ZlpFileInfo(temporaryImageFilePathToImportFrom),
                MainHost.Instance.Project.SettingsImages.MaxOriginalImageWidth,
                MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile);

            _temporaryImageFilePath = temporaryImageFilePathToImportFrom;
            // Both fields point at the copy, so cleanup can still find it after OK overwrites
            // _temporaryImageFilePath.
            _sourceImageFilePathToImportFrom = temporaryImageFilePathToImportFrom;

            var requiredWidth = logoWidth;
            var requiredHeight = logoHeight;

            var imageSize = imageCropControl1.Canvas.ComfortableLoadInMemoryContentImage(_sourceImageFilePathToImportFrom, requiredWidth, requiredHeight, zoomTrackBar);

            // With a returned size of 800 by 600 the title becomes "Bild zuschneiden - 800×600".
            Text = string.Format("{0} - {1}×{2}", _initialCaption, imageSize.Width, imageSize.Height);

            buttonNoImage.Visible = allowNoImage;

            // True only on an exact match: for a required 400×300, a loaded 400×300 gives true and
            // 401×300 gives false.
            return imageSize.Width == requiredWidth && imageSize.Height == requiredHeight;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        private void ImageEnterExtended_Load(object sender, EventArgs e)
        {
            // Skips centering and data loading when the form is opened in the designer.
            if (!DesignModeHelper.IsDesignMode)
            {
                CenterToParent();

                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI(null);
            }
        }

        private void ImageEnterExtended_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(WaitCursorOption.On))
            {
                // Creates only a folder. SaveCroppedImage builds the file name through the
                // delegate, which also allows '-'.
                var temporaryImageFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

                Directory.CreateDirectory(temporaryImageFilePath);

                // The button's DialogResult is OK, so the dialog closes after this handler
                // returns.
                _temporaryImageFilePath = imageCropControl1.Canvas.SaveCroppedImage(
                    temporaryImageFilePath,
                    name => ProducerStringHelper.MakeValidFileName(name, new ValidFileOrFolderNameParameters
                    {
                        AdditionalValidChars = new[] { '-' }
                    }),
                    out _transformationXml,
                    MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile);
            }
        }

        private void buttonNoImage_Click(object sender, EventArgs e)
        {
            _temporaryImageFilePath = null;

            // This also returns OK, so callers can only detect "no image" by the null result path.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Deletes the result file, then its folder if empty, then the scaled copy and its folder.
        /// After OK this removes the cropped file too, so callers must use it first. Without a
        /// saved crop, both steps target the same file.
        /// </summary>
        public void CheckDeleteTemporaryFiles()
        {
            ZlpSafeFileOperations.SafeDeleteFile(TemporaryImageFilePath?.FullName);
            ZlpDirectoryInfo dir = TemporaryImageFilePath?.Directory;

            if (dir?.Exists == true)
            {
                if (dir.IsEmpty)
                {
                    dir.Delete();
                }
            }

            ZlpSafeFileOperations.SafeDeleteFile(this._sourceImageFilePathToImportFrom);
            dir = new ZlpDirectoryInfo(Path.GetDirectoryName(this._sourceImageFilePathToImportFrom));

            if (dir?.Exists == true)
            {
                if (dir.IsEmpty)
                {
                    dir.Delete();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// OK and Cancel carry their own DialogResult and are bound to Enter and Escape through
        /// AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            buttonNoImage = new MySimpleButton();
            panelControl1 = new MyPanelControl();
            zoomTrackBar = new MyZoomTrackBarControl();
            imageCropControl1 = new ImageCropControlNew();
            formBottomPanel1 = new FormBottomPanel();
            formTopHorizontalLine = new FormTopHorizontalLine();

            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            zoomTrackBar.BeginInit();
            zoomTrackBar.Properties.BeginInit();
            imageCropControl1.BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();

            //
            // buttonOK
            //

            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;

            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;

            buttonOK.DialogResult = DialogResult.OK;

            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;

            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);

            buttonOK.Location = new Point(481, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);

            //
            // buttonCancel
            //

            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;

            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;

            buttonCancel.DialogResult = DialogResult.Cancel;

            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;

            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);

            buttonCancel.Location = new Point(580, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;

            //
            // buttonNoImage
            //

            buttonNoImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonNoImage.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonNoImage.Appearance.Options.UseFont = true;

            buttonNoImage.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonNoImage.AppearanceDisabled.Options.UseForeColor = true;

            buttonNoImage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;

            buttonNoImage.InternalCaptionOffset = new Point(0, 0);
            buttonNoImage.InternalImageOffset = new Point(0, 0);

            buttonNoImage.Location = new Point(382, 9);
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.Size = new Size(93, 26);
            buttonNoImage.TabIndex = 3;
            buttonNoImage.Text = "&KEIN BILD";
            buttonNoImage.WantDrawFocusRectangle = true;
            buttonNoImage.Click += new EventHandler(buttonNoImage_Click);

            //
            // panelControl1
            //

            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(zoomTrackBar);
            panelControl1.Controls.Add(imageCropControl1);

            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 1);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(16);
            panelControl1.Size = new Size(694, 527);
            panelControl1.TabIndex = 0;

            //
            // zoomTrackBar
            //

            zoomTrackBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            zoomTrackBar.EditValue = 1;
            zoomTrackBar.Location = new Point(213, 481);
            zoomTrackBar.Name = "zoomTrackBar";

            zoomTrackBar.Properties.AllowFocused = false;
            zoomTrackBar.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            zoomTrackBar.Properties.Appearance.Options.UseFont = true;
            zoomTrackBar.Properties.AutoSize = false;
            zoomTrackBar.Properties.HighlightSelectedRange = false;
            zoomTrackBar.Properties.LargeChange = 1;
            zoomTrackBar.Properties.Maximum = 10000;
            zoomTrackBar.Properties.Middle = 5000;
            zoomTrackBar.Properties.Minimum = 1;
            zoomTrackBar.Properties.SmallChange = 100;

            zoomTrackBar.Size = new Size(269, 28);
            zoomTrackBar.TabIndex = 1;
            zoomTrackBar.Value = 1;

            //
            // imageCropControl1
            //

            imageCropControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imageCropControl1.BackColor = Color.FromArgb(210, 210, 210);
            imageCropControl1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            imageCropControl1.Location = new Point(16, 16);
            imageCropControl1.Name = "imageCropControl1";
            imageCropControl1.Padding = new Padding(1);
            imageCropControl1.Size = new Size(662, 453);
            imageCropControl1.TabIndex = 0;

            //
            // formBottomPanel1
            //

            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonNoImage);
            formBottomPanel1.Controls.Add(buttonOK);

            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 528);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(694, 44);
            formBottomPanel1.TabIndex = 1;

            //
            // formTopHorizontalLine
            //

            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(694, 1);
            formTopHorizontalLine.TabIndex = 3;

            // 
            // ImageEnterZoomCropSelectionForm
            // 

            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(694, 572);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImageEnterZoomCropSelectionForm";
            Text = "Bild zuschneiden";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += new FormClosingEventHandler(ImageEnterExtended_FormClosing);
            Load += new EventHandler(ImageEnterExtended_Load);

            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            zoomTrackBar.Properties.EndInit();
            zoomTrackBar.EndInit();
            imageCropControl1.EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
