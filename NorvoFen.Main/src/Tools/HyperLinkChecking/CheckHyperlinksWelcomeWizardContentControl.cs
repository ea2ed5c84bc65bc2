/*
 * Lets the user choose which links a scan covers. FillItemToControls restores both check boxes
 * from persisted storage, FillControlsToItem saves them back, and FillInfos copies them into the
 * scan settings. Every check-box change and the defaults button go through PerformUpdateUI.
 * DoUpdateUI then keeps the defaults button, the offline lock and the info label in step with the
 * boxes. CanNext lets the wizard go on only while at least one box is checked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;

namespace NorvoFen.Main.Tools.HyperLinkChecking
{
    /// <summary>
    /// First page of the link-check wizard: choose internal and/or external link checking; both
    /// choices persist between runs, keyed by the check boxes' Name values.
    /// </summary>
    public class CheckHyperlinksWelcomeWizardContentControl : DevExpressXtraUserControlBase
    {
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelInfo;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdDefaults;
        private MyCheckEdit internalHyperlinksCheckBox;
        private MyCheckEdit externalHyperlinksCheckBox;

        private IContainer components = null;

        public CheckHyperlinksWelcomeWizardContentControl()
        {
            InitializeComponent();
        }

        public void Init()
        {
        }

        public bool CanNext()
        {
            // Next stays blocked while neither kind of link is chosen, as there would be nothing
            // to scan.
            return internalHyperlinksCheckBox.Checked || externalHyperlinksCheckBox.Checked;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The whole pass is skipped in the designer, while the application is exiting, and
            // when UuiController filters out this update request, so no control state changes
            // then.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // The defaults button only appears while at least one box is cleared, since the
                // defaults are both checked.
                CmdDefaults.Visible = !internalHyperlinksCheckBox.Checked || !externalHyperlinksCheckBox.Checked;
                // Offline, the external check is forced off and locked, so CanNext then depends on
                // the internal box alone. Clearing the box here raises CheckedChanged, which calls
                // back into this method.
                if (!InternetConnectionChecker.IsConnectedToInternet(false))
                {
                    externalHyperlinksCheckBox.Checked = false;
                    externalHyperlinksCheckBox.Enabled = false;
                    labelInfo.Visible = true;
                }
                else
                {
                    // Reconnecting unlocks the external box but leaves it cleared. It is checked
                    // again only by the user or by CmdDefaults.
                    externalHyperlinksCheckBox.Enabled = true;
                    labelInfo.Visible = false;
                }
            }
        }

        /// <summary>
        /// Reads each box's stored value under its Name and assigns it to Checked. An assignment
        /// that changes the value raises CheckedChanged and so runs an update pass.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();
            // The current Checked value (true from the designer) is the fallback when nothing has
            // been saved yet. Renaming a check box orphans its stored value.
            internalHyperlinksCheckBox.Checked =
                ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(internalHyperlinksCheckBox.Name,
                    internalHyperlinksCheckBox.Checked));
            externalHyperlinksCheckBox.Checked =
                ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(externalHyperlinksCheckBox.Name,
                    externalHyperlinksCheckBox.Checked));
        }

        /// <summary>
        /// Saves the boxes under their Name keys, the same keys FillItemToControls reads, so what
        /// is left checked here is what the next run starts with.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            PersistanceHelper.SaveValue(internalHyperlinksCheckBox.Name, internalHyperlinksCheckBox.Checked);
            PersistanceHelper.SaveValue(externalHyperlinksCheckBox.Name, externalHyperlinksCheckBox.Checked);
        }

        /// <summary>
        /// Copies the choices as they stand at this moment. An offline pass that cleared the
        /// external box therefore also turns off the external scan.
        /// </summary>
        internal void FillInfos(CheckHyperlinksSkinnedWizardForm.ScanInfo infos)
        {
            infos.CheckInternalHyperLinks = internalHyperlinksCheckBox.Checked;
            infos.CheckExternalHyperLinks = externalHyperlinksCheckBox.Checked;
        }

        /// <summary>
        /// Each toggle reruns DoUpdateUI, which updates the defaults button and the offline lock.
        /// Clearing the external box there raises this chain once more.
        /// </summary>
        private void internalHyperlinksCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void externalHyperlinksCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Restores the designer defaults of both checked; when offline, the next UI update clears
        /// the external box again.
        /// </summary>
        private void CmdDefaults_Click(object sender, System.EventArgs e)
        {
            internalHyperlinksCheckBox.Checked = true;
            externalHyperlinksCheckBox.Checked = true;
            PerformUpdateUI(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both boxes start with EditValue true, which is what FillItemToControls falls back on and
        /// what CmdDefaults restores. labelInfo starts hidden until DoUpdateUI finds no connection.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInfo = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.CmdDefaults = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.internalHyperlinksCheckBox = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.externalHyperlinksCheckBox = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.internalHyperlinksCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalHyperlinksCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelInfo.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.labelInfo.Appearance.Options.UseFont = true;
            this.labelInfo.Appearance.Options.UseForeColor = true;
            this.labelInfo.Enabled = false;
            this.labelInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInfo.IsGrayed = true;
            this.labelInfo.Location = new System.Drawing.Point(24, 48);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(225, 19);
            this.labelInfo.TabIndex = 18;
            this.labelInfo.Text = "(Keine Verbindung mit dem Internet)";
            this.labelInfo.Visible = false;
            // 
            // CmdDefaults
            // 
            this.CmdDefaults.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.CmdDefaults.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdDefaults.Appearance.Options.UseFont = true;
            this.CmdDefaults.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdDefaults.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdDefaults.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdDefaults.Location = new System.Drawing.Point(0, 118);
            this.CmdDefaults.Name = "CmdDefaults";
            this.CmdDefaults.Size = new System.Drawing.Size(93, 26);
            this.CmdDefaults.TabIndex = 17;
            this.CmdDefaults.Text = "STANDARD";
            this.CmdDefaults.WantDrawFocusRectangle = true;
            this.CmdDefaults.Click += new System.EventHandler(this.CmdDefaults_Click);
            // 
            // internalHyperlinksCheckBox
            // 
            this.internalHyperlinksCheckBox.EditValue = true;
            this.internalHyperlinksCheckBox.Location = new System.Drawing.Point(0, 0);
            this.internalHyperlinksCheckBox.Name = "internalHyperlinksCheckBox";
            this.internalHyperlinksCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.internalHyperlinksCheckBox.Properties.Appearance.Options.UseFont = true;
            this.internalHyperlinksCheckBox.Properties.AutoWidth = true;
            this.internalHyperlinksCheckBox.Properties.Caption = "Links auf meiner Website prüfen";
            this.internalHyperlinksCheckBox.Size = new System.Drawing.Size(220, 19);
            this.internalHyperlinksCheckBox.TabIndex = 15;
            this.internalHyperlinksCheckBox.CheckedChanged += new System.EventHandler(this.internalHyperlinksCheckBox_CheckedChanged);
            // 
            // externalHyperlinksCheckBox
            // 
            this.externalHyperlinksCheckBox.EditValue = true;
            this.externalHyperlinksCheckBox.Location = new System.Drawing.Point(0, 28);
            this.externalHyperlinksCheckBox.Name = "externalHyperlinksCheckBox";
            this.externalHyperlinksCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.externalHyperlinksCheckBox.Properties.Appearance.Options.UseFont = true;
            this.externalHyperlinksCheckBox.Properties.AutoWidth = true;
            this.externalHyperlinksCheckBox.Properties.Caption = "Links zu anderen Websites prüfen";
            this.externalHyperlinksCheckBox.Size = new System.Drawing.Size(229, 19);
            this.externalHyperlinksCheckBox.TabIndex = 16;
            this.externalHyperlinksCheckBox.CheckedChanged += new System.EventHandler(this.externalHyperlinksCheckBox_CheckedChanged);
            // 
            // CheckHyperlinksWelcomeWizardContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.CmdDefaults);
            this.Controls.Add(this.internalHyperlinksCheckBox);
            this.Controls.Add(this.externalHyperlinksCheckBox);
            this.Name = "CheckHyperlinksWelcomeWizardContentControl";
            this.Size = new System.Drawing.Size(285, 144);
            ((System.ComponentModel.ISupportInitialize)(this.internalHyperlinksCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalHyperlinksCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
