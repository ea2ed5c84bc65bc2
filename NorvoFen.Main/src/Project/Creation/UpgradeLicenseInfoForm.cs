/*
 * Dialog telling the user that an item needs a higher licence and offering an upgrade. The label's
 * designer text acts as a template, and its {Type} and {License} placeholders are filled from the
 * Mode and License properties. Setting either property rebuilds the text from the saved original,
 * so they can be set in any order and more than once. The upgrade button runs an online command
 * and then closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.LicensingV16;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;

namespace NorvoFen.Main.Project.Creation
{
    /// <summary>
    /// Shows a fixed dialog, centred on its parent, whose single label carries a sentence naming
    /// the licence that includes the item. Mode and License each store their value and call
    /// buildText, which writes the enum descriptions into the designer text saved by the
    /// constructor. Of the two bottom buttons, only the upgrade button has a handler; the close
    /// button closes the dialog through its Cancel dialog result alone.
    /// </summary>
    public class UpgradeLicenseInfoForm : DevExpressXtraFormBase
    {
        private LicenseNotifyHelper.InfoMode _mode;
        /// <summary>
        /// Stays null in design mode, because the constructor assigns it only outside the designer.
        /// </summary>
        private readonly string _initialString;
        private MinimumLayoutLicense _license;

        public UpgradeLicenseInfoForm()
        {
            InitializeComponent();

            // In the designer the label keeps its raw placeholder text, and neither default below
            // is applied.
            if (!DesignModeHelper.IsDesignMode)
            {
                // The template is captured before the first buildText call, because buildText
                // overwrites the label text.
                _initialString = myLargeLabelControl2.Text;
                // These defaults give a complete sentence even when the caller sets neither
                // property, for example Design with Professional.
                Mode = LicenseNotifyHelper.InfoMode.Design;
                License = MinimumLayoutLicense.Professional;
            }
        }

        public LicenseNotifyHelper.InfoMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                // buildText reads both fields, so setting Mode and then License runs the
                // substitution twice, and the second pass shows both new values.
                buildText();
            }
        }

        public MinimumLayoutLicense License 
        {
            get { return _license; }
            set
            {
                _license = value;
                buildText();
            }
        }

        /// <summary>
        /// Replace swaps every occurrence of each placeholder, so the template may use {Type} or
        /// {License} more than once.
        /// </summary>
        private void buildText()
        {
            // The substitution starts from the saved template rather than the current label text,
            // because after the first pass the placeholders are gone and a second Replace would
            // find nothing.
            myLargeLabelControl2.Text = _initialString
                                        .Replace("{Type}", _mode.GetEnumDescription(true))
                                        .Replace("{License}", _license.GetEnumDescription(true));
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            // Trial/demo installs get "buyfromfreewareversion"; every other version type gets
            // "UpgradeLicense".
            var nextCommand = LicenseManager.Instance.CurrentVersion.VersionType == VersionTypes.TestDemo ? "buyfromfreewareversion" : "UpgradeLicense";
            MainHost.Instance.ExecuteOnlineCommand(nextCommand, null);
            // Close runs after the command has been handed off, and the button's DialogResult of
            // OK is what a modal caller receives.
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            buttonUpgrade = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            myLargeLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl();
            formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((ISupportInitialize)(formBottomPanel1)).BeginInit();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonUpgrade);
            formBottomPanel1.Controls.Add(buttonClose);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F);
            formBottomPanel1.Location = new System.Drawing.Point(0, 123);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(454, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonUpgrade
            // 
            buttonUpgrade.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonUpgrade.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.27543F, System.Drawing.FontStyle.Bold);
            buttonUpgrade.Appearance.Options.UseFont = true;
            buttonUpgrade.DialogResult = DialogResult.OK;
            buttonUpgrade.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonUpgrade.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonUpgrade.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonUpgrade.Location = new System.Drawing.Point(121, 9);
            buttonUpgrade.Name = "buttonUpgrade";
            buttonUpgrade.Size = new System.Drawing.Size(203, 26);
            buttonUpgrade.TabIndex = 0;
            buttonUpgrade.Text = "MEINE LIZENZ JETZT UPGRADEN";
            buttonUpgrade.WantDrawFocusRectangle = true;
            buttonUpgrade.Click += buttonUpgrade_Click;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.27543F, System.Drawing.FontStyle.Bold);
            buttonClose.Appearance.Options.UseFont = true;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonClose.Location = new System.Drawing.Point(330, 9);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(103, 26);
            buttonClose.TabIndex = 1;
            buttonClose.Text = "JETZT NICHT";
            buttonClose.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(myLargeLabelControl2);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 1);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(32);
            panelControl1.Size = new System.Drawing.Size(454, 122);
            panelControl1.TabIndex = 0;
            // 
            // myLargeLabelControl2
            // 
            myLargeLabelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            myLargeLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F);
            myLargeLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            myLargeLabelControl2.Appearance.Options.UseFont = true;
            myLargeLabelControl2.Appearance.Options.UseForeColor = true;
            myLargeLabelControl2.Appearance.Options.UseTextOptions = true;
            myLargeLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            myLargeLabelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            myLargeLabelControl2.IsGrayed = false;
            myLargeLabelControl2.Location = new System.Drawing.Point(35, 35);
            myLargeLabelControl2.Name = "myLargeLabelControl2";
            myLargeLabelControl2.Size = new System.Drawing.Size(384, 56);
            myLargeLabelControl2.TabIndex = 0;
            myLargeLabelControl2.Text = "Dieses {Type} ist in der {License}-Version von NorvoFen enthalten";
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F);
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(454, 1);
            formTopHorizontalLine.TabIndex = 3;
            // 
            // UpgradeLicenseInfoForm
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(454, 167);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Font = new System.Drawing.Font("Segoe UI", 13F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpgradeLicenseInfoForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Information";
            ((ISupportInitialize)(formBottomPanel1)).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// No click handler is attached; its Cancel dialog result alone closes a modal dialog.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonClose;
        private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        /// <summary>
        /// The designer Text of this label is the template that the constructor saves, so editing
        /// it changes the placeholders that buildText fills.
        /// </summary>
        private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLargeLabelControl myLargeLabelControl2;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonUpgrade;
        private FormBottomPanel formBottomPanel1;
        private System.ComponentModel.IContainer components = null;
        private FormTopHorizontalLine formTopHorizontalLine;
    }
}
