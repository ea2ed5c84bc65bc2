namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    partial class WSPConnectionDetailsProducerHostingPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPConnectionDetailsProducerHostingPage));
			this.buttonTestFtpConnection = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.textBoxPassword = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.label6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.textBoxEMailAddress = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonConfigureProxyServer = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonCleanupRemoteData = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.panel2 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress.Properties)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonTestFtpConnection
			// 
			this.buttonTestFtpConnection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonTestFtpConnection.Appearance.Font")));
			this.buttonTestFtpConnection.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.buttonTestFtpConnection, "buttonTestFtpConnection");
			this.buttonTestFtpConnection.Name = "buttonTestFtpConnection";
			this.buttonTestFtpConnection.WantDrawFocusRectangle = true;
			this.buttonTestFtpConnection.Click += new System.EventHandler(this.buttonTestFtpConnection_Click);
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Bold = false;
			resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPassword.Properties.Appearance.Font")));
			this.textBoxPassword.Properties.Appearance.Options.UseFont = true;
			this.textBoxPassword.Properties.PasswordChar = '●';
			this.textBoxPassword.EditValueChanged += new System.EventHandler(this.textBoxPassword_EditValueChanged);
			// 
			// label6
			// 
			this.label6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label6.Appearance.BackColor")));
			this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// textBoxEMailAddress
			// 
			resources.ApplyResources(this.textBoxEMailAddress, "textBoxEMailAddress");
			this.textBoxEMailAddress.Bold = false;
			this.textBoxEMailAddress.Name = "textBoxEMailAddress";
			this.textBoxEMailAddress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxEMailAddress.Properties.Appearance.Font")));
			this.textBoxEMailAddress.Properties.Appearance.Options.UseFont = true;
			this.textBoxEMailAddress.EditValueChanged += new System.EventHandler(this.textBoxEMailAddress_EditValueChanged);
			// 
			// label5
			// 
			this.label5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label5.Appearance.BackColor")));
			this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// buttonConfigureProxyServer
			// 
			this.buttonConfigureProxyServer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureProxyServer.Appearance.Font")));
			this.buttonConfigureProxyServer.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.buttonConfigureProxyServer, "buttonConfigureProxyServer");
			this.buttonConfigureProxyServer.Name = "buttonConfigureProxyServer";
			this.buttonConfigureProxyServer.WantDrawFocusRectangle = true;
			this.buttonConfigureProxyServer.Click += new System.EventHandler(this.buttonConfigureProxyServer_Click);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1.Name = "labelControl1";
			// 
			// buttonCleanupRemoteData
			// 
			this.buttonCleanupRemoteData.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCleanupRemoteData.Appearance.Font")));
			this.buttonCleanupRemoteData.Appearance.Options.UseFont = true;
			this.buttonCleanupRemoteData.Image = ((System.Drawing.Image)(resources.GetObject("buttonCleanupRemoteData.Image")));
			this.buttonCleanupRemoteData.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.buttonCleanupRemoteData, "buttonCleanupRemoteData");
			this.buttonCleanupRemoteData.Name = "buttonCleanupRemoteData";
			this.buttonCleanupRemoteData.TabStop = false;
			this.buttonCleanupRemoteData.WantDrawFocusRectangle = true;
			this.buttonCleanupRemoteData.Click += new System.EventHandler(this.buttonCleanupRemoteData_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.buttonCleanupRemoteData);
			this.panel2.Controls.Add(this.textBoxEMailAddress);
			this.panel2.Controls.Add(this.labelControl1);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.buttonConfigureProxyServer);
			this.panel2.Controls.Add(this.textBoxPassword);
			this.panel2.Controls.Add(this.buttonTestFtpConnection);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// WSPConnectionDetailsProducerHostingPage
			// 
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("WSPConnectionDetailsProducerHostingPage.Appearance.BackColor")));
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WSPConnectionDetailsProducerHostingPage.Appearance.Font")));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel2);
			this.Name = "WSPConnectionDetailsProducerHostingPage";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.textBoxPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEMailAddress.Properties)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonTestFtpConnection;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxPassword;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label6;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit textBoxEMailAddress;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonConfigureProxyServer;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCleanupRemoteData;
		private System.Windows.Forms.Panel panel2;
    }
}
