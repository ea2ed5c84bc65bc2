/*
 * Dialog that loads a source image into a crop canvas sized to a logo slot, lets the user zoom and
 * crop it, and on OK saves the cropped result into the layout's stock images folder, exposing its
 * relative path through ImageUrl. Initialize must run before the form is shown, because it stores
 * the layout and the width and height item ids that the size properties read. The no-image button
 * clears ImageUrl and closes with OK, so a caller sees OK with a null ImageUrl for that choice.
 * DoCopyImage is a separate static route that copies a file into the stock folder without
 * cropping.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Tools;
using SolsaRel.General.UIUpdating;
using EltaTor.Common;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors
{
    public class LogoSelectionForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Designer caption kept so Initialize can append the loaded size to it.
        /// </summary>
        private readonly string _initialCaption;
        private string _heightUniqueID;
        private ZetaLongPaths.ZlpFileInfo _imageFilePath;
        private Layout _layout;
        private string _widthUniqueID;

        private IContainer components;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonNoImage;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ImageEditing.UIFull.Forms.ImageCropControlNew imageCropControl1;
        private FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomTrackBar.MyZoomTrackBarControl zoomTrackBar;

        public LogoSelectionForm()
        {
            InitializeComponent();

            _initialCaption = Text;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ImageUrl { get; private set; }

        /// <summary>
        /// Builds a fresh reader controller on every read and converts the item stored under
        /// _widthUniqueID, so each access reflects the current layout or template value.
        /// </summary>
        private int logoWidth
        {
            get
            {
                var sourcedItemWriter = new LayoutItemReadWriterHelperController(MainHost.Current, MainHost.Current.WebProject, _layout);
                return ConvertHelper.ToInt32(sourcedItemWriter.GetItemFromTemplateOrLayout(_widthUniqueID));
            }
        }

        private int logoHeight
        {
            get
            {
                var sourcedItemWriter = new LayoutItemReadWriterHelperController(MainHost.Current, MainHost.Current.WebProject, _layout);
                return ConvertHelper.ToInt32(sourcedItemWriter.GetItemFromTemplateOrLayout(_heightUniqueID));
            }
        }

        /// <summary>
        /// Returns true either when the slot has no positive width or height (nothing is loaded) or
        /// when the loaded image matches the target size exactly. The early return also leaves the
        /// caption and the no-image button as the designer set them.
        /// </summary>
        public bool Initialize(Layout layout, string sourceFilePathToImportFrom, string widthUniqueID,
            string heightUniqueID, bool allowNoImage)
        {
            _layout = layout;
            // ImageUrl starts as the source path, so a cancelled dialog still reports it.
            ImageUrl = sourceFilePathToImportFrom;
            _imageFilePath = new ZlpFileInfo(sourceFilePathToImportFrom);

            _widthUniqueID = widthUniqueID;
            _heightUniqueID = heightUniqueID;
            int finalWidth = logoWidth;
            int finalHeight = logoHeight;
            if (finalWidth <= 0 || finalHeight <= 0)
            {
                return true;
            }

            // The canvas loads the file scaled for the target size and drives the zoom bar, whose
            // range is 1 to 10000.
            var loadedImageSize = imageCropControl1.Canvas.
                ComfortableLoadInMemoryContentImage(_imageFilePath.FullName, finalWidth, finalHeight, zoomTrackBar);
            // With a 200x80 image the caption reads "Zuschneiden - 200x80".
            Text = string.Format("{0} - {1}x{2}", _initialCaption, loadedImageSize.Width, loadedImageSize.Height);

            buttonNoImage.Visible = allowNoImage;

            // Target 200x80 and loaded 180x80 gives false; the caller learns the image could not
            // fill the slot exactly.
            return loadedImageSize.Width == finalWidth && loadedImageSize.Height == finalHeight;
        }

        /// <summary>
        /// Forwards to the base update only when UuiController.ShouldProcess accepts the
        /// information object.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        #region Event handler

        private void LogoSelectionForm_Load(object sender, EventArgs e)
        {
            // The DesignMode guard keeps the centering, fill steps and UI update from running
            // while the form is hosted in a designer.
            if (!DesignMode)
            {
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// buttonOK carries DialogResult.OK, so the form closes after this handler has saved the
        /// crop and set ImageUrl.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(WaitCursorOption.ShortSleep))
            {
                _imageFilePath =
                    new ZlpFileInfo(
                        imageCropControl1.Canvas.SaveCroppedImage(_layout.StockImagesFolderPath.FullName, delegate (string name)
                    {
                        // The canvas hands the proposed file name to this delegate, which strips
                        // invalid characters but keeps '-'.
                        return
                            ProducerStringHelper.MakeValidFileName(name,
                                new ValidFileOrFolderNameParameters
                                {
                                    AdditionalValidChars = new[] { '-' }
                                });
                        }));

                var stockImage = new LayoutStockImage(_imageFilePath);

                ImageUrl = stockImage.RelativeFilePath;
            }
        }

        #endregion

        /// <summary>
        /// Copies the image in the file system to the layouts stock image folder and 
        /// returns the new image URL.
        /// </summary>
        /// <param name="layout">The layout.</param>
        /// <param name="sourceFilePathToImportFrom">The source file path to import from.</param>
        public static string DoCopyImage(Layout layout, string sourceFilePathToImportFrom)
        {
            // The target name comes only from the source file name, cleaned with '-' kept, so two
            // sources with the same name map to the same stock path.
            var newFilePath = ZlpPathHelper.Combine(layout.StockImagesFolderPath.FullName,
                                                    ProducerStringHelper.MakeValidFileName(
                                                        ZlpPathHelper.GetFileNameFromFilePath(
                                                            sourceFilePathToImportFrom),
                                                        new ValidFileOrFolderNameParameters
                                                        {
                                                            AdditionalValidChars = new[] { '-' }
                                                        }));
            ZlpSafeFileOperations.SafeCopyFile(sourceFilePathToImportFrom, newFilePath, true);

            var stockImage = new NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks.LayoutStockImage(new ZlpFileInfo(newFilePath));
            return stockImage.RelativeFilePath;
        }

        private void buttonNoImage_Click(object sender, EventArgs e)
        {
            // buttonNoImage has no DialogResult of its own, so the handler sets OK to close the
            // dialog.
            ImageUrl = null;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the zoom bar set up here is the one passed to the canvas in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            buttonNoImage = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            zoomTrackBar = new SolsaRel.Skinning.CustomTrackBar.MyZoomTrackBarControl();
            imageCropControl1 = new NorvoFen.ImageEditing.UIFull.Forms.ImageCropControlNew();
            formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)(zoomTrackBar)).BeginInit();
            ((ISupportInitialize)(zoomTrackBar.Properties)).BeginInit();
            ((ISupportInitialize)(imageCropControl1)).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOK.Location = new System.Drawing.Point(489, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(93, 28);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCancel.Location = new System.Drawing.Point(587, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(93, 28);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonNoImage
            // 
            buttonNoImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonNoImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonNoImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonNoImage.Appearance.Options.UseFont = true;
            buttonNoImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonNoImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonNoImage.Location = new System.Drawing.Point(391, 8);
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.Size = new System.Drawing.Size(93, 28);
            buttonNoImage.TabIndex = 3;
            buttonNoImage.Text = "&Kein Bild";
            buttonNoImage.WantDrawFocusRectangle = true;
            buttonNoImage.Click += buttonNoImage_Click;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(zoomTrackBar);
            panelControl1.Controls.Add(imageCropControl1);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(16);
            panelControl1.Size = new System.Drawing.Size(694, 528);
            panelControl1.TabIndex = 0;
            // 
            // zoomTrackBar
            // 
            zoomTrackBar.Anchor = AnchorStyles.Bottom;
            zoomTrackBar.EditValue = 1;
            zoomTrackBar.Location = new System.Drawing.Point(213, 481);
            zoomTrackBar.Name = "zoomTrackBar";
            zoomTrackBar.Properties.AllowFocused = false;
            zoomTrackBar.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            zoomTrackBar.Properties.Appearance.Options.UseFont = true;
            zoomTrackBar.Properties.AutoSize = false;
            zoomTrackBar.Properties.HighlightSelectedRange = false;
            zoomTrackBar.Properties.LargeChange = 1;
            zoomTrackBar.Properties.Maximum = 10000;
            zoomTrackBar.Properties.Middle = 5;
            zoomTrackBar.Properties.Minimum = 1;
            zoomTrackBar.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            zoomTrackBar.Properties.SmallChange = 100;
            zoomTrackBar.Size = new System.Drawing.Size(269, 28);
            zoomTrackBar.TabIndex = 1;
            zoomTrackBar.Value = 1;
            // 
            // imageCropControl1
            // 
            imageCropControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imageCropControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            imageCropControl1.Location = new System.Drawing.Point(16, 16);
            imageCropControl1.Name = "imageCropControl1";
            imageCropControl1.Padding = new Padding(1);
            imageCropControl1.Size = new System.Drawing.Size(662, 454);
            imageCropControl1.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonNoImage);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 528);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(694, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // LogoSelectionForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(694, 572);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LogoSelectionForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Zuschneiden";
            Load += LogoSelectionForm_Load;
            ((ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)(zoomTrackBar.Properties)).EndInit();
            ((ISupportInitialize)(zoomTrackBar)).EndInit();
            ((ISupportInitialize)(imageCropControl1)).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
