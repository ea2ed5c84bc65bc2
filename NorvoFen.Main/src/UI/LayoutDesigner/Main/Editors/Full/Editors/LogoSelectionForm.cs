/*
 * Shows a dialog that crops an image to a width and height stored in a layout's configuration, or
 * lets the user choose no image, and hands back the chosen image path through ImageUrl. The caller
 * must call Initialize before showing the form: it records the layout, the source path and the two
 * configuration IDs, reads the target size through LogoWith and LogoHeight, and sets up the crop
 * control. Pressing OK exports the cropped image into the layout's stock images folder and
 * replaces ImageUrl with that file's relative path. Pressing the no-image button clears ImageUrl
 * and closes with OK. The static DoCopyImage copies a file unchanged into the same folder and
 * needs no form instance.
 */
#pragma warning disable 1591

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zeta.EnterpriseLibrary.Common;
    using Zeta.EnterpriseLibrary.Common.IO;
    using Zeta.EnterpriseLibrary.Windows.Common;
    using ZetaImageCropControlLibrary;
    using ZetaLongPaths;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts.UserItems;
    using SolsaRel.General.Base;
    using SolsaRel.General.UIUpdating;
    using SolsaRel.Skinning.CustomForm;
    using SolsaRel.Skinning;

    /// <summary>
    /// Form for selecting a logo image, with cropping functionality.
    /// </summary>
    public class LogoSelectionForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl imageDimensionsLabel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNoImage;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ImageCropControl imageCropControl1;
        private FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl nameLabel;

        /// <summary>
        /// Holds the source path after Initialize, the relative stock-image path after OK, and null
        /// after the no-image button.
        /// </summary>
        private string _imageUrl;
        private Layout _layout;
        /// <summary>
        /// Holds the source path until OK, then the full path of the exported cropped file.
        /// </summary>
        private string _imageFilePath;
        /// <summary>
        /// The IDs are looked up in the layout configuration each time LogoWith or LogoHeight is
        /// read.
        /// </summary>
        private string _widthUniqueID;
        private string _heightUniqueID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resources; buttonOK and buttonCancel carry
        /// DialogResult values and are the accept and cancel buttons, so Enter and Esc close the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoSelectionForm));
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.imageDimensionsLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonNoImage = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.nameLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.imageCropControl1 = new ImageCropControl();
            this.formBottomPanel1 = new FormBottomPanel();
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
            // LogoSelectionForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LogoSelectionForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("LogoSelectionForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("LogoSelectionForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogoSelectionForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogoSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.LogoSelectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogoSelectionForm"/> class.
        /// </summary>
        public LogoSelectionForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes the specified layout.
        /// </summary>
        /// <param name="layout">The layout.</param>
        /// <param name="sourceFilePathToImportFrom">The source file path to import from.</param>
        /// <param name="widthUniqueID">The width unique ID.</param>
        /// <param name="heightUniqueID">The height unique ID.</param>
        /// <returns>If there was no error while importing.</returns>
        public bool Initialize(Layout layout, string sourceFilePathToImportFrom, string widthUniqueID, string heightUniqueID)
        {
            this._layout = layout;
            this._imageUrl = sourceFilePathToImportFrom;
            this._imageFilePath = sourceFilePathToImportFrom;
            this._widthUniqueID = widthUniqueID;
            this._heightUniqueID = heightUniqueID;

            // Both sizes are read before the crop control is touched. A missing configuration item
            // or a value of zero or less on either side skips cropping setup.
            int cropWidth = this.LogoWith;
            int cropHeight = this.LogoHeight;
            // For example, width 200 and height 0 returns true here without calling
            // imageCropControl1.Initialize.
            if ((cropWidth <= 0) || (cropHeight <= 0))
            {
                // No ideal sizes configured. Show default crop control, where the whole image can
                // be cropped by any size.
                return true;
            }

            // The crop control's background colours come from the current skin.
            ImageCropControl.Colors colors = new ImageCropControl.Colors();
            colors.NormalBackground = SkinHelper.DialogBackgroundColor;
            colors.DarkBackground = SkinHelper.HeaderAreaBackgroundColor;

            // The crop control reports the size it settled on for this image and the requested
            // width and height.
            var cropSize = this.imageCropControl1.Initialize(this._imageFilePath, cropWidth, cropHeight, colors);

            int fileSize = (int)new ZlpFileInfo(this._imageFilePath).Length;
            // The label shows the crop size and the size of the source file on disk.
            this.imageDimensionsLabel.Text = string.Format("{0} x {1}, {2}", cropSize.Width, cropSize.Height, Zeta.EnterpriseLibrary.Tools.StringHelper.FormatFileSize(fileSize));

            // Returns true only when the crop size matches the configured size exactly. Configured
            // 200 x 100 with a reported 200 x 100 gives true, while a reported 150 x 100 gives
            // false.
            return (cropSize.Width == cropWidth) && (cropSize.Height == cropHeight);
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        /// <param name="information">The information.</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The base update runs only when the controller accepts this information.
            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        /// <summary>
        /// Gets the image URL.
        /// </summary>
        /// <value>The image URL.</value>
        public string ImageUrl
        {
            get { return this._imageUrl; }
        }

        /// <summary>
        /// Resolves in order: no configuration item gives 0, no user item gives the item's
        /// DefaultValue, otherwise the user item's Value. Both values go through
        /// ConvertHelper.ToInt32.
        /// </summary>
        private int LogoWith
        {
            get
            {
                var widthConfigurationItem = this._layout.Configuration.GetItemByUniqueID(this._widthUniqueID);
                if (widthConfigurationItem == null)
                {
                    return 0;
                }

                var userItem = this._layout.UserItemDefinitions[widthConfigurationItem];
                if (userItem == null)
                {
                    // Looks up the same configuration item again by ID to read its default.
                    object defaultValue = this._layout.Configuration.GetItemByUniqueID(this._widthUniqueID).DefaultValue;
                    return ConvertHelper.ToInt32(defaultValue);
                }

                return ConvertHelper.ToInt32(userItem.Value);
            }
        }

        /// <summary>
        /// Same resolution as LogoWith, using the height ID.
        /// </summary>
        private int LogoHeight
        {
            get
            {
                var heightConfigurationItem = this._layout.Configuration.GetItemByUniqueID(this._heightUniqueID);
                if (heightConfigurationItem == null)
                {
                    return 0;
                }

                var userItem = this._layout.UserItemDefinitions[heightConfigurationItem];
                if (userItem == null)
                {
                    object defaultValue = this._layout.Configuration.GetItemByUniqueID(this._heightUniqueID).DefaultValue;
                    return ConvertHelper.ToInt32(defaultValue);
                }

                return ConvertHelper.ToInt32(userItem.Value);
            }
        }

        private void LogoSelectionForm_Load(object sender, EventArgs e)
        {
            // Skipped in design mode, so the designer does not run centering or data filling.
            if (!this.DesignMode)
            {
                this.CenterToParent();

                this.InitiallyFillLists();
                this.FillItemToControls();
                this.PerformUpdateUI(null);
            }
        }

        private void LogoSelectionForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// buttonOK carries DialogResult.OK, so the form closes after this handler finishes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(WaitCursorOption.Start))
            {
                // Exports the cropped image into the layout's stock images folder. Each name
                // passes through MakeValidFileName before the file is written.
                this._imageFilePath = this.imageCropControl1.ExportImage(this._layout.StockImagesFolderPath.FullName, name => ProducerStringHelper.MakeValidFileName(name, new[] { '-' }, true)).FullName;
                var item = new LayoutStockImage(new ZlpFileInfo(this._imageFilePath));
                // ImageUrl becomes the path relative to the layout, as computed by
                // LayoutStockImage.
                this._imageUrl = item.RelativeFilePath;
            }
        }

        /// <summary>
        /// Copies the source file without cropping into the stock images folder, keeping its file
        /// name after MakeValidFileName, and returns the relative path.
        /// </summary>
        public static string DoCopyImage(Layout layout, string sourceFilePathToImportFrom)
        {
            var destinationPath = ZlpPathHelper.Combine(layout.StockImagesFolderPath.FullName, ProducerStringHelper.MakeValidFileName(ZlpPathHelper.GetFileNameFromFilePath(sourceFilePathToImportFrom), new[] { '-' }, true));
            SafeFileOperations.SafeCopyFile(sourceFilePathToImportFrom, destinationPath, true);
            LayoutStockImage item = new LayoutStockImage(new ZlpFileInfo(destinationPath));
            return item.RelativeFilePath;
        }

        /// <summary>
        /// buttonNoImage has no DialogResult in the designer, so setting it here closes the form.
        /// Callers see OK with a null ImageUrl.
        /// </summary>
        private void buttonNoImage_Click(object sender, EventArgs e)
        {
            this._imageUrl = null;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
