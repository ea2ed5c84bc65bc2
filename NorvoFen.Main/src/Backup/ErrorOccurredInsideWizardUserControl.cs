/*
 * Shows a wizard failure: SetError puts the exception's message into a label docked at the top,
 * and the exception's full ToString text, with type and stack trace, into a read-only memo that
 * fills the rest.
 */
using System;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Backup
{
    /// <summary>
    /// The last page of a wizard whose background work failed: shows the error's message and,
    /// below it, the full exception text.
    /// </summary>
    public class ErrorOccurredInsideWizardUserControl : DevExpressXtraUserControlBase
    {
        private IContainer components;
        private MyLabelControl messageLabel;
        private MyMemoEdit detailsMemoEdit;

        public ErrorOccurredInsideWizardUserControl()
        {
            InitializeComponent();
        }

        public void SetError(Exception error)
        {
            // A null error leaves both controls with empty text instead of throwing.
            messageLabel.Text = error?.Message ?? string.Empty;
            detailsMemoEdit.Text = error?.ToString() ?? string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageLabel = new MyLabelControl();
            this.detailsMemoEdit = new MyMemoEdit();
            ((ISupportInitialize)(this.detailsMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.messageLabel.Location = new System.Drawing.Point(0, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(400, 40);
            this.messageLabel.TabIndex = 0;
            // 
            // detailsMemoEdit
            // 
            this.detailsMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsMemoEdit.Location = new System.Drawing.Point(0, 40);
            this.detailsMemoEdit.Name = "detailsMemoEdit";
            this.detailsMemoEdit.Properties.ReadOnly = true;
            this.detailsMemoEdit.Size = new System.Drawing.Size(400, 260);
            this.detailsMemoEdit.TabIndex = 1;
            // 
            // ErrorOccurredInsideWizardUserControl
            // 
            this.Controls.Add(this.detailsMemoEdit);
            this.Controls.Add(this.messageLabel);
            this.Name = "ErrorOccurredInsideWizardUserControl";
            this.Size = new System.Drawing.Size(400, 300);
            ((ISupportInitialize)(this.detailsMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
