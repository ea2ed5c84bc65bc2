/*
 * Shows a fixed-size modal message whose {Count} placeholder is filled at construction with a
 * stored image count. It offers two buttons. Upgrade runs an online command through the
 * application host, choosing it by whether the current licence is freeware, and then closes the
 * dialog. The close button only dismisses it with a Cancel result.
 */
namespace NorvoFen.Main.Assets.Images.GenericSelection
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using EltaTor.Common;
    using EltaTor.Tools.Storage;
    using ZetaLongPaths;
    using NorvoFen.Main.AppHost;
    using NorvoFen.LicensingV16;
    using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

    /// <summary>
    /// The count is put into the label once, in the constructor, so a form created earlier keeps
    /// the value read at that time even if the stored count changes before it is shown.
    /// </summary>
    public class LicenseLimitExeededMessageBoxForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonClose;
        private MyPanelControl panelControl1;
        private MyLargeLabelControl myLargeLabelControl2;
        private MySimpleButton buttonUpgrade;

        public LicenseLimitExeededMessageBoxForm()
        {
            // This must run before the substitution, because it creates myLargeLabelControl2 and
            // sets the text that holds the {Count} placeholder. Without it the label would still
            // be null.
            this.InitializeComponent();

            // When DesignMode is true the substitution is skipped, so the label keeps its {Count}
            // placeholder.
            if (DesignMode == false)
            {
                // N0 adds culture-specific group separators, so 10000 becomes "10,000" in English
                // and "10.000" in German.
                myLargeLabelControl2.Text = myLargeLabelControl2.Text.ReplaceNoCase("{Count}", LicenseLimitExeededMessageBoxForm.imageCount.ToString("N0"));
            }
        }

        /// <summary>
        /// The property is static, so every instance reads the same stored key. For example, if
        /// nothing is stored under "__freeStockImagesCount", the lookup returns 10000 and the label
        /// shows 10,000 in an English culture.
        /// </summary>
        private static int imageCount
        {
            get
            {
                // The stored value is read again on every access. 10000 is passed as the default
                // to both the lookup and the conversion.
                return ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("__freeStockImagesCount", 10000), 10000);
            }
        }

        /// <summary>
        /// The host command runs synchronously before Close, so the dialog stays open while it
        /// executes, and if it throws, Close is never reached and the form stays open.
        /// </summary>
        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            // Freeware users get the purchase command; every other version type gets the upgrade
            // command.
            var showBuyButton = LicenseManager.Instance.CurrentVersion.VersionType == VersionTypes.Freeware;
            var onlineCommand = showBuyButton ? "buyfromfreewareversion" : "UpgradeLicense";
            // The cast to IDictionary<string, string> picks the overload that takes a dictionary,
            // and null is passed for it.
            MainHost.Instance.ExecuteOnlineCommand(onlineCommand, (IDictionary<string, string>)null);
            // Because this button's DialogResult is OK, a caller using ShowDialog receives OK.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose call, not from a
            // finalizer, and only if a container exists. The base call runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers Upgrade as the AcceptButton, and Esc triggers Close as the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonUpgrade = new MySimpleButton();
            this.buttonClose = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.myLargeLabelControl2 = new MyLargeLabelControl();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonUpgrade);
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 123);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(454, 44);
            this.formBottomPanel1.TabIndex = 0;
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonUpgrade.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonUpgrade.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonUpgrade.Appearance.Options.UseFont = true;
            this.buttonUpgrade.DialogResult = DialogResult.OK;
            this.buttonUpgrade.InternalCaptionOffset = new Point(0, 0);
            this.buttonUpgrade.InternalImageOffset = new Point(0, 0);
            this.buttonUpgrade.Location = new Point(129, 8);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new Size(203, 28);
            this.buttonUpgrade.TabIndex = 0;
            this.buttonUpgrade.Text = "Meine Lizenz jetzt upgraden";
            this.buttonUpgrade.WantDrawFocusRectangle = true;
            this.buttonUpgrade.Click += new EventHandler(this.buttonUpgrade_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.InternalCaptionOffset = new Point(0, 0);
            this.buttonClose.InternalImageOffset = new Point(0, 0);
            this.buttonClose.Location = new Point(337, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(103, 28);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Jetzt nicht";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.myLargeLabelControl2);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(16);
            this.panelControl1.Size = new Size(454, 123);
            this.panelControl1.TabIndex = 1;
            // 
            // myLargeLabelControl2
            // 
            this.myLargeLabelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myLargeLabelControl2.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLargeLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myLargeLabelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.myLargeLabelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.myLargeLabelControl2.IsGrayed = false;
            this.myLargeLabelControl2.Location = new Point(19, 32);
            this.myLargeLabelControl2.Name = "myLargeLabelControl2";
            this.myLargeLabelControl2.Size = new Size(416, 56);
            this.myLargeLabelControl2.TabIndex = 0;
            this.myLargeLabelControl2.Text = "Diese {Count} lizenzfreien Bilder\r\nkönnen Sie ab der Business-Version nutzen";
            // 
            // LicenseLimitExeededMessageBoxForm
            // 
            this.AcceptButton = this.buttonUpgrade;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(454, 167);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseLimitExeededMessageBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Information";
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
