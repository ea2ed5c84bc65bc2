/*
 * Shows read-only facts about an image asset's original file in a dialog tab. Initialize(owner)
 * must run first, because the other calls read the image asset through the owner.
 * NotifyInitializeTabPage fills all value labels from the asset and sets the initialized flag;
 * after that, NotifyOutputFileNameChanged refreshes only the output name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Assets.Images.Edit
{
    /// <summary>
    /// The file tab of the image dialog: where the image's file lies in the project, its size and
    /// date, and the name its file gets in the generated website. Filled on the tab's first display.
    /// </summary>
    public class EditImagePropertiesFileContentControl : DevExpressXtraUserControlBase
    {
        private EditImagePropertiesForm _owner;
        /// <summary>
        /// False until the tab is first filled; output name changes reported before that are
        /// ignored, and the first fill shows the name anyway.
        /// </summary>
        private bool _initialized;

        private MyLabelControl filePathLabel;
        private MyLabelControl filePathValueLabel;
        private MyLabelControl fileSizeLabel;
        private MyLabelControl fileSizeValueLabel;
        private MyLabelControl fileDateLabel;
        private MyLabelControl fileDateValueLabel;
        private MyLabelControl outputFileNameLabel;
        private MyLabelControl outputFileNameValueLabel;
        private IContainer components = null;

        public EditImagePropertiesFileContentControl()
        {
            InitializeComponent();
        }

        public void Initialize(EditImagePropertiesForm owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Skips updates in design mode, while the host is exiting, or when the controller skips
        /// this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            if (MainHost.Instance.IsExiting)
                return;
            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
        }

        /// <summary>
        /// The path is shown even if the file is missing, as empty text when it is null. Size and
        /// date appear only when the file exists, with the date in the current culture's general
        /// short format.
        /// </summary>
        public void NotifyInitializeTabPage()
        {
            _initialized = true;

            var asset = _owner.ImageAsset;
            var exists = asset.DoesFileExist(ImageFileVersion.Original);
            filePathValueLabel.Text = asset.GetFilePath(ImageFileVersion.Original) ?? string.Empty;
            fileSizeValueLabel.Text = exists ? asset.GetFileSize(ImageFileVersion.Original).FormatFileSize() : string.Empty;
            fileDateValueLabel.Text = exists ? asset.GetFileChangeDate(ImageFileVersion.Original).ToString("g", CultureInfo.CurrentCulture) : string.Empty;
            NotifyOutputFileNameChanged();
        }

        public void NotifyOutputFileNameChanged()
        {
            if (!_initialized) return;

            outputFileNameValueLabel.Text = _owner.ImageAsset.GetVisualOutputFileName(ImageFileVersion.Original);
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
        /// Creates a label at a fixed point. InitializeComponent uses it to build two columns, at x
        /// 0 and x 150, with rows 25 pixels apart.
        /// </summary>
        private static MyLabelControl makeLabel(string name, string text, int x, int y)
        {
            return new MyLabelControl { Location = new Point(x, y), Name = name, Text = text };
        }

        private void InitializeComponent()
        {
            filePathLabel = makeLabel("filePathLabel", "Datei:", 0, 0);
            filePathValueLabel = makeLabel("filePathValueLabel", string.Empty, 150, 0);
            fileSizeLabel = makeLabel("fileSizeLabel", "Größe:", 0, 25);
            fileSizeValueLabel = makeLabel("fileSizeValueLabel", string.Empty, 150, 25);
            fileDateLabel = makeLabel("fileDateLabel", "Geändert:", 0, 50);
            fileDateValueLabel = makeLabel("fileDateValueLabel", string.Empty, 150, 50);
            outputFileNameLabel = makeLabel("outputFileNameLabel", "Name in der Website:", 0, 75);
            outputFileNameValueLabel = makeLabel("outputFileNameValueLabel", string.Empty, 150, 75);
            SuspendLayout();

            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(filePathLabel);
            Controls.Add(filePathValueLabel);
            Controls.Add(fileSizeLabel);
            Controls.Add(fileSizeValueLabel);
            Controls.Add(fileDateLabel);
            Controls.Add(fileDateValueLabel);
            Controls.Add(outputFileNameLabel);
            Controls.Add(outputFileNameValueLabel);
            Name = "EditImagePropertiesFileContentControl";
            Size = new Size(400, 100);
            ResumeLayout(false);
        }
    }
}
