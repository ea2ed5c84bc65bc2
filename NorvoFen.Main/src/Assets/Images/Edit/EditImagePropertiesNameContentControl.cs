/*
 * Edits an image asset's name and description on one tab of its owning properties form. Initialize
 * must hand over the owner first, because FillItemToControls copies the owner's ImageAsset into
 * the two text boxes. FillControlsToItem writes the trimmed texts back and records in
 * DidChangeSomething whether either one differs. Typing in the name box asks for a UI update so
 * the owner can react.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Assets.Images.Edit
{
    /// <summary>
    /// The name tab of the image dialog: the image's name (which its output file is named after)
    /// and its description.
    /// </summary>
    public class EditImagePropertiesNameContentControl : DevExpressXtraUserControlBase
    {
        private EditImagePropertiesForm _owner;

        private MyLabelControl nameLabel;
        private MyTextEdit nameTextBox;
        private MyLabelControl descriptionLabel;
        private MyTextEdit descriptionTextBox;
        private IContainer components = null;

        public EditImagePropertiesNameContentControl()
        {
            InitializeComponent();
        }

        /// <summary>Whether the last FillControlsToItem changed the name or the description.</summary>
        public bool DidChangeSomething { get; private set; }

        public void Initialize(EditImagePropertiesForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips updating in the designer, while the application shuts down, and for requests
            // that the UI update controller filters out.
            if (DesignModeHelper.IsDesignMode)
                return;
            if (MainHost.Instance.IsExiting)
                return;
            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            nameTextBox.Text = _owner.ImageAsset.Name;
            descriptionTextBox.Text = _owner.ImageAsset.Description;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var name = nameTextBox.Text.Trim();
            var description = descriptionTextBox.Text.Trim();
            // A null stored value counts as empty, so a null name with a box holding only spaces
            // ("" after trimming) reports no change. The property is still set to the empty string
            // below.
            DidChangeSomething = name != (_owner.ImageAsset.Name ?? string.Empty) ||
                                 description != (_owner.ImageAsset.Description ?? string.Empty);

            _owner.ImageAsset.Name = name;
            _owner.ImageAsset.Description = description;
        }

        public void NotifyShown()
        {
            // Focuses the name and selects its whole text so that typing replaces it.
            nameTextBox.Focus();
            nameTextBox.SelectAll();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            NotifyNeedUpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            nameLabel = new MyLabelControl();
            nameTextBox = new MyTextEdit();
            descriptionLabel = new MyLabelControl();
            descriptionTextBox = new MyTextEdit();
            SuspendLayout();

            nameLabel.Location = new Point(0, 3);
            nameLabel.Name = "nameLabel";
            nameLabel.Text = "&Name:";
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.Location = new Point(110, 0);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Size = new Size(290, 26);
            nameTextBox.TabIndex = 1;
            nameTextBox.TextChanged += nameTextBox_TextChanged;

            descriptionLabel.Location = new Point(0, 38);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Text = "&Beschreibung:";
            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.Location = new Point(110, 35);
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.Size = new Size(290, 26);
            descriptionTextBox.TabIndex = 3;

            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(descriptionLabel);
            Controls.Add(descriptionTextBox);
            Name = "EditImagePropertiesNameContentControl";
            Size = new Size(400, 80);
            ResumeLayout(false);
        }
    }
}
