namespace NorvoFen.Main.UI.Web.Settings
{
    partial class ConfigureExtraMenuForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureExtraMenuForm));
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.CmdHelp = new System.Windows.Forms.Button();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.name3TextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.name2TextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.name1TextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.url3Control = new NorvoFen.Main.UI.PageItems.DataInputs.UrlEnterUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.url2Control = new NorvoFen.Main.UI.PageItems.DataInputs.UrlEnterUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.url1Control = new NorvoFen.Main.UI.PageItems.DataInputs.UrlEnterUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // CmdHelp
            // 
            resources.ApplyResources(this.CmdHelp, "CmdHelp");
            this.CmdHelp.Name = "CmdHelp";
            this.CmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // CmdCancel
            // 
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.name3TextBox);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.name2TextBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.name1TextBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.url3Control);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.url2Control);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.url1Control);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // name3TextBox
            // 
            resources.ApplyResources(this.name3TextBox, "name3TextBox");
            this.name3TextBox.Name = "name3TextBox";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // name2TextBox
            // 
            resources.ApplyResources(this.name2TextBox, "name2TextBox");
            this.name2TextBox.Name = "name2TextBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // name1TextBox
            // 
            resources.ApplyResources(this.name1TextBox, "name1TextBox");
            this.name1TextBox.Name = "name1TextBox";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // url3Control
            // 
            resources.ApplyResources(this.url3Control, "url3Control");
            this.url3Control.CanEnterGenericUrl = false;
            this.url3Control.CanEnterLinkTarget = false;
            this.url3Control.CanSelectFileAssets = false;
            this.url3Control.CanSelectLinkAssets = false;
            this.url3Control.CanSelectPageItems = false;
            this.url3Control.CanSelectPages = false;
            this.url3Control.ControlValue = null;
            this.url3Control.FilterCategory = null;
            this.url3Control.FilterName = null;
            this.url3Control.IsModified = true;
            this.url3Control.MinimumSize = new System.Drawing.Size(100, 26);
            this.url3Control.Name = "url3Control";
            this.url3Control.Target = null;
            this.url3Control.Url = null;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // url2Control
            // 
            resources.ApplyResources(this.url2Control, "url2Control");
            this.url2Control.CanEnterGenericUrl = false;
            this.url2Control.CanEnterLinkTarget = false;
            this.url2Control.CanSelectFileAssets = false;
            this.url2Control.CanSelectLinkAssets = false;
            this.url2Control.CanSelectPageItems = false;
            this.url2Control.CanSelectPages = false;
            this.url2Control.ControlValue = null;
            this.url2Control.FilterCategory = null;
            this.url2Control.FilterName = null;
            this.url2Control.IsModified = true;
            this.url2Control.MinimumSize = new System.Drawing.Size(100, 26);
            this.url2Control.Name = "url2Control";
            this.url2Control.Target = null;
            this.url2Control.Url = null;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // url1Control
            // 
            resources.ApplyResources(this.url1Control, "url1Control");
            this.url1Control.CanEnterGenericUrl = false;
            this.url1Control.CanEnterLinkTarget = false;
            this.url1Control.CanSelectFileAssets = false;
            this.url1Control.CanSelectLinkAssets = false;
            this.url1Control.CanSelectPageItems = false;
            this.url1Control.CanSelectPages = false;
            this.url1Control.ControlValue = null;
            this.url1Control.FilterCategory = null;
            this.url1Control.FilterName = null;
            this.url1Control.IsModified = true;
            this.url1Control.MinimumSize = new System.Drawing.Size(100, 26);
            this.url1Control.Name = "url1Control";
            this.url1Control.Target = null;
            this.url1Control.Url = null;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ConfigureExtraMenuForm
            // 
            this.AcceptButton = this.CmdOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.CmdHelp);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureExtraMenuForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ConfigureExtraMenuForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigureExtraMenuForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
        private System.Windows.Forms.Button CmdHelp;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox name1TextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private PageItems.DataInputs.UrlEnterUserControl url1Control;
        private System.Windows.Forms.TextBox name3TextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox name2TextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private PageItems.DataInputs.UrlEnterUserControl url3Control;
        private PageItems.DataInputs.UrlEnterUserControl url2Control;
    }
}
