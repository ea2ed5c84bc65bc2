namespace NorvoFen.Main.UI.Web.Settings
{
    partial class WebSettingsFtpProxyServerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSettingsFtpProxyServerForm));
            this.proxyServerGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ProxyServerNameTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ProxyServerUserNameTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ProxyServerPasswordTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ProxyServerTypeComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ProxyServerPortTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CmdHelp = new System.Windows.Forms.Button();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.proxyServerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // proxyServerGroupBox
            // 
            this.proxyServerGroupBox.AccessibleDescription = null;
            this.proxyServerGroupBox.AccessibleName = null;
            resources.ApplyResources(this.proxyServerGroupBox, "proxyServerGroupBox");
            this.proxyServerGroupBox.BackgroundImage = null;
            this.proxyServerGroupBox.Controls.Add(this.pictureBox1);
            this.proxyServerGroupBox.Controls.Add(this.ProxyServerNameTextBox);
            this.proxyServerGroupBox.Controls.Add(this.label8);
            this.proxyServerGroupBox.Controls.Add(this.ProxyServerUserNameTextBox);
            this.proxyServerGroupBox.Controls.Add(this.label16);
            this.proxyServerGroupBox.Controls.Add(this.ProxyServerPasswordTextBox);
            this.proxyServerGroupBox.Controls.Add(this.label18);
            this.proxyServerGroupBox.Controls.Add(this.ProxyServerTypeComboBox);
            this.proxyServerGroupBox.Controls.Add(this.label3);
            this.proxyServerGroupBox.Controls.Add(this.ProxyServerPortTextBox);
            this.proxyServerGroupBox.Controls.Add(this.label4);
            this.proxyServerGroupBox.Font = null;
            this.proxyServerGroupBox.Name = "proxyServerGroupBox";
            this.proxyServerGroupBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ProxyServerNameTextBox
            // 
            this.ProxyServerNameTextBox.AccessibleDescription = null;
            this.ProxyServerNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.ProxyServerNameTextBox, "ProxyServerNameTextBox");
            this.ProxyServerNameTextBox.BackgroundImage = null;
            this.ProxyServerNameTextBox.Font = null;
            this.ProxyServerNameTextBox.Name = "ProxyServerNameTextBox";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // ProxyServerUserNameTextBox
            // 
            this.ProxyServerUserNameTextBox.AccessibleDescription = null;
            this.ProxyServerUserNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.ProxyServerUserNameTextBox, "ProxyServerUserNameTextBox");
            this.ProxyServerUserNameTextBox.BackgroundImage = null;
            this.ProxyServerUserNameTextBox.Font = null;
            this.ProxyServerUserNameTextBox.Name = "ProxyServerUserNameTextBox";
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Font = null;
            this.label16.Name = "label16";
            // 
            // ProxyServerPasswordTextBox
            // 
            this.ProxyServerPasswordTextBox.AccessibleDescription = null;
            this.ProxyServerPasswordTextBox.AccessibleName = null;
            resources.ApplyResources(this.ProxyServerPasswordTextBox, "ProxyServerPasswordTextBox");
            this.ProxyServerPasswordTextBox.BackgroundImage = null;
            this.ProxyServerPasswordTextBox.Font = null;
            this.ProxyServerPasswordTextBox.Name = "ProxyServerPasswordTextBox";
            this.ProxyServerPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // ProxyServerTypeComboBox
            // 
            this.ProxyServerTypeComboBox.AccessibleDescription = null;
            this.ProxyServerTypeComboBox.AccessibleName = null;
            resources.ApplyResources(this.ProxyServerTypeComboBox, "ProxyServerTypeComboBox");
            this.ProxyServerTypeComboBox.BackgroundImage = null;
            this.ProxyServerTypeComboBox.ControlValue = "";
            this.ProxyServerTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProxyServerTypeComboBox.Font = null;
            this.ProxyServerTypeComboBox.Name = "ProxyServerTypeComboBox";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // ProxyServerPortTextBox
            // 
            this.ProxyServerPortTextBox.AccessibleDescription = null;
            this.ProxyServerPortTextBox.AccessibleName = null;
            resources.ApplyResources(this.ProxyServerPortTextBox, "ProxyServerPortTextBox");
            this.ProxyServerPortTextBox.BackgroundImage = null;
            this.ProxyServerPortTextBox.Font = null;
            this.ProxyServerPortTextBox.Name = "ProxyServerPortTextBox";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // CmdHelp
            // 
            this.CmdHelp.AccessibleDescription = null;
            this.CmdHelp.AccessibleName = null;
            resources.ApplyResources(this.CmdHelp, "CmdHelp");
            this.CmdHelp.BackgroundImage = null;
            this.CmdHelp.Font = null;
            this.CmdHelp.Name = "CmdHelp";
            this.CmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // CmdOK
            // 
            this.CmdOK.AccessibleDescription = null;
            this.CmdOK.AccessibleName = null;
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.BackgroundImage = null;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Font = null;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.AccessibleDescription = null;
            this.CmdCancel.AccessibleName = null;
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.BackgroundImage = null;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Font = null;
            this.CmdCancel.Name = "CmdCancel";
            // 
            // supportOptionsControl
            // 
            this.supportOptionsControl.AccessibleDescription = null;
            this.supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.BackgroundImage = null;
            this.supportOptionsControl.Font = null;
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // WebSettingsFtpProxyServerForm
            // 
            this.AcceptButton = this.CmdOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.CancelButton = this.CmdCancel;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.proxyServerGroupBox);
            this.Controls.Add(this.CmdHelp);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebSettingsFtpProxyServerForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.WebSettingsFtpProxyServerForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebSettingsFtpProxyServerForm_FormClosing);
            this.proxyServerGroupBox.ResumeLayout(false);
            this.proxyServerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox proxyServerGroupBox;
        private System.Windows.Forms.TextBox ProxyServerNameTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ProxyServerUserNameTextBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox ProxyServerPasswordTextBox;
        private System.Windows.Forms.Label label18;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox ProxyServerTypeComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ProxyServerPortTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CmdHelp;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
    }
}
