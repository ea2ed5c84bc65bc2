/*
 * The owning EditFilePropertiesForm passes itself in through Initialize, and both Fill methods
 * then read and write its FileAsset, so Initialize must come before either of them.
 * FillItemToControls copies the object ID and the delete-protection flag into the controls, and
 * FillControlsToItem writes them back. DoUpdateUI only applies the common guards before the base
 * update.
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
    /// The settings tab of the file dialog: the file's object ID and whether it may be deleted.
    /// </summary>
    public class EditFileAdvancedContentControl : DevExpressXtraUserControlBase
    {
        private MyLabelControl objectIDLabel;
        private MyTextEdit objectIDTextBox;
        private MyCheckEdit protectFileCheckBox;

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            objectIDTextBox.Text = _owner.FileAsset.ObjectID;
            protectFileCheckBox.Checked = _owner.FileAsset.IsNotDeletable;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var objectID = objectIDTextBox.Text.Trim();
            // The trimmed text replaces the object ID only when it is non-empty, so clearing the
            // box keeps the current ID; the protection flag is always written.
            if (objectID.Length > 0) _owner.FileAsset.ObjectID = objectID;
            _owner.FileAsset.IsNotDeletable = protectFileCheckBox.Checked;
        }

        /// <summary>
        /// Layout is suspended here and resumed at the end of finishLayout, which also sets the
        /// appearance and the control height.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            objectIDLabel = new MyLabelControl { Location = new Point(0, 3), Name = "objectIDLabel", Text = "Objekt-ID:" };
            objectIDTextBox = new MyTextEdit { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(110, 0), Name = "objectIDTextBox", Size = new Size(290, 26), TabIndex = 1 };
            protectFileCheckBox = new MyCheckEdit { Location = new Point(0, 40), Name = "protectFileCheckBox", Size = new Size(400, 24), TabIndex = 2 };
            protectFileCheckBox.Properties.Caption = "Datei vor dem Löschen schützen";
            Controls.Add(objectIDLabel);
            Controls.Add(objectIDTextBox);
            Controls.Add(protectFileCheckBox);
            finishLayout(70);
        }

        private EditFilePropertiesForm _owner;
        private IContainer components = null;

        public EditFileAdvancedContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the owning form whose FileAsset both Fill methods use.
        /// </summary>
        public void Initialize(EditFilePropertiesForm owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns early in the designer, while the host is exiting, or when the controller skips
        /// this update; this tab has no control states of its own to update.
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
        /// Applies a 14 px Segoe UI font, dark grey text and a transparent background. It then
        /// sizes the control 400 pixels wide by the given height, for example 400 by 70 from
        /// InitializeComponent, and resumes the layout suspended there.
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
            Name = "EditFileAdvancedContentControl";
            Size = new Size(400, height);
            ResumeLayout(false);
        }
    }
}
