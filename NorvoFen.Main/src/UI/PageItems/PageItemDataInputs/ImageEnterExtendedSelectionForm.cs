/*
 * Modal dialog that shows an image in a crop control set to an expected width and height, and
 * hands a file path back to the caller. The caller must call Initialize before showing it; that
 * loads the file, shows its pixel size and file size, and reports whether the image already fits.
 * OK exports the crop to the system temp folder and stores that path. No image clears the path,
 * and Cancel leaves the source path in place. Callers read the result through
 * TemporaryImageFilePath. DoCopyImage is a separate static helper that copies a file into a
 * layout's stock images folder.
 */
namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.XtraBars;
    using Zeta.EnterpriseLibrary.Windows;
    using Zeta.EnterpriseLibrary.Windows.Common;
    using Zeta.EnterpriseLibrary.Data;
    using NorvoFen.Main.UI.General.DataInputs;
    using NorvoFen.MainDescribing;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
    using NorvoFen.MainControls;
    using System.Drawing;
    using Zeta.EnterpriseLibrary.Common.Threading;
    using NorvoFen.RuntimeWebCommon;
    using Zeta.EnterpriseLibrary.Tools;
    using NorvoFen.Main.MainForm;
    using NorvoFen.RuntimeGui;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.GuiBases;
    using Zeta.EnterpriseLibrary.Common;
    using Zeta.EnterpriseLibrary.Forms;
    using SolsaRel.General.Base;
    using SolsaRel.General.StartupConfiguring;
    using SolsaRel.General.UIUpdating;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Sys;
    using ZetaLongPaths;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
    using Zeta.EnterpriseLibrary.Common.IO;

    /// <summary>
    /// This dialog box lets the user crop an image to the expected dimensions.
    /// </summary>
    public class ImageEnterExtendedSelectionForm : DevExpressXtraFormBase
    {
        #region Setup and dispose. ###########################################



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent sets this button's DialogResult to OK, so the form closes with OK
        /// after buttonOK_Click has finished.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl imageDimensionsLabel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNoImage;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        /// <summary>
        /// Loads the image, lets the user choose the crop area and writes out the cropped file.
        /// </summary>
        private ZetaImageCropControlLibrary.ImageCropControl imageCropControl1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl nameLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEnterExtendedSelectionForm));
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.imageDimensionsLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonNoImage = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.nameLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.imageCropControl1 = new ZetaImageCropControlLibrary.ImageCropControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // imageDimensionsLabel
            // 
            resources.ApplyResources(this.imageDimensionsLabel, "imageDimensionsLabel");
            this.imageDimensionsLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.DisabledImage")));
            this.imageDimensionsLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageDimensionsLabel.Appearance.Font")));
            this.imageDimensionsLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("imageDimensionsLabel.Appearance.ForeColor")));
            this.imageDimensionsLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imageDimensionsLabel.Appearance.GradientMode")));
            this.imageDimensionsLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.HoverImage")));
            this.imageDimensionsLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.Image")));
            this.imageDimensionsLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("imageDimensionsLabel.Appearance.PressedImage")));
            this.imageDimensionsLabel.Name = "imageDimensionsLabel";
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
            this.buttonNoImage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNoImage.Appearance.Font")));
            this.buttonNoImage.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNoImage.Appearance.GradientMode")));
            this.buttonNoImage.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNoImage.Appearance.Image")));
            this.buttonNoImage.Appearance.Options.UseFont = true;
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.WantDrawFocusRectangle = true;
            this.buttonNoImage.Click += new System.EventHandler(this.buttonNoImage_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.nameLabel);
            this.panelControl1.Controls.Add(this.imageCropControl1);
            this.panelControl1.Name = "panelControl1";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.DisabledImage")));
            this.nameLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameLabel.Appearance.Font")));
            this.nameLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameLabel.Appearance.GradientMode")));
            this.nameLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.HoverImage")));
            this.nameLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.Image")));
            this.nameLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("nameLabel.Appearance.PressedImage")));
            this.nameLabel.Name = "nameLabel";
            // 
            // imageCropControl1
            // 
            resources.ApplyResources(this.imageCropControl1, "imageCropControl1");
            this.imageCropControl1.Name = "imageCropControl1";
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.imageDimensionsLabel);
            this.formBottomPanel1.Controls.Add(this.buttonNoImage);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // ImageEnterExtendedSelectionForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImageEnterExtendedSelectionForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ImageEnterExtendedSelectionForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ImageEnterExtendedSelectionForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageEnterExtendedSelectionForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageEnterExtended_FormClosing);
            this.Load += new System.EventHandler(this.ImageEnterExtended_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);

	} 



        /// <summary>
        /// Constructor. 
        /// </summary>
        public ImageEnterExtendedSelectionForm()
        {
            InitializeComponent();
        }
        #endregion






        #region Public functionality. ########################################



        /// <summary>
        /// Holds the result path: the source path at first, the exported crop after OK, or null
        /// after No image.
        /// </summary>
        private string _temporaryImageFilePath;
        private string _imageFilePath;
        /// <summary>
        /// The expected logo dimensions passed to Initialize.
        /// </summary>
        private int _logoWidth;
        private int _logoHeight;

        /// <summary>
        /// Loads the image to crop and returns whether it already has the expected dimensions.
        /// </summary>
        /// <param name="sourceFilePathToImportFrom">The path of the image file.</param>
        /// <param name="logoWidth">The expected width.</param>
        /// <param name="logoHeight">The expected height.</param>
        public bool Initialize(string sourceFilePathToImportFrom, int logoWidth, int logoHeight)
        {
            // The result starts as the source path, so closing with Cancel hands back the original
            // file unchanged.
            this._temporaryImageFilePath = sourceFilePathToImportFrom;

            this._imageFilePath = sourceFilePathToImportFrom;
            _logoWidth = logoWidth;
            _logoHeight = logoHeight;

            // The same expected values are passed to the crop control and used in the exact-match
            // test below.
            var EXPECTED_WIDTH = logoWidth;
            var EXPECTED_HEIGHT = logoHeight;

            // The crop control is given the target size and the skin's background colours; the
            // size it returns is shown in the label and compared at the end.
            var size = imageCropControl1.Initialize(this._imageFilePath, EXPECTED_WIDTH, EXPECTED_HEIGHT, new ZetaImageCropControlLibrary.ImageCropControl.Colors()
            {
                NormalBackground = SolsaRel.Skinning.SkinHelper.DialogBackgroundColor,
                DarkBackground = SolsaRel.Skinning.SkinHelper.HeaderAreaBackgroundColor,
            });

            // Reads the file size from the source file on disk, not from any cropped output.
            var fileSize = new ZlpFileInfo(_imageFilePath).Length;
            // Gives label text such as "640 x 480, " followed by the formatted file size.
            this.imageDimensionsLabel.Text = string.Format(
                "{0} x {1}, {2}",
                size.Width.ToString(), size.Height.ToString(),
                Zeta.EnterpriseLibrary.Tools.StringHelper.FormatFileSize(fileSize));

            // Both sides must match exactly. With an expected size of 200 x 100, a 200 x 100 image
            // returns true, while a 201 x 100 image returns false.
            return size.Width == EXPECTED_WIDTH && size.Height == EXPECTED_HEIGHT;
        }


        /// <summary>
        /// Updates the UI state.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Only forwards to the base update when the controller accepts this request.
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }


        public ZlpFileInfo TemporaryImageFilePath
        {
            get
            {
                // Builds a new ZlpFileInfo on each read, so it reflects whatever path the last
                // button click left.
                return new ZlpFileInfo(this._temporaryImageFilePath);
            }
        }



#endregion











        #region Events. ######################################################



        private void ImageEnterExtended_Load(object sender, System.EventArgs e)
        {
            // Skipped in the designer so that centering and list filling run only at runtime.
            if (this.DesignMode == false)
            {
                this.CenterToParent();

                this.InitiallyFillLists();
                this.FillItemToControls();

                this.PerformUpdateUI(null);
            }
        }




        private void ImageEnterExtended_FormClosing(object sender, FormClosingEventArgs e)
        {
        }



        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Shows a wait cursor while the export runs and restores it when the block ends.
            using (new WaitCursor(WaitCursorOption.FromCode))
            {
                var destinationRoot = System.IO.Path.GetTempPath();
                // Exports the crop into the temp folder, and each proposed file name is passed
                // through MakeValidFileName first.
                var info = imageCropControl1.ExportImage(destinationRoot, name => { return NorvoFen.RuntimeBase.Sys.ProducerStringHelper.MakeValidFileName(name, new[] { '-' }, true); });
                // Replaces the result with the exported file, which the caller then reads through
                // TemporaryImageFilePath.
                this._temporaryImageFilePath = info.FullName;
            }
        }




        public static string DoCopyImage(Layout layout, string sourceFilePathToImportFrom)
        {
            // The destination is the layout's stock images folder joined with the sanitized file
            // name of the source.
            var destinationFilePath = ZlpPathHelper.Combine(layout.StockImagesFolderPath.FullName,
                NorvoFen.RuntimeBase.Sys.ProducerStringHelper.MakeValidFileName(ZlpPathHelper.GetFileNameFromFilePath(sourceFilePathToImportFrom), new[] { '-' }, true));
            SafeFileOperations.SafeCopyFile(sourceFilePathToImportFrom, destinationFilePath, true);

            var stockImage = new LayoutStockImage(new ZlpFileInfo(destinationFilePath));

            // Returns the path that LayoutStockImage computes as relative, not the absolute
            // destination.
            return stockImage.RelativeFilePath;
        }


        private void buttonNoImage_Click(object sender, System.EventArgs e)
        {
            // A null result marks that the user chose no image.
            this._temporaryImageFilePath = null;
            // Closing with OK rather than Cancel lets the caller tell "no image" apart from an
            // aborted dialog.
            this.DialogResult = DialogResult.OK;
        }


        #endregion




    }
}
