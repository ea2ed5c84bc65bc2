/*
 * Edits the name and description of the owning form's file asset in two text boxes.
 * FillItemToControls copies both values in and FillControlsToItem copies them back, so Initialize
 * must have set the owner before either runs. NotifyShown puts the cursor into the name box.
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
    /// The name tab of the file dialog: the file's name and description.
    /// </summary>
    public class EditFileNameContentControl : DevExpressXtraUserControlBase
    {
        private MyLabelControl nameLabel;
        private MyTextEdit nameTextBox;
        private MyLabelControl descriptionLabel;
        private MyTextEdit descriptionTextBox;

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            nameTextBox.Text = _owner.FileAsset.Name;
            descriptionTextBox.Text = _owner.FileAsset.Description;
        }

        /// <summary>
        /// Both values are trimmed before being stored, so "  Report.pdf " becomes "Report.pdf" and
        /// a box holding only spaces stores an empty string.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _owner.FileAsset.Name = nameTextBox.Text.Trim();
            _owner.FileAsset.Description = descriptionTextBox.Text.Trim();
        }

        public void NotifyShown()
        {
            // Selecting the whole name lets the first keystroke replace it instead of appending to
            // it.
            nameTextBox.Focus();
            nameTextBox.SelectAll();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            nameLabel = new MyLabelControl { Location = new Point(0, 3), Name = "nameLabel", Text = "&Name:" };
            nameTextBox = new MyTextEdit { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(110, 0), Name = "nameTextBox", Size = new Size(290, 26), TabIndex = 1 };
            descriptionLabel = new MyLabelControl { Location = new Point(0, 38), Name = "descriptionLabel", Text = "&Beschreibung:" };
            descriptionTextBox = new MyTextEdit { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(110, 35), Name = "descriptionTextBox", Size = new Size(290, 26), TabIndex = 3 };
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(descriptionLabel);
            Controls.Add(descriptionTextBox);
            finishLayout(70);
        }

        private EditFilePropertiesForm _owner;
        private IContainer components = null;

        public EditFileNameContentControl()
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
        /// Ends the layout suspended at the start of InitializeComponent; the height 70 covers the
        /// second row, whose 26-pixel box starts at 35 and ends at 61.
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
            Name = "EditFileNameContentControl";
            Size = new Size(400, height);
            ResumeLayout(false);
        }
    }
}
