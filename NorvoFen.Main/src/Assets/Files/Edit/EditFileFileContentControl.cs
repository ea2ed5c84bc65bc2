/*
 * Shows read-only facts about the owning properties form's file asset: its full source path,
 * formatted size and change date. Initialize must run before NotifyInitializeTabPage, because that
 * method reaches the asset through the stored owner. Values are only read and never written back,
 * so nothing on this tab changes the asset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Assets.Files.Edit
{
    /// <summary>
    /// The status tab of the file dialog: whether the file exists, its size and date; filled on the tab's first display.
    /// </summary>
    public class EditFileFileContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Each caption label on the left is paired with a value label 150 pixels to the right in
        /// the same row.
        /// </summary>
        private MyLabelControl fileLabel;
        private MyLabelControl fileValueLabel;
        private MyLabelControl sizeLabel;
        private MyLabelControl sizeValueLabel;
        private MyLabelControl dateLabel;
        private MyLabelControl dateValueLabel;

        public void NotifyInitializeTabPage()
        {
            // When the file is absent, only the path label gets text, the placeholder "(fehlt)".
            // Size and date are blanked so no value from an earlier call stays. The date uses the
            // short general pattern of the current culture.
            var asset = _owner.FileAsset;
            fileValueLabel.Text = asset.FileExists ? asset.SourceFilePath.FullName : "(fehlt)";
            sizeValueLabel.Text = asset.FileExists ? asset.FileSize.FormatFileSize() : string.Empty;
            dateValueLabel.Text = asset.FileExists ? asset.FileChangeDate.ToString("g", CultureInfo.CurrentCulture) : string.Empty;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            fileLabel = new MyLabelControl { Location = new Point(0, 0), Name = "fileLabel", Text = "Datei:" };
            fileValueLabel = new MyLabelControl { Location = new Point(150, 0), Name = "fileValueLabel", Text = string.Empty };
            sizeLabel = new MyLabelControl { Location = new Point(0, 25), Name = "sizeLabel", Text = "Größe:" };
            sizeValueLabel = new MyLabelControl { Location = new Point(150, 25), Name = "sizeValueLabel", Text = string.Empty };
            dateLabel = new MyLabelControl { Location = new Point(0, 50), Name = "dateLabel", Text = "Geändert:" };
            dateValueLabel = new MyLabelControl { Location = new Point(150, 50), Name = "dateValueLabel", Text = string.Empty };
            Controls.Add(fileLabel);
            Controls.Add(fileValueLabel);
            Controls.Add(sizeLabel);
            Controls.Add(sizeValueLabel);
            Controls.Add(dateLabel);
            Controls.Add(dateValueLabel);
            finishLayout(75);
        }

        private EditFilePropertiesForm _owner;
        private IContainer components = null;

        public EditFileFileContentControl()
        {
            InitializeComponent();
        }

        public void Initialize(EditFilePropertiesForm owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Skips the base update in the designer, while the application is exiting, and when the
        /// update controller declines this request.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Completes the layout suspended at the start of InitializeComponent; the height 75 fits
        /// three rows placed 25 pixels apart at 0, 25 and 50.
        /// </summary>
        private void finishLayout(int height)
        {
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Name = "EditFileFileContentControl";
            Size = new Size(400, height);
            ResumeLayout(false);
        }
    }
}
