/*
 * A dialog that edits how web service calls reach the network. The caller loads stored values with
 * SetProxySettings, shows the form, and reads WebProxyUsage, WebProxy and AuthType back after it
 * closes. The three check edits share RadioGroupIndex 1, so only one is checked at a time. Every
 * change to them, to the address, user name and password fields, or to the auth type routes
 * through PerformUpdateUI into DoUpdateUI, which recomputes which controls are enabled and
 * visible. The auth type list is rebuilt on Load from the authentication modules registered with
 * AuthenticationManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Tools
{
    /// <summary>
    /// The form keeps no fields of its own for the result. The chosen usage, proxy and auth type
    /// are read back from the controls' current state each time a property getter runs.
    /// </summary>
    public class ConfigureWebServiceProxyServerForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit ProxyAddressTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit ProxyPasswordTextBox;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit ProxyUserNameTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdCancel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
        /// <summary>
        /// The three option check edits are drawn in the radio check style, and TabStop is off for
        /// each. Their Checked flags are the only state that WebProxyUsage reads.
        /// </summary>
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit useIEProxyRadioButton;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit useNoProxyRadioButton;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit useCustomProxyRadioButton;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit ProxyDomainNameTextBox;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panel1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        /// <summary>
        /// A read-only, unfocusable hyperlink editor acts as the reset button. Its OpenLink event,
        /// not a click event, carries the action.
        /// </summary>
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit buttonReset;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        /// <summary>
        /// The list is sorted and its text editor is disabled, so the user can only pick an entry
        /// from the list built in Load. Changing the selected entry also requests a UI refresh.
        /// </summary>
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit authTypeComboBox;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not from a finalizer, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and texts come from the form's resource file through ApplyResources.
        /// Each BeginInit and SuspendLayout at the top is matched by an EndInit or ResumeLayout at
        /// the bottom, so no layout runs while properties are half set. This is also the only place
        /// the change handlers are attached. The domain field has none, so typing there triggers no
        /// refresh.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureWebServiceProxyServerForm));
            this.ProxyAddressTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.ProxyPasswordTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.ProxyUserNameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.CmdOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.CmdCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.ProxyDomainNameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.useIEProxyRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.useNoProxyRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.useCustomProxyRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.authTypeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonReset = new SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyPasswordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyUserNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyDomainNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useIEProxyRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useNoProxyRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useCustomProxyRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authTypeComboBox.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReset.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ProxyAddressTextBox
            // 
            resources.ApplyResources(this.ProxyAddressTextBox, "ProxyAddressTextBox");
            this.ProxyAddressTextBox.Bold = false;
            this.ProxyAddressTextBox.Name = "ProxyAddressTextBox";
            this.ProxyAddressTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProxyAddressTextBox.Properties.Appearance.Font")));
            this.ProxyAddressTextBox.Properties.Appearance.Options.UseFont = true;
            this.ProxyAddressTextBox.Properties.NullValuePrompt = resources.GetString("ProxyAddressTextBox.Properties.NullValuePrompt");
            this.ProxyAddressTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ProxyAddressTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.ProxyAddressTextBox.TextChanged += new System.EventHandler(this.ProxyAddressTextBox_TextChanged);
            // 
            // ProxyPasswordTextBox
            // 
            this.ProxyPasswordTextBox.Bold = false;
            resources.ApplyResources(this.ProxyPasswordTextBox, "ProxyPasswordTextBox");
            this.ProxyPasswordTextBox.Name = "ProxyPasswordTextBox";
            this.ProxyPasswordTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProxyPasswordTextBox.Properties.Appearance.Font")));
            this.ProxyPasswordTextBox.Properties.Appearance.Options.UseFont = true;
            this.ProxyPasswordTextBox.Properties.PasswordChar = '●';
            this.ProxyPasswordTextBox.TextChanged += new System.EventHandler(this.ProxyPasswordTextBox_TextChanged);
            // 
            // ProxyUserNameTextBox
            // 
            this.ProxyUserNameTextBox.Bold = false;
            resources.ApplyResources(this.ProxyUserNameTextBox, "ProxyUserNameTextBox");
            this.ProxyUserNameTextBox.Name = "ProxyUserNameTextBox";
            this.ProxyUserNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProxyUserNameTextBox.Properties.Appearance.Font")));
            this.ProxyUserNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.ProxyUserNameTextBox.TextChanged += new System.EventHandler(this.ProxyUserNameTextBox_TextChanged);
            // 
            // label5
            // 
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdOK.Appearance.Font")));
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.WantDrawFocusRectangle = true;
            // 
            // CmdCancel
            // 
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdCancel.Appearance.Font")));
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ProxyDomainNameTextBox
            // 
            this.ProxyDomainNameTextBox.Bold = false;
            resources.ApplyResources(this.ProxyDomainNameTextBox, "ProxyDomainNameTextBox");
            this.ProxyDomainNameTextBox.Name = "ProxyDomainNameTextBox";
            this.ProxyDomainNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProxyDomainNameTextBox.Properties.Appearance.Font")));
            this.ProxyDomainNameTextBox.Properties.Appearance.Options.UseFont = true;
            // 
            // useIEProxyRadioButton
            // 
            resources.ApplyResources(this.useIEProxyRadioButton, "useIEProxyRadioButton");
            this.useIEProxyRadioButton.Name = "useIEProxyRadioButton";
            this.useIEProxyRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useIEProxyRadioButton.Properties.Appearance.Font")));
            this.useIEProxyRadioButton.Properties.Appearance.Options.UseFont = true;
            this.useIEProxyRadioButton.Properties.AutoWidth = true;
            this.useIEProxyRadioButton.Properties.Caption = resources.GetString("useIEProxyRadioButton.Properties.Caption");
            this.useIEProxyRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.useIEProxyRadioButton.Properties.RadioGroupIndex = 1;
            this.useIEProxyRadioButton.TabStop = false;
            this.useIEProxyRadioButton.CheckedChanged += new System.EventHandler(this.useIEProxyRadioButton_CheckedChanged);
            // 
            // useNoProxyRadioButton
            // 
            resources.ApplyResources(this.useNoProxyRadioButton, "useNoProxyRadioButton");
            this.useNoProxyRadioButton.Name = "useNoProxyRadioButton";
            this.useNoProxyRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useNoProxyRadioButton.Properties.Appearance.Font")));
            this.useNoProxyRadioButton.Properties.Appearance.Options.UseFont = true;
            this.useNoProxyRadioButton.Properties.AutoWidth = true;
            this.useNoProxyRadioButton.Properties.Caption = resources.GetString("useNoProxyRadioButton.Properties.Caption");
            this.useNoProxyRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.useNoProxyRadioButton.Properties.RadioGroupIndex = 1;
            this.useNoProxyRadioButton.TabStop = false;
            this.useNoProxyRadioButton.CheckedChanged += new System.EventHandler(this.useNoProxyRadioButton_CheckedChanged);
            // 
            // useCustomProxyRadioButton
            // 
            resources.ApplyResources(this.useCustomProxyRadioButton, "useCustomProxyRadioButton");
            this.useCustomProxyRadioButton.Name = "useCustomProxyRadioButton";
            this.useCustomProxyRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useCustomProxyRadioButton.Properties.Appearance.Font")));
            this.useCustomProxyRadioButton.Properties.Appearance.Options.UseFont = true;
            this.useCustomProxyRadioButton.Properties.AutoWidth = true;
            this.useCustomProxyRadioButton.Properties.Caption = resources.GetString("useCustomProxyRadioButton.Properties.Caption");
            this.useCustomProxyRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.useCustomProxyRadioButton.Properties.RadioGroupIndex = 1;
            this.useCustomProxyRadioButton.TabStop = false;
            this.useCustomProxyRadioButton.CheckedChanged += new System.EventHandler(this.useCustomProxyRadioButton_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.authTypeComboBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.useIEProxyRadioButton);
            this.panel1.Controls.Add(this.ProxyDomainNameTextBox);
            this.panel1.Controls.Add(this.useCustomProxyRadioButton);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.useNoProxyRadioButton);
            this.panel1.Controls.Add(this.ProxyAddressTextBox);
            this.panel1.Controls.Add(this.myLabelControl1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ProxyUserNameTextBox);
            this.panel1.Controls.Add(this.ProxyPasswordTextBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // authTypeComboBox
            // 
            resources.ApplyResources(this.authTypeComboBox, "authTypeComboBox");
            this.authTypeComboBox.Name = "authTypeComboBox";
            this.authTypeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("authTypeComboBox.Properties.Appearance.Font")));
            this.authTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.authTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("authTypeComboBox.Properties.Buttons"))))});
            this.authTypeComboBox.Properties.Sorted = true;
            this.authTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.authTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.authTypeTextEdit_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonReset);
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonReset
            // 
            this.buttonReset.AllowAutoWidth = true;
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.CausesValidation = false;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Properties.AllowFocused = false;
            this.buttonReset.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonReset.Properties.Appearance.BackColor")));
            this.buttonReset.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonReset.Properties.Appearance.Font")));
            this.buttonReset.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonReset.Properties.Appearance.ForeColor")));
            this.buttonReset.Properties.Appearance.Options.UseBackColor = true;
            this.buttonReset.Properties.Appearance.Options.UseFont = true;
            this.buttonReset.Properties.Appearance.Options.UseForeColor = true;
            this.buttonReset.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonReset.Properties.ReadOnly = true;
            this.buttonReset.TabStop = false;
            this.buttonReset.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonReset_OpenLink);
            // 
            // ConfigureWebServiceProxyServerForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ConfigureWebServiceProxyServerForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureWebServiceProxyServerForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigureWebServiceProxyServerForm_FormClosing);
            this.Load += new System.EventHandler(this.ConfigureWebServiceProxyServerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProxyAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyPasswordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyUserNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxyDomainNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useIEProxyRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useNoProxyRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useCustomProxyRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authTypeComboBox.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonReset.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The skin colour is applied only at run time, so the designer never calls into
        /// SkinHelper.
        /// </summary>
        public ConfigureWebServiceProxyServerForm()
        {
            // This must come first, because the controls, including buttonReset below, are created
            // inside InitializeComponent and are null before it.
            this.InitializeComponent();

            if (!DesignMode)
                buttonReset.ForeColor = SolsaRel.Skinning.SkinHelper.FormElementTextColor;
        }

        /// <summary>
        /// Runs only outside the designer, while the host is not exiting, and when UuiController
        /// accepts this update.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignMode)
            {
                if (!MainHost.Current.IsExiting)
                {
                    if (UuiController.ShouldProcess(information))
                    {
                        // The base update runs before the rules below, so for the controls
                        // assigned there, the values set here are the ones that remain.
                        base.DoUpdateUI(information);

                        // One chained assignment keeps all custom-proxy labels and inputs enabled
                        // exactly when the custom option is checked. The AuthType getter depends
                        // on this, because it reads authTypeComboBox.Enabled.
                        this.label5.Enabled =
                            this.label3.Enabled =
                            this.label2.Enabled =
                            this.myLabelControl1.Enabled =
                            this.label1.Enabled =
                            this.ProxyAddressTextBox.Enabled =
                            this.ProxyUserNameTextBox.Enabled =
                            this.ProxyPasswordTextBox.Enabled =
                            this.ProxyDomainNameTextBox.Enabled =
                            this.authTypeComboBox.Enabled =
                            this.useCustomProxyRadioButton.Checked;

                        // The reset link is hidden when the system-proxy option is already
                        // checked, because resetting would change nothing.
                        this.buttonReset.Visible = !this.useIEProxyRadioButton.Checked;

                        // OK needs a complete choice. With the custom option and an address of "
                        // ", Trim leaves length 0, so OK stays disabled until a non-blank address
                        // is typed.
                        this.CmdOK.Enabled = this.useIEProxyRadioButton.Checked || this.useNoProxyRadioButton.Checked || (this.useCustomProxyRadioButton.Checked && this.ProxyAddressTextBox.Text.Trim().Length > 0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for both the system-proxy and no-proxy choices, so callers must read
        /// WebProxyUsage to tell those two apart.
        /// </summary>
        public System.Net.WebProxy WebProxy
        {
            // A new WebProxy is built from the current field values on every read. It reflects
            // edits made after SetProxySettings, and each read returns a separate object.
            get
            {
                if (this.useCustomProxyRadioButton.Checked)
                {
                    // The address is trimmed, then cleaned by trimAddress. For example,
                    // "'proxy.local:8080.'" becomes "proxy.local:8080" before WebProxy parses it.
                    WebProxy ret = new WebProxy(trimAddress(this.ProxyAddressTextBox.Text.Trim()));
                    // Credentials are attached only when the user name is non-blank. Password and
                    // domain are trimmed as well, so any leading or trailing spaces in a password
                    // are lost.
                    if (this.ProxyUserNameTextBox.Text.Trim().Length > 0)
                        ret.Credentials = new NetworkCredential(this.ProxyUserNameTextBox.Text.Trim(), this.ProxyPasswordTextBox.Text.Trim(), this.ProxyDomainNameTextBox.Text.Trim());
                    else
                        ret.Credentials = null;
                    return ret;
                }
                else
                    return null;
            }
            // Relies on WebProxyUsage having been set first. Fields are filled only for custom
            // settings, and credentials only when they are a NetworkCredential.
            private set
            {
                // For the system and no-proxy usages the value is ignored and the text fields keep
                // whatever they held. Switching to the custom option later shows that old text.
                if (this.WebProxyUsage == NorvoFen.RuntimeBase.Http.WebProxyUsage.UseCustomSettings)
                {
                    this.useCustomProxyRadioButton.Checked = true;

                    if (value != null && value.Address != null)
                        this.ProxyAddressTextBox.Text = value.Address.ToString();
                    
                    System.Net.NetworkCredential credential = value != null ? value.Credentials as System.Net.NetworkCredential : null;
                    
                    // Any other credential type, or no credential, leaves the user, password and
                    // domain fields as they were rather than clearing them.
                    if (credential != null)
                    {
                        this.ProxyUserNameTextBox.Text = credential.UserName;
                        this.ProxyPasswordTextBox.Text = credential.Password;
                        this.ProxyDomainNameTextBox.Text = credential.Domain;
                    }
                }

                // This refresh makes OK and the enabled states match the newly loaded address.
                this.PerformUpdateUI();
            }
        }

        /// <summary>
        /// Holds the auth type name as shown in the combo box. Choosing the empty entry gives an
        /// empty string, while a disabled box gives null.
        /// </summary>
        public string AuthType
        {
            get
            {
                // The combo box is disabled unless the custom option is checked, so any other
                // choice yields null rather than a stale selection.
                if (!authTypeComboBox.Enabled)
                    return null;
                else
                    return this.authTypeComboBox.Text;
            }
            set
            {
                // The text is assigned as given, without checking it against the list that Load
                // fills.
                this.authTypeComboBox.Text = value;
            }
        }

        /// <summary>
        /// Strips spaces, tabs, both quote kinds and dots from the ends only. Inner characters are
        /// kept, and null or empty input is returned unchanged.
        /// </summary>
        static string trimAddress(string s)
        {
            // The guard matters for null, where calling Trim would throw a NullReferenceException.
            if (string.IsNullOrEmpty(s))
                return s;
            // Only the ends are stripped, so "\"a.b.c.\"" becomes a.b.c with its inner dots kept.
            return s.Trim(' ', '\t', '\"', '\'', '.');
            
        }
        
        /// <summary>
        /// Derived from the three option check edits on each read. No field stores it.
        /// </summary>
        public NorvoFen.RuntimeBase.Http.WebProxyUsage WebProxyUsage
        {
            get
            {
                // Checked in a fixed order. If no option is checked, the result falls through to
                // UseCustomSettings.
                if (useIEProxyRadioButton.Checked)
                    return NorvoFen.RuntimeBase.Http.WebProxyUsage.UseProxy;
                else if (useNoProxyRadioButton.Checked)
                    return NorvoFen.RuntimeBase.Http.WebProxyUsage.DontUseProxy;
                else
                    return NorvoFen.RuntimeBase.Http.WebProxyUsage.UseCustomSettings;
            }
            // The setter is private, so outside code sets the usage only through SetProxySettings.
            private set
            {
                // All three options are assigned, so an unlisted value leaves none checked. Each
                // assignment raises CheckedChanged, which triggers PerformUpdateUI.
                this.useIEProxyRadioButton.Checked = (value == NorvoFen.RuntimeBase.Http.WebProxyUsage.UseProxy);
                this.useNoProxyRadioButton.Checked = (value == NorvoFen.RuntimeBase.Http.WebProxyUsage.DontUseProxy);
                this.useCustomProxyRadioButton.Checked = (value == NorvoFen.RuntimeBase.Http.WebProxyUsage.UseCustomSettings);
                // This refresh runs after all three assignments, so the final state is computed
                // with every option already updated.
                this.PerformUpdateUI();
            }
        }


        void ConfigureWebServiceProxyServerForm_Load(object sender, EventArgs e)
        {
            // Positions the dialog over its parent before it is first shown.
            CenterToParent();
            
            // Clearing first keeps the list from growing if Load runs again. The empty entry lets
            // the user choose no auth type, and because the list is sorted, the empty entry comes
            // first.
            authTypeComboBox.Properties.Items.Clear();
            authTypeComboBox.Properties.Items.Add(string.Empty);

            // Each registered module contributes its AuthenticationType name as one selectable
            // entry.
            System.Collections.IEnumerator myEnumerator = System.Net.AuthenticationManager.RegisteredModules;
            // AuthenticationManager returns a plain IEnumerator, walked by hand here. Modules that
            // share an AuthenticationType name each add their own entry.
            while (myEnumerator.MoveNext())
            {
                System.Net.IAuthenticationModule myAuthenticationModule = (System.Net.IAuthenticationModule)myEnumerator.Current;
                authTypeComboBox.Properties.Items.Add(myAuthenticationModule.AuthenticationType);
            }  
                        
            // A final refresh applies the enabled and visibility rules once the list is ready.
            this.PerformUpdateUI();
        }

        void ConfigureWebServiceProxyServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        void useIEProxyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        void useNoProxyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        void useCustomProxyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Address edits drive OK. DoUpdateUI enables OK for the custom option only while this text
        /// is non-blank after trimming.
        /// </summary>
        private void ProxyAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void ProxyUserNameTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        private void ProxyPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        public void SetProxySettings(NorvoFen.RuntimeBase.Http.WebProxyUsage proxyUsage, System.Net.IWebProxy webProxy, string authType)
        {
            // The order matters: the WebProxy setter checks WebProxyUsage, so usage must be set
            // first. A proxy that is not a WebProxy arrives as null.
            this.WebProxyUsage = proxyUsage;
            // With the custom usage and a null proxy, the custom option is still checked but no
            // field is filled. If the address field is empty, OK stays disabled until an address
            // is typed.
            this.WebProxy = webProxy as WebProxy;
            this.AuthType = authType;
        }

        /// <summary>
        /// Switches back to the system-proxy option. The custom fields keep their text but become
        /// disabled, so WebProxy and AuthType then both return null.
        /// </summary>
        void buttonReset_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            this.useIEProxyRadioButton.Checked = true;
            this.PerformUpdateUI();

            // Marking the event handled keeps the hyperlink editor from trying to open its text as
            // a link.
            e.Handled = true;
        }

        /// <summary>
        /// This handler is wired to the combo box's SelectedIndexChanged event, so it runs when the
        /// chosen entry changes.
        /// </summary>
        void authTypeTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }
    }
}
