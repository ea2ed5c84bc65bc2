/*
 * Edits the proxy settings of a WebPublishingServer object: the proxy type, host name, port, user
 * name and password. The caller assigns the object through PublishingServer before the dialog
 * loads. On load the dialog centers itself, fills the proxy-type list, copies the object's values
 * into the controls and refreshes UI state. Clicking OK validates the input. Only valid input is
 * written back into that same object; otherwise the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.Code;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomPanel;
using SyvaZa.Runtime.Proxy;
namespace NorvoFen.Main.UI.Project.PublishingSettings
{
    public class WebSettingsPublishingProxyServerAdvancedForm : DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private MyTextEdit textBoxUserName;
        private MyLabelControl label16;
        private MyTextEdit textBoxPassword;
        private MyLabelControl label18;
        private MySimpleButton CmdOK;
        private MySimpleButton CmdCancel;
        private MyLabelControl label8;
        private MyLabelControl label1;
        private MyLabelControl label2;
        private FormBottomPanel formBottomPanel1;
        private MyTextEdit textBoxServerName;
        private MyComboBoxEdit comboBoxProxyServerType;
        private MyTextEdit textBoxServerPort;
        private MyPanelControl panelControl1;
        /// <summary>
        /// Must be set before the form loads, because FillItemToControls reads its properties
        /// straight away and a null value would throw there.
        /// </summary>
        private NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer _publishingServer;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Control layout and appearance come from the form's resource file. Enter maps to CmdOK
        /// and Esc to CmdCancel, and CmdOK's DialogResult of OK closes the dialog unless
        /// cmdOK_Click resets it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSettingsPublishingProxyServerAdvancedForm));
            this.textBoxServerName = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.comboBoxProxyServerType = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxServerPort = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxUserName = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label16 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.textBoxPassword = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label18 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.CmdOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.CmdCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProxyServerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxServerName
            // 
            resources.ApplyResources(this.textBoxServerName, "textBoxServerName");
            this.textBoxServerName.Bold = false;
            this.textBoxServerName.Name = "textBoxServerName";
            this.textBoxServerName.Properties.AccessibleDescription = resources.GetString("textBoxServerName.Properties.AccessibleDescription");
            this.textBoxServerName.Properties.AccessibleName = resources.GetString("textBoxServerName.Properties.AccessibleName");
            this.textBoxServerName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxServerName.Properties.Appearance.Font")));
            this.textBoxServerName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxServerName.Properties.Appearance.GradientMode")));
            this.textBoxServerName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxServerName.Properties.Appearance.Image")));
            this.textBoxServerName.Properties.Appearance.Options.UseFont = true;
            this.textBoxServerName.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxServerName.Properties.AutoHeight")));
            this.textBoxServerName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxServerName.Properties.Mask.AutoComplete")));
            this.textBoxServerName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxServerName.Properties.Mask.BeepOnError")));
            this.textBoxServerName.Properties.Mask.EditMask = resources.GetString("textBoxServerName.Properties.Mask.EditMask");
            this.textBoxServerName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxServerName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxServerName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxServerName.Properties.Mask.MaskType")));
            this.textBoxServerName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxServerName.Properties.Mask.PlaceHolder")));
            this.textBoxServerName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxServerName.Properties.Mask.SaveLiteral")));
            this.textBoxServerName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxServerName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxServerName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxServerName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxServerName.Properties.NullValuePrompt = resources.GetString("textBoxServerName.Properties.NullValuePrompt");
            this.textBoxServerName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxServerName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label8.Appearance.BackColor")));
            this.label8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.DisabledImage")));
            this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
            this.label8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label8.Appearance.GradientMode")));
            this.label8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.HoverImage")));
            this.label8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.Image")));
            this.label8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.PressedImage")));
            this.label8.Name = "label8";
            // 
            // comboBoxProxyServerType
            // 
            resources.ApplyResources(this.comboBoxProxyServerType, "comboBoxProxyServerType");
            this.comboBoxProxyServerType.Name = "comboBoxProxyServerType";
            this.comboBoxProxyServerType.Properties.AccessibleDescription = resources.GetString("comboBoxProxyServerType.Properties.AccessibleDescription");
            this.comboBoxProxyServerType.Properties.AccessibleName = resources.GetString("comboBoxProxyServerType.Properties.AccessibleName");
            this.comboBoxProxyServerType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxProxyServerType.Properties.Appearance.Font")));
            this.comboBoxProxyServerType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("comboBoxProxyServerType.Properties.Appearance.GradientMode")));
            this.comboBoxProxyServerType.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("comboBoxProxyServerType.Properties.Appearance.Image")));
            this.comboBoxProxyServerType.Properties.Appearance.Options.UseFont = true;
            this.comboBoxProxyServerType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxProxyServerType.Properties.AutoHeight")));
            this.comboBoxProxyServerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxProxyServerType.Properties.Buttons"))))});
            this.comboBoxProxyServerType.Properties.NullValuePrompt = resources.GetString("comboBoxProxyServerType.Properties.NullValuePrompt");
            this.comboBoxProxyServerType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxProxyServerType.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxProxyServerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label1.Appearance.BackColor")));
            this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
            this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
            this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
            this.label1.Name = "label1";
            // 
            // textBoxServerPort
            // 
            resources.ApplyResources(this.textBoxServerPort, "textBoxServerPort");
            this.textBoxServerPort.Bold = false;
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Properties.AccessibleDescription = resources.GetString("textBoxServerPort.Properties.AccessibleDescription");
            this.textBoxServerPort.Properties.AccessibleName = resources.GetString("textBoxServerPort.Properties.AccessibleName");
            this.textBoxServerPort.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxServerPort.Properties.Appearance.Font")));
            this.textBoxServerPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxServerPort.Properties.Appearance.GradientMode")));
            this.textBoxServerPort.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxServerPort.Properties.Appearance.Image")));
            this.textBoxServerPort.Properties.Appearance.Options.UseFont = true;
            this.textBoxServerPort.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxServerPort.Properties.AutoHeight")));
            this.textBoxServerPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxServerPort.Properties.Mask.AutoComplete")));
            this.textBoxServerPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxServerPort.Properties.Mask.BeepOnError")));
            this.textBoxServerPort.Properties.Mask.EditMask = resources.GetString("textBoxServerPort.Properties.Mask.EditMask");
            this.textBoxServerPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxServerPort.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxServerPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxServerPort.Properties.Mask.MaskType")));
            this.textBoxServerPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxServerPort.Properties.Mask.PlaceHolder")));
            this.textBoxServerPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxServerPort.Properties.Mask.SaveLiteral")));
            this.textBoxServerPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxServerPort.Properties.Mask.ShowPlaceHolders")));
            this.textBoxServerPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxServerPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxServerPort.Properties.NullValuePrompt = resources.GetString("textBoxServerPort.Properties.NullValuePrompt");
            this.textBoxServerPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxServerPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label2.Appearance.BackColor")));
            this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
            this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
            this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
            this.label2.Name = "label2";
            // 
            // textBoxUserName
            // 
            resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
            this.textBoxUserName.Bold = false;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Properties.AccessibleDescription = resources.GetString("textBoxUserName.Properties.AccessibleDescription");
            this.textBoxUserName.Properties.AccessibleName = resources.GetString("textBoxUserName.Properties.AccessibleName");
            this.textBoxUserName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxUserName.Properties.Appearance.Font")));
            this.textBoxUserName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxUserName.Properties.Appearance.GradientMode")));
            this.textBoxUserName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxUserName.Properties.Appearance.Image")));
            this.textBoxUserName.Properties.Appearance.Options.UseFont = true;
            this.textBoxUserName.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxUserName.Properties.AutoHeight")));
            this.textBoxUserName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxUserName.Properties.Mask.AutoComplete")));
            this.textBoxUserName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.BeepOnError")));
            this.textBoxUserName.Properties.Mask.EditMask = resources.GetString("textBoxUserName.Properties.Mask.EditMask");
            this.textBoxUserName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxUserName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxUserName.Properties.Mask.MaskType")));
            this.textBoxUserName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxUserName.Properties.Mask.PlaceHolder")));
            this.textBoxUserName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.SaveLiteral")));
            this.textBoxUserName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxUserName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxUserName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxUserName.Properties.NullValuePrompt = resources.GetString("textBoxUserName.Properties.NullValuePrompt");
            this.textBoxUserName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxUserName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.DisabledImage")));
            this.label16.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label16.Appearance.Font")));
            this.label16.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label16.Appearance.GradientMode")));
            this.label16.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.HoverImage")));
            this.label16.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.Image")));
            this.label16.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label16.Appearance.PressedImage")));
            this.label16.Name = "label16";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Bold = false;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Properties.AccessibleDescription = resources.GetString("textBoxPassword.Properties.AccessibleDescription");
            this.textBoxPassword.Properties.AccessibleName = resources.GetString("textBoxPassword.Properties.AccessibleName");
            this.textBoxPassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPassword.Properties.Appearance.Font")));
            this.textBoxPassword.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxPassword.Properties.Appearance.GradientMode")));
            this.textBoxPassword.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxPassword.Properties.Appearance.Image")));
            this.textBoxPassword.Properties.Appearance.Options.UseFont = true;
            this.textBoxPassword.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxPassword.Properties.AutoHeight")));
            this.textBoxPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxPassword.Properties.Mask.AutoComplete")));
            this.textBoxPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.BeepOnError")));
            this.textBoxPassword.Properties.Mask.EditMask = resources.GetString("textBoxPassword.Properties.Mask.EditMask");
            this.textBoxPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxPassword.Properties.Mask.MaskType")));
            this.textBoxPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxPassword.Properties.Mask.PlaceHolder")));
            this.textBoxPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.SaveLiteral")));
            this.textBoxPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.ShowPlaceHolders")));
            this.textBoxPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxPassword.Properties.NullValuePrompt = resources.GetString("textBoxPassword.Properties.NullValuePrompt");
            this.textBoxPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxPassword.Properties.PasswordChar = '●';
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.DisabledImage")));
            this.label18.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label18.Appearance.Font")));
            this.label18.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label18.Appearance.GradientMode")));
            this.label18.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.HoverImage")));
            this.label18.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.Image")));
            this.label18.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label18.Appearance.PressedImage")));
            this.label18.Name = "label18";
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdOK.Appearance.Font")));
            this.CmdOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdOK.Appearance.GradientMode")));
            this.CmdOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdOK.Appearance.Image")));
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // CmdCancel
            // 
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdCancel.Appearance.Font")));
            this.CmdCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdCancel.Appearance.GradientMode")));
            this.CmdCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdCancel.Appearance.Image")));
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.textBoxServerName);
            this.panelControl1.Controls.Add(this.label8);
            this.panelControl1.Controls.Add(this.comboBoxProxyServerType);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.textBoxServerPort);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.label18);
            this.panelControl1.Controls.Add(this.textBoxUserName);
            this.panelControl1.Controls.Add(this.textBoxPassword);
            this.panelControl1.Controls.Add(this.label16);
            this.panelControl1.Name = "panelControl1";
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // WebSettingsPublishingProxyServerAdvancedForm
            // 
            this.AcceptButton = this.CmdOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WebSettingsPublishingProxyServerAdvancedForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WebSettingsPublishingProxyServerAdvancedForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WebSettingsPublishingProxyServerAdvancedForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebSettingsPublishingProxyServerAdvancedForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebSettingsFtpProxyServerForm_FormClosing);
            this.Load += new System.EventHandler(this.WebSettingsFtpProxyServerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProxyServerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public WebSettingsPublishingProxyServerAdvancedForm()
        {
            InitializeComponent();
        }
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // Each ProxyType value is wrapped so that the list shows its description. The
            // wrapper's Value is cast back to ProxyType when the selection is read.
            foreach (ProxyType e in Enum.GetValues(typeof(ProxyType)))
            {
                comboBoxProxyServerType.Properties.Items.Add(new DescriptionEnabledEnumInComboBox(e));
            }
            // Selects a default entry so that SelectedItem is not null even when
            // FillItemToControls does not match an entry.
            comboBoxProxyServerType.SelectedIndex = 0;
        }
        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            textBoxServerPort.Text = System.Convert.ToString(_publishingServer.ProxyPort);
            comboBoxProxyServerType.SelectedItem = _publishingServer.ProxyType;
            textBoxServerName.Text = _publishingServer.ProxyName;
            textBoxUserName.Text = _publishingServer.ProxyUserName;
            textBoxPassword.Text = _publishingServer.ProxyPassword;
        }
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _publishingServer.ProxyType = (ProxyType)((DescriptionEnabledEnumInComboBox)comboBoxProxyServerType.SelectedItem).Value;
            _publishingServer.ProxyName = textBoxServerName.Text;
            // Convert.ToInt32 throws on text that is not a number. This call is only safe because
            // cmdOK_Click runs validateContent first and stops on failure.
            _publishingServer.ProxyPort = System.Convert.ToInt32(textBoxServerPort.Text);
            _publishingServer.ProxyUserName = textBoxUserName.Text;
            _publishingServer.ProxyPassword = textBoxPassword.Text;
        }
        /// <summary>
        /// Hidden from the designer and its serializer, so the object can only be assigned in code
        /// at runtime.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer PublishingServer
        {
            get
            {
                return _publishingServer;
            }
            set
            {
                _publishingServer = value;
            }
        }
        private bool validateContent()
        {
            bool result = true;
            // The port must be an integer whatever the proxy type, even None, because
            // FillControlsToItem converts it without checking.
            if (!Ralvenor.EnterpriseLibrary.Common.ConvertHelper.IsInteger(textBoxServerPort.Text))
            {
                result = false;
                notifyAboutValidationError(Main.Properties.Resources.Str_WebSettingsForm_EnterPositivePort);
            }
            if (result)
            {
                ProxyType proxyType = (ProxyType)((DescriptionEnabledEnumInComboBox)comboBoxProxyServerType.SelectedItem).Value;
                // A host name is required only when a proxy is actually used. Trim makes a name of
                // only spaces count as empty, so "   " is rejected.
                if (proxyType != ProxyType.None)
                {
                    if (textBoxServerName.Text.Trim().Length <= 0)
                    {
                        result = false;
                        notifyAboutValidationError(Main.Properties.Resources.Str_WebSettingsForm_EnterProxyName);
                    }
                    if (result && !Ralvenor.EnterpriseLibrary.Common.ConvertHelper.IsInteger(textBoxServerPort.Text))
                    {
                        result = false;
                        notifyAboutValidationError(Main.Properties.Resources.WebSettingsPublishingProxyServerAdvancedForm_ValidateContent_Please_enter_a_postive_port_number_);
                    }
                }
            }
            return result;
        }
        private void notifyAboutValidationError(string message)
        {
            // Shown modally and owned by this form, so the dialog stays open behind the message
            // until it is acknowledged.
            MainHost.Current.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        private void WebSettingsFtpProxyServerForm_Load(object sender, System.EventArgs e)
        {
            // Lists must be filled before FillItemToControls so that the stored proxy type has an
            // entry to select. PerformUpdateUI runs last so that it sees the loaded values.
            CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }
        private void WebSettingsFtpProxyServerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (validateContent())
            {
                this.FillControlsToItem();
            }
            else
            {
                // Overrides the OK result the button would apply, which keeps the dialog open
                // after the validation message so the user can correct the input.
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
