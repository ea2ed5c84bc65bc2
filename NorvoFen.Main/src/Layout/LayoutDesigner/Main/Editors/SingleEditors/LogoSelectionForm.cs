/*
 * A crop dialog loads a chosen image onto a canvas sized to the logo width and height stored in
 * layout items. On OK it saves the cropped result into the variant's assets folder and exposes
 * that file's relative path through ImageUrl. Callers must call Initialize before showing the
 * form, because both size lookups depend on the layout, variant and item IDs that Initialize
 * stores. The No-image button closes with OK and a null ImageUrl. Cancel leaves ImageUrl as the
 * source path. DoCopyImage copies a file into the same folder unchanged, without the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.WinForms;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar;
using NorvoFen.ImageEditing.UI.Special.ZoomPanControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Logging;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public class LogoSelectionForm : DevExpressXtraFormBase
    {
        #region Private Fields

        /// <summary>
        /// The caption is captured after InitializeComponent so that Initialize can append the size
        /// to the designer caption rather than to a caption it already extended.
        /// </summary>
        private readonly string _initialCaption;
        private string _heightUniqueID;
        private ZlpFileInfo _imageFilePath;
        private NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout _layout;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNoImage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ImageEditing.UIFull.Forms.ImageCropControlNew imageCropControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar.MyZoomTrackBarControl zoomTrackBar;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private LayoutVariant _variant;
        private string _widthUniqueID;
        private IContainer components;

        #endregion Private Fields


        #region Public Constructors

        public LogoSelectionForm()
        {
            components = null;

            InitializeComponent();

            _initialCaption = Text;
        }

        #endregion Public Constructors


        #region Public Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string ImageUrl { get; private set; }

        #endregion Public Properties


        #region Private Properties

        /// <summary>
        /// Each access builds a new helper and reads the width item again. It is only meaningful
        /// once Initialize has set _layout, _variant and _widthUniqueID.
        /// </summary>
        private int logoWidth =>
            ConvertHelper.ToInt32(new LayoutItemReadWriterHelperController(_layout, _variant,
                                      LogFileManager.ProfilerInfos)
                                  .GetItemFromLayout(_widthUniqueID));

        private int logoHeight =>
            ConvertHelper.ToInt32(new LayoutItemReadWriterHelperController(_layout, _variant,
                                      LogFileManager.ProfilerInfos)
                                  .GetItemFromLayout(_heightUniqueID));

        #endregion Private Properties


        #region Public Methods

        /// <summary>
        /// Returns true when the loaded image already has the target size, or when no positive
        /// target size exists. In that second case nothing is loaded, the caption is left unchanged
        /// and the No-image button keeps its designer visibility.
        /// </summary>
        public bool Initialize(NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, LayoutVariant variant,
            string sourceFilePathToImportFrom, string widthUniqueID, string heightUniqueID, bool allowNoImage)
        {
            _layout = layout;
            _variant = variant;
            // Starts as the source path, so a caller that reads ImageUrl after Cancel gets the
            // original path back.
            ImageUrl = sourceFilePathToImportFrom;
            _imageFilePath = new ZlpFileInfo(sourceFilePathToImportFrom);
            _widthUniqueID = widthUniqueID;
            _heightUniqueID = heightUniqueID;

            int widthPacket = logoWidth;
            int heightPacket = logoHeight;

            // A zero or negative width or height, from either layout item, skips loading the
            // canvas entirely.
            if (widthPacket > 0 && heightPacket > 0)
            {
                // The canvas receives the target size and the zoom slider and reports the image
                // size it ended up with.
                Size sizePacket =
                    imageCropControl1.Canvas.ComfortableLoadInMemoryContentImage(
                        _imageFilePath.FullName, widthPacket, heightPacket,
                        zoomTrackBar,
                        null,
                        null);

                // For example, a 200×100 result turns the caption "Zuschneiden" into "Zuschneiden
                // — 200×100".
                Text = string.Format("{0} — {1}×{2}", _initialCaption, sizePacket.Width, sizePacket.Height);

                buttonNoImage.Visible = allowNoImage;

                // With a 200×100 target, a reported 180×100 returns false and a reported 200×100
                // returns true.
                return sizePacket.Width == widthPacket && sizePacket.Height == heightPacket;
            }

            return true;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Base UI updating runs only when UuiController accepts this update request.
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        #endregion Public Methods


        #region Private Methods

        private void LogoSelectionForm_Load(object sender, EventArgs e)
        {
            // The fill and update steps run only at runtime, so the designer does not touch data
            // that Initialize has not set.
            if (!DesignModeHelper.IsDesignMode)
            {
                CenterToParent();

                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// buttonOK carries DialogResult.OK from the designer, so the form closes after this
        /// handler has stored the new path.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(WaitCursorOption.OnlyThis))
            {
                // The assets folder is created if it is missing. The saved file name is sanitized
                // with '-' also allowed, and the project's color-profile image setting is passed
                // to the save.
                _imageFilePath =
                    new ZlpFileInfo(imageCropControl1.Canvas.SaveCroppedImage(
                        _variant.AssetsFolderPath.CheckCreate().FullName,
                        name => name.MakeValidFileName(new ValidFileOrFolderNameParameters
                        {
                            AdditionalValidChars = new[]
                            {
                                '-'
                            }
                        }),
                        MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile));

                var layoutStockImage = new LayoutStockImage(_imageFilePath);

                // ImageUrl switches from the absolute source path to the saved file's path
                // relative to the layout.
                ImageUrl = layoutStockImage.RelativeFilePath;
            }
        }

        /// <summary>
        /// The file is copied without cropping into the variant's assets folder under the source's
        /// sanitized file name, and its relative path is returned.
        /// </summary>
        public static string DoCopyImage(NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, LayoutVariant variant, string sourceFilePathToImportFrom)
        {
            string destinationFileName = variant.AssetsFolderPath.CheckCreate().FullName;
            // This holds the source file's name only, which becomes the target name after
            // sanitizing.
            string destinationFileNameWithoutFileName = ZlpPathHelper.GetFileNameFromFilePath(sourceFilePathToImportFrom);

            string destinationFilePath =
                ZlpPathHelper.Combine(destinationFileName, destinationFileNameWithoutFileName.MakeValidFileName(
                    new ValidFileOrFolderNameParameters
                    {
                        AdditionalValidChars = new[]
                        {
                            '-'
                        }
                    }));

            // The true flag is passed through to SafeCopyFile for the case where the target
            // already exists.
            ZlpSafeFileOperations.SafeCopyFile(sourceFilePathToImportFrom, destinationFilePath, true);

            var layoutStockImage = new LayoutStockImage(new ZlpFileInfo(destinationFilePath));

            return layoutStockImage.RelativeFilePath;
        }

        /// <summary>
        /// This button has no designer DialogResult, so closing with OK is set here. A null
        /// ImageUrl tells the caller that no image was chosen.
        /// </summary>
        private void buttonNoImage_Click(object sender, EventArgs e)
        {
            ImageUrl = null;
            DialogResult = DialogResult.OK;
        }

        #endregion Private Methods


        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The bottom panel holds No image, OK (AcceptButton) and Cancel (CancelButton). The zoom
        /// slider runs from 1 to 10000 and is handed to the crop canvas in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonNoImage = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            zoomTrackBar = new NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar.MyZoomTrackBarControl();
            imageCropControl1 = new NorvoFen.ImageEditing.UIFull.Forms.ImageCropControlNew();
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((ISupportInitialize) panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize) zoomTrackBar).BeginInit();
            ((ISupportInitialize) zoomTrackBar.Properties).BeginInit();
            ((ISupportInitialize) imageCropControl1).BeginInit();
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
            buttonOK.Click += buttonOK_Click;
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
            buttonNoImage.Click += buttonNoImage_Click;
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
            zoomTrackBar.Anchor = AnchorStyles.Bottom;
            zoomTrackBar.EditValue = 1;
            zoomTrackBar.Location = new Point(213, 480);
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
            // LogoSelectionForm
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
            Name = "LogoSelectionForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Zuschneiden";
            Load += LogoSelectionForm_Load;
            ((ISupportInitialize) panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize) zoomTrackBar.Properties).EndInit();
            ((ISupportInitialize) zoomTrackBar).EndInit();
            ((ISupportInitialize) imageCropControl1).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #endregion Designer generated code
    }
}
