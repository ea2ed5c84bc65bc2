/*
 * Lets the user enter an FTP server name, folder, user name, password and site address for
 * publishing, and run a connection test against those entries. Initialize loads the
 * PublishingServer and WwwAddressHolder values into the controls. ValidateContent checks the
 * entries, and FillControlsToItem writes the trimmed edits back. storeToPublishingServerObject is
 * the single mapping from controls to a WebPublishingServer: it is used directly for saving and,
 * through prepare, for the test copy. DoUpdateUI shows the test link only while the server name
 * passes the FTP address check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	public class WSPConnectionDetailsFtpPage : DevExpressXtraUserControlBase, IWspWizardPageContent
	{
		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxPassword;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxServerFolder;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label6;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxUserName;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxServerName;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkEditConfigureAdvancedSettings;
		private System.Windows.Forms.Panel panel2;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit wwwAddressTextBox;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit testUrlHyperLinkControl;
		private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit myHyperLinkEdit1;
		private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit myHyperLinkEdit2;

		/// <summary>
		/// Assigned through PublishingServer and dereferenced without a null check by
		/// FillItemToControls, storeToPublishingServerObject and prepare, so it must be set before
		/// Initialize, FillControlsToItem or a test.
		/// </summary>
		private WebPublishingServer _currentPublishingServer;

		// These are for the TEST-connection-thing
		private bool _testPerformed;
		/// <summary>
		/// Copied from the test dialog after each test; the TestFailed setter lets the caller
		/// overwrite it.
		/// </summary>
		private bool _testFailed;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPConnectionDetailsFtpPage));
			this.textBoxPassword = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.textBoxServerFolder = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.label6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.textBoxUserName = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.textBoxServerName = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.checkEditConfigureAdvancedSettings = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.panel2 = new System.Windows.Forms.Panel();
			this.myHyperLinkEdit2 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			this.myHyperLinkEdit1 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			this.testUrlHyperLinkControl = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
			this.wwwAddressTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxServerFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxServerName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditConfigureAdvancedSettings.Properties)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testUrlHyperLinkControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxPassword
			// 
			resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
			this.textBoxPassword.Bold = false;
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPassword.Properties.Appearance.Font")));
			this.textBoxPassword.Properties.Appearance.Options.UseFont = true;
			this.textBoxPassword.Properties.PasswordChar = '●';
			// 
			// textBoxServerFolder
			// 
			resources.ApplyResources(this.textBoxServerFolder, "textBoxServerFolder");
			this.textBoxServerFolder.Bold = false;
			this.textBoxServerFolder.Name = "textBoxServerFolder";
			this.textBoxServerFolder.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxServerFolder.Properties.Appearance.Font")));
			this.textBoxServerFolder.Properties.Appearance.Options.UseFont = true;
			// 
			// label6
			// 
			this.label6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label6.Appearance.BackColor")));
			this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label4
			// 
			this.label4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label4.Appearance.BackColor")));
			this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// textBoxUserName
			// 
			resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
			this.textBoxUserName.Bold = false;
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxUserName.Properties.Appearance.Font")));
			this.textBoxUserName.Properties.Appearance.Options.UseFont = true;
			// 
			// label5
			// 
			this.label5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label5.Appearance.BackColor")));
			this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// textBoxServerName
			// 
			resources.ApplyResources(this.textBoxServerName, "textBoxServerName");
			this.textBoxServerName.Bold = false;
			this.textBoxServerName.Name = "textBoxServerName";
			this.textBoxServerName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxServerName.Properties.Appearance.Font")));
			this.textBoxServerName.Properties.Appearance.Options.UseFont = true;
			this.textBoxServerName.Properties.NullValuePrompt = resources.GetString("textBoxServerName.Properties.NullValuePrompt");
			this.textBoxServerName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxServerName.Properties.NullValuePromptShowForEmptyValue")));
			this.textBoxServerName.TextChanged += new System.EventHandler(this.textBoxServerName_TextChanged);
			// 
			// label2
			// 
			this.label2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label2.Appearance.BackColor")));
			this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// checkEditConfigureAdvancedSettings
			// 
			resources.ApplyResources(this.checkEditConfigureAdvancedSettings, "checkEditConfigureAdvancedSettings");
			this.checkEditConfigureAdvancedSettings.Name = "checkEditConfigureAdvancedSettings";
			this.checkEditConfigureAdvancedSettings.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditConfigureAdvancedSettings.Properties.Appearance.Font")));
			this.checkEditConfigureAdvancedSettings.Properties.Appearance.Options.UseFont = true;
			this.checkEditConfigureAdvancedSettings.Properties.AutoWidth = true;
			this.checkEditConfigureAdvancedSettings.Properties.Caption = resources.GetString("checkEditConfigureAdvancedSettings.Properties.Caption");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.myHyperLinkEdit2);
			this.panel2.Controls.Add(this.myHyperLinkEdit1);
			this.panel2.Controls.Add(this.testUrlHyperLinkControl);
			this.panel2.Controls.Add(this.wwwAddressTextBox);
			this.panel2.Controls.Add(this.labelControl1);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.checkEditConfigureAdvancedSettings);
			this.panel2.Controls.Add(this.textBoxServerName);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.textBoxPassword);
			this.panel2.Controls.Add(this.textBoxUserName);
			this.panel2.Controls.Add(this.textBoxServerFolder);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label6);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// myHyperLinkEdit2
			// 
			this.myHyperLinkEdit2.AllowAutoWidth = true;
			this.myHyperLinkEdit2.CausesValidation = false;
			resources.ApplyResources(this.myHyperLinkEdit2, "myHyperLinkEdit2");
			this.myHyperLinkEdit2.Name = "myHyperLinkEdit2";
			this.myHyperLinkEdit2.Properties.AllowFocused = false;
			this.myHyperLinkEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myHyperLinkEdit2.Properties.Appearance.BackColor")));
			this.myHyperLinkEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myHyperLinkEdit2.Properties.Appearance.Font")));
			this.myHyperLinkEdit2.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myHyperLinkEdit2.Properties.Appearance.ForeColor")));
			this.myHyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
			this.myHyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
			this.myHyperLinkEdit2.Properties.Appearance.Options.UseForeColor = true;
			this.myHyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.myHyperLinkEdit2.Properties.ReadOnly = true;
			this.myHyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit2_OpenLink);
			// 
			// myHyperLinkEdit1
			// 
			this.myHyperLinkEdit1.AllowAutoWidth = true;
			resources.ApplyResources(this.myHyperLinkEdit1, "myHyperLinkEdit1");
			this.myHyperLinkEdit1.CausesValidation = false;
			this.myHyperLinkEdit1.Name = "myHyperLinkEdit1";
			this.myHyperLinkEdit1.Properties.AllowFocused = false;
			this.myHyperLinkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.BackColor")));
			this.myHyperLinkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.Font")));
			this.myHyperLinkEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.ForeColor")));
			this.myHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.myHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
			this.myHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
			this.myHyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
			this.myHyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.myHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.myHyperLinkEdit1.Properties.ReadOnly = true;
			this.myHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.myHyperLinkEdit1_OpenLink);
			// 
			// testUrlHyperLinkControl
			// 
			this.testUrlHyperLinkControl.AllowAutoWidth = true;
			resources.ApplyResources(this.testUrlHyperLinkControl, "testUrlHyperLinkControl");
			this.testUrlHyperLinkControl.CausesValidation = false;
			this.testUrlHyperLinkControl.Name = "testUrlHyperLinkControl";
			this.testUrlHyperLinkControl.Properties.AllowFocused = false;
			this.testUrlHyperLinkControl.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.BackColor")));
			this.testUrlHyperLinkControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.Font")));
			this.testUrlHyperLinkControl.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("testUrlHyperLinkControl.Properties.Appearance.ForeColor")));
			this.testUrlHyperLinkControl.Properties.Appearance.Options.UseBackColor = true;
			this.testUrlHyperLinkControl.Properties.Appearance.Options.UseFont = true;
			this.testUrlHyperLinkControl.Properties.Appearance.Options.UseForeColor = true;
			this.testUrlHyperLinkControl.Properties.Appearance.Options.UseTextOptions = true;
			this.testUrlHyperLinkControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.testUrlHyperLinkControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.testUrlHyperLinkControl.Properties.ReadOnly = true;
			this.testUrlHyperLinkControl.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.testUrlHyperLinkControl_OpenLink);
			// 
			// wwwAddressTextBox
			// 
			resources.ApplyResources(this.wwwAddressTextBox, "wwwAddressTextBox");
			this.wwwAddressTextBox.Bold = false;
			this.wwwAddressTextBox.Name = "wwwAddressTextBox";
			this.wwwAddressTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wwwAddressTextBox.Properties.Appearance.Font")));
			this.wwwAddressTextBox.Properties.Appearance.Options.UseFont = true;
			this.wwwAddressTextBox.Properties.NullValuePrompt = resources.GetString("wwwAddressTextBox.Properties.NullValuePrompt");
			this.wwwAddressTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("wwwAddressTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.wwwAddressTextBox.EditValueChanged += new System.EventHandler(this.wwwAddressTextBox_EditValueChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// WSPConnectionDetailsFtpPage
			// 
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("WSPConnectionDetailsFtpPage.Appearance.BackColor")));
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WSPConnectionDetailsFtpPage.Appearance.Font")));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel2);
			this.Name = "WSPConnectionDetailsFtpPage";
			resources.ApplyResources(this, "$this");
			this.VisibleChanged += new System.EventHandler(this.WSPConnectionDetailsPage_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxServerFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxServerName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditConfigureAdvancedSettings.Properties)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myHyperLinkEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testUrlHyperLinkControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion


		public WSPConnectionDetailsFtpPage()
		{
			InitializeComponent();
		}


		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignMode || MainHost.Current.IsExiting)
				return;

			// The early return above skips all control updates in design mode or while the host is
			// exiting.
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				// The test link uses the same FTP check that ValidateContent applies to the server
				// name, so it is hidden whenever saving would be refused for that field.
				if (WwwHelper.IsValidEnteredFtpAddress(textBoxServerName.Text.Trim()))
				{
					myHyperLinkEdit1.Visible = true;
				}
				else
				{
					myHyperLinkEdit1.Visible = false;
				}
			}
		}


		/// <summary>
		/// PublishingServer and WwwAddressHolder must already be assigned, or FillItemToControls
		/// throws.
		/// </summary>
		public void Initialize()
		{
			FillItemToControls();
			PerformUpdateUI();

			textBoxServerName.Focus();
		}


		#region Overrides

		public override void FillItemToControls()
		{
			if (DesignMode)
				return;

			base.FillItemToControls();

			wwwAddressTextBox.Text = WwwHelper.MakeDisplayableWwwAddress(WwwAddressHolder.WwwAddress);

			// Every stored value is copied, empty ones included, so the controls always mirror the
			// server object rather than keeping earlier text.
			textBoxServerName.Text = _currentPublishingServer.ServerName;
			textBoxServerFolder.Text = _currentPublishingServer.ServerFolder;
			textBoxUserName.Text = _currentPublishingServer.UserName;
			textBoxPassword.Text = _currentPublishingServer.Password;

			checkEditConfigureAdvancedSettings.Checked = _currentPublishingServer.AdvancedSettingsConfigured;
		}


		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// The trimmed address goes through MakeRealWwwAddress, matching the
			// MakeDisplayableWwwAddress call made when the value was loaded.
			WwwAddressHolder.WwwAddress = WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());

			storeToPublishingServerObject(_currentPublishingServer);
		}

		#endregion


		/// <summary>
		/// Both checks always run, so a bad server name and a bad address give two message boxes in
		/// turn. The result is true only if both pass; the folder and credentials are not checked.
		/// </summary>
		public bool ValidateContent()
		{
			bool ret = true;

			if (!WwwHelper.IsValidEnteredFtpAddress(textBoxServerName.Text.Trim()))
			{
				ret = false;
				notifyAboutValidationError(Resources.SR_WSPConnectionDetailsFtpPage_PleaseEnterServername);
			}

			if (!WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim()))
			{
				ret = false;
				notifyAboutValidationError(Resources.Str_WebSettingsForm_EnsureHttp);
			}

			return ret;
		}


		#region Properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public WebPublishingServer PublishingServer
		{
			get { return _currentPublishingServer; }
			set { _currentPublishingServer = value; }
		}


		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public IWwwAddressHolder WwwAddressHolder { get; set; }


		/// <summary>
		/// Reads and writes the check box itself, so a set value reaches the server object only at
		/// the next storeToPublishingServerObject call.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public bool ConfigureAdvancedOptions
		{
			get { return checkEditConfigureAdvancedSettings.Checked; }
			set { checkEditConfigureAdvancedSettings.Checked = value; }
		}


		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public bool WasTestPerformed
		{
			get { return _testPerformed; }
		}


		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public bool TestFailed
		{
			get { return _testFailed; }
			set { _testFailed = value; }
		}
		#endregion


		#region Private Methods

		/// <summary>
		/// Used by the "Test-Connection"-thing
		/// </summary>
		/// <returns></returns>
		private WebPublishingServer prepare()
		{
			// The test runs on a fresh object that first takes every setting of the current
			// server, so _currentPublishingServer stays unchanged until FillControlsToItem runs.
			WebPublishingServer ret = new WebPublishingServer(MainHost.Current.WebProject);
			ret.CopyFrom(_currentPublishingServer, NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
			ret.AutoGenerateID();

			// The control values are applied after CopyFrom, so the name, folder, user, password
			// and advanced flag come from the edits, while all other copied settings are kept.
			storeToPublishingServerObject(ret);

			return ret;
		}


		private void textBoxServerName_TextChanged(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			// Reruns DoUpdateUI on each keystroke so the test link's visibility follows the server
			// name.
			PerformUpdateUI();
		}


		private void WSPConnectionDetailsPage_VisibleChanged(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			textBoxServerName.Focus();
		}


		private void storeToPublishingServerObject(WebPublishingServer publishingServer)
		{
			// For _currentPublishingServer this leaves the protocol as it was; for the test copy
			// it sets the protocol again from the current server.
			publishingServer.WebPublishingProtocol = _currentPublishingServer.WebPublishingProtocol;
			// Every text value is trimmed, so a folder typed as " /www " is stored as "/www", and
			// the password is trimmed the same way.
			publishingServer.ServerName = textBoxServerName.Text.Trim();
			publishingServer.ServerFolder = textBoxServerFolder.Text.Trim();
			publishingServer.UserName = textBoxUserName.Text.Trim();
			publishingServer.Password = textBoxPassword.Text.Trim();
			publishingServer.AdvancedSettingsConfigured = checkEditConfigureAdvancedSettings.Checked;
		}


		private void notifyAboutValidationError(string message)
		{
			MainHost.Current.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}


		private void wwwAddressTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// Shows the address link only while the typed address passes the same check that
			// ValidateContent applies.
			if (WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim()))
			{
				testUrlHyperLinkControl.Visible = true;
			}
			else
			{
				testUrlHyperLinkControl.Visible = false;
			}
		}


		private void testUrlHyperLinkControl_OpenLink(object sender, OpenLinkEventArgs e)
		{
			// Setting Handled suppresses the control's own link action, so only the address
			// produced by MakeRealWwwAddress is opened.
			e.Handled = true;
			MainHost.Current.ShellExecute(WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim()));
		}
		#endregion

		private void myHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled = true;
			using (TestConnectionForm dlg = new TestConnectionForm())
			{
				// The dialog is given prepare's copy, so the test uses the current unsaved
				// entries.
				dlg.Initialize(prepare());

				dlg.ShowDialog(this);

				_testFailed = dlg.TestFailed;
			}

			// This is set once the dialog closes, whatever the outcome; the pass or fail result is
			// kept separately in _testFailed.
			_testPerformed = true;
		}

		private void myHyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e)
		{
			e.Handled = true;
			// Passes a fixed command name to the host and reads no page state.
			NorvoFen.Main.Code.AppHost.MainHost.Current.ExecuteOnlineCommand("LookingForHostingProvider");
		}
	}
}
