/*
 * Shows where the owning form's file asset lives: the folder and the file name of its source path,
 * both read-only. FillItemToControls fills the two value labels and needs Initialize to have set
 * the owner first. Nothing is written back to the asset.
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
    /// The location tab of the file dialog: the file's place in the project and the name it gets in the generated website.
    /// </summary>
    public class EditFileOutputContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Captions sit at x 0 and their values at x 150 in the same row.
        /// </summary>
        private MyLabelControl folderLabel;
        private MyLabelControl folderValueLabel;
        private MyLabelControl outputNameLabel;
        private MyLabelControl outputNameValueLabel;

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // A null source path gives empty text for both labels through the null-conditional and
            // null-coalescing operators, instead of an exception. The name shown is the one from
            // the path, not the asset's Name property.
            folderValueLabel.Text = _owner.FileAsset.SourceFilePath?.Directory.FullName ?? string.Empty;
            outputNameValueLabel.Text = _owner.FileAsset.SourceFilePath?.Name ?? string.Empty;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            folderLabel = new MyLabelControl { Location = new Point(0, 0), Name = "folderLabel", Text = "Ordner:" };
            folderValueLabel = new MyLabelControl { Location = new Point(150, 0), Name = "folderValueLabel", Text = string.Empty };
            outputNameLabel = new MyLabelControl { Location = new Point(0, 25), Name = "outputNameLabel", Text = "Dateiname:" };
            outputNameValueLabel = new MyLabelControl { Location = new Point(150, 25), Name = "outputNameValueLabel", Text = string.Empty };
            Controls.Add(folderLabel);
            Controls.Add(folderValueLabel);
            Controls.Add(outputNameLabel);
            Controls.Add(outputNameValueLabel);
            finishLayout(50);
        }

        private EditFilePropertiesForm _owner;
        private IContainer components = null;

        public EditFileOutputContentControl()
        {
            InitializeComponent();
        }

        public void Initialize(EditFilePropertiesForm owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The update reaches the base only outside the designer, before the application starts
        /// exiting, and when the update controller accepts it.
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
        /// Closes the layout suspended in InitializeComponent; the height 50 fits two rows at 0 and
        /// 25.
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
            Name = "EditFileOutputContentControl";
            Size = new Size(400, height);
            ResumeLayout(false);
        }
    }
}
