/*
 * Loads a source picture into a crop canvas at a requested size, lets the user zoom and crop it,
 * and on OK writes the cropped result to the temp folder. The caller then reads the resulting file
 * path and transformation XML. Initialize must run before the form is shown, because it loads the
 * canvas and sets the title. Until OK saves a crop, the temporary path stays equal to the source
 * path. The no-picture button clears that path instead.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ImageEditing.UIFull.Forms;
using NorvoFen.RuntimeBase.Sys;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomForm;

namespace NorvoFen.Main.Articles.ArticleDataInputs.ImageSelect {
    public class ImageEnterZoomCropSelectionForm : DevExpressXtraFormBase {
        private readonly string _initialCaption;
        private string _sourceImageFilePathToImportFrom;
        private string _temporaryImageFilePath;
        private string _transformationXml;

        private System.ComponentModel.IContainer components;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonNoImage;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ImageCropControlNew imageCropControl1;
        private FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomTrackBar.MyZoomTrackBarControl zoomTrackBar;

        public ImageEnterZoomCropSelectionForm() {
            InitializeComponent();

            // Captured right after the designer sets the title, so Initialize always appends the
            // size to the plain title and repeated calls do not stack sizes.
            _initialCaption = Text;
        }

        public ZlpFileInfo SourceImageFilePathToImportFrom {
            get { return new ZlpFileInfo(_sourceImageFilePathToImportFrom); }
        }

        public ZlpFileInfo TemporaryImageFilePath {
            get { return new ZlpFileInfo(_temporaryImageFilePath); }
        }

        public string TransformationXml {
            get { return _transformationXml; }
        }

        public bool Initialize(string sourceFilePathToImportFrom, int logoWidth, int logoHeight, bool allowNoImage) {
            // Seeding the temporary path with the source means a dialog closed without a saved
            // crop still reports the original file.
            _temporaryImageFilePath = sourceFilePathToImportFrom;
            _sourceImageFilePathToImportFrom = sourceFilePathToImportFrom;

            int desiredWidth = logoWidth;
            int desiredHeight = logoHeight;

            Size contentSize = imageCropControl1.Canvas.ComfortableLoadInMemoryContentImage(
                _sourceImageFilePathToImportFrom, desiredWidth, desiredHeight, zoomTrackBar);

            // The title shows the size the canvas actually produced, not the one requested.
            Text = string.Format("{0} - {1}x{2}", _initialCaption, contentSize.Width, contentSize.Height);
            buttonNoImage.Visible = (allowNoImage);

            // True only on an exact match: requesting 200x100 and getting 180x100 returns false.
            return (contentSize.Width == desiredWidth && contentSize.Height == desiredHeight);
        }

        public override void DoUpdateUI(UpdateUIInformation information) {
            // Updates reach the base form only when the controller accepts this request.
            if (UuiController.ShouldProcess(information))
                base.DoUpdateUI(information);
        }

        private void ImageEnterExtended_Load(object sender, EventArgs e) {
            if (DesignMode == false) {
                this.CenterToParent();
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.PerformUpdateUI(null);
            }
        }

        private void ImageEnterExtended_FormClosing(object sender, FormClosingEventArgs e) {
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            using (new WaitCursor(WaitCursorOption.Always)) {
                // The OK button carries DialogResult.OK, so the form closes after this handler;
                // the new file path replaces the source path and the XML is filled through the ref
                // argument.
                _temporaryImageFilePath = imageCropControl1.Canvas.SaveCroppedImage(
                    System.IO.Path.GetTempPath(), name => {
                        ValidFileOrFolderNameParameters p = new ValidFileOrFolderNameParameters();
                        // Hyphens are kept in the generated file name in addition to the helper's
                        // default valid characters.
                        p.AdditionalValidChars = new[] {'-'};
                        return ProducerStringHelper.MakeValidFileName(name, p);
                    },
                    ref _transformationXml);
            }
        }

        private void buttonNoImage_Click(object sender, EventArgs e) {
            // The caller sees OK with no temporary path, which marks the no-picture choice.
            _temporaryImageFilePath = null;
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The zoom track bar set up here is the one Initialize hands to the canvas.
        /// </summary>
        private void InitializeComponent() {
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            this.buttonNoImage = new MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.imageCropControl1 = new ImageCropControlNew();
            this.zoomTrackBar = new SolsaRel.Skinning.CustomTrackBar.MyZoomTrackBarControl();
            this.formBottomPanel1 = new FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCropControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(489, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(587, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonNoImage
            // 
            this.buttonNoImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNoImage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonNoImage.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonNoImage.Appearance.Options.UseFont = true;
            this.buttonNoImage.InternalCaptionOffset = new Point(0, 0);
            this.buttonNoImage.InternalImageOffset = new Point(0, 0);
            this.buttonNoImage.Location = new Point(391, 8);
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.Size = new Size(93, 28);
            this.buttonNoImage.TabIndex = 3;
            this.buttonNoImage.Text = "&Kein Bild";
            this.buttonNoImage.WantDrawFocusRectangle = true;
            this.buttonNoImage.Click += new EventHandler(this.buttonNoImage_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.zoomTrackBar);
            this.panelControl1.Controls.Add(this.imageCropControl1);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(16);
            this.panelControl1.Size = new Size(694, 528);
            this.panelControl1.TabIndex = 0;
            // 
            // imageCropControl1
            // 
            this.imageCropControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.imageCropControl1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.imageCropControl1.Location = new Point(16, 16);
            this.imageCropControl1.Name = "imageCropControl1";
            this.imageCropControl1.Padding = new Padding(1);
            this.imageCropControl1.Size = new Size(662, 454);
            this.imageCropControl1.TabIndex = 0;
            // 
            // zoomTrackBar
            // 
            this.zoomTrackBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.zoomTrackBar.EditValue = 1;
            this.zoomTrackBar.Location = new Point(213, 481);
            this.zoomTrackBar.Name = "zoomTrackBar";
            this.zoomTrackBar.Properties.AllowFocused = false;
            this.zoomTrackBar.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.zoomTrackBar.Properties.Appearance.Options.UseFont = true;
            this.zoomTrackBar.Properties.AutoSize = false;
            this.zoomTrackBar.Properties.HighlightSelectedRange = false;
            this.zoomTrackBar.Properties.LargeChange = 1;
            this.zoomTrackBar.Properties.Maximum = 10000;
            this.zoomTrackBar.Properties.Middle = 5;
            this.zoomTrackBar.Properties.Minimum = 1;
            this.zoomTrackBar.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBar.Properties.SmallChange = 100;
            this.zoomTrackBar.Size = new Size(269, 28);
            this.zoomTrackBar.TabIndex = 1;
            this.zoomTrackBar.Value = 1;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonNoImage);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 528);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(694, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // ImageEnterZoomCropSelectionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(694, 572);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageEnterZoomCropSelectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Bild zuschneiden";
            this.FormClosing += new FormClosingEventHandler(this.ImageEnterExtended_FormClosing);
            this.Load += new EventHandler(this.ImageEnterExtended_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCropControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
