/*
 * Shows a modal dialog saying a license limit for a feature was reached, and offers an upgrade.
 * The static ShowAsMessageBox creates a fresh form and fills the label's template with the limit
 * and the feature name. It then runs the form modally and disposes it afterwards. The Upgrade
 * button sends an online command through the main host, choosing the command by whether the
 * current license is freeware, and then closes the form. Upgrade carries DialogResult OK and the
 * close button carries Cancel, so the caller can tell which one was chosen.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Tools.Licensing
{
    /// <summary>
    /// Class LicenseLimitExeededMessageBoxForm.
    /// Implements the <see cref="NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase" />
    /// </summary>
    /// <seealso cref="NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase" />
    public class LicenseLimitExeededMessageBoxForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// The form bottom panel1
        /// </summary>
        private FormBottomPanel formBottomPanel1;

        /// <summary>
        /// The button close
        /// </summary>
        private MySimpleButton buttonClose;

        /// <summary>
        /// The panel control1
        /// </summary>
        private MyPanelControl panelControl1;

        /// <summary>
        /// The my large label control2
        /// </summary>
        private MyLargeLabelControl myLargeLabelControl2;

        /// <summary>
        /// The button upgrade
        /// </summary>
        private MySimpleButton buttonUpgrade;

        /// <summary>
        /// The form top horizontal line
        /// </summary>
        private FormTopHorizontalLine formTopHorizontalLine;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseLimitExeededMessageBoxForm"/> class.
        /// </summary>
        public LicenseLimitExeededMessageBoxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows as message box.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="limitCount">The limit count.</param>
        /// <param name="featureTypeUIName">Name of the feature type account.</param>
        /// <returns>DialogResult.</returns>
        public static DialogResult ShowAsMessageBox(IWin32Window owner, Int32 limitCount, String featureTypeUIName)
        {
            using (var form = new LicenseLimitExeededMessageBoxForm())
            {
                // The designer text holds the placeholders {0} and {1}, so limitCount replaces {0}
                // and featureTypeUIName replaces {1}. Formatting works only once per instance,
                // because the placeholders are gone afterwards. Each call therefore builds a new
                // form.
                form.myLargeLabelControl2.Text = String.Format(form.myLargeLabelControl2.Text, limitCount, featureTypeUIName);

                // Returns OK after Upgrade and Cancel after the close button. Closing a modal form
                // through its title bar also yields Cancel.
                return form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonUpgrade control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonUpgrade_Click(Object sender, EventArgs e)
        {
            // Freeware installations get the "buyfromfreewareversion" command, and every other
            // version type gets "UpgradeLicense".
            var command = (LicenseManager.Instance.CurrentVersion.VersionType == NorvoFen.LicensingV16.VersionTypes.Freeware) ? "buyfromfreewareversion" : "UpgradeLicense";

            MainHost.Instance.ExecuteOnlineCommand(command, null);

            // The form is closed after the command is dispatched. Disposal is left to the using
            // block in ShowAsMessageBox.
            this.Close();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds any non-control components the designer created; it is null when
            // there are none, hence the check.
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonUpgrade = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.myLargeLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonUpgrade);
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 93);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(470, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpgrade.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonUpgrade.Appearance.Options.UseFont = true;
            this.buttonUpgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonUpgrade.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonUpgrade.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonUpgrade.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonUpgrade.Location = new System.Drawing.Point(137, 9);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new System.Drawing.Size(203, 26);
            this.buttonUpgrade.TabIndex = 0;
            this.buttonUpgrade.Text = "MEINE LIZENZ JETZT UPGRADEN";
            this.buttonUpgrade.WantDrawFocusRectangle = true;
            this.buttonUpgrade.Click += new System.EventHandler(this.buttonUpgrade_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.Location = new System.Drawing.Point(346, 9);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(103, 26);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "JETZT NICHT";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myLargeLabelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(470, 92);
            this.panelControl1.TabIndex = 0;
            // 
            // myLargeLabelControl2
            // 
            this.myLargeLabelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myLargeLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLargeLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLargeLabelControl2.Appearance.Options.UseFont = true;
            this.myLargeLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLargeLabelControl2.Appearance.Options.UseTextOptions = true;
            this.myLargeLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLargeLabelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.myLargeLabelControl2.IsGrayed = false;
            this.myLargeLabelControl2.Location = new System.Drawing.Point(19, 32);
            this.myLargeLabelControl2.Name = "myLargeLabelControl2";
            this.myLargeLabelControl2.Size = new System.Drawing.Size(432, 28);
            this.myLargeLabelControl2.TabIndex = 0;
            this.myLargeLabelControl2.Text = "Maximale Anzahl von {0} {1} erreicht";
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(470, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // LicenseLimitExeededMessageBoxForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));

            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(470, 137);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseLimitExeededMessageBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
