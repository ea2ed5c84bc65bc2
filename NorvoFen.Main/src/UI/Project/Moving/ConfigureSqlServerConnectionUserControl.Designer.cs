using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;

namespace NorvoFen.Main.Project.Moving
{
  partial class ConfigureSqlServerConnectionUserControl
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureSqlServerConnectionUserControl));
      this.userNameTextBox = new MyTextEdit();
      this.labelForName = new MyLabelControl();
      this.labelControl1 = new MyLabelControl();
      this.labelControl2 = new MyLabelControl();
      this.passwordTextBox = new MyTextEdit();
      this.databaseComboBox = new MyComboBoxEdit();
      this.authenticationComboBox = new MyComboBoxEdit();
      this.serverNameComboBox = new MyComboBoxEdit();
      this.buttonNewDB = new MySimpleButton();
      this.buttonRefresh = new MySimpleButton();
      this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
      this.labelControl3 = new MyLabelControl();
      this.labelControl4 = new MyLabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.databaseComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.authenticationComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.serverNameComboBox.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // userNameTextBox
      // 
      resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
      this.userNameTextBox.Name = "userNameTextBox";
      this.userNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userNameTextBox.Properties.Appearance.Font")));
      this.userNameTextBox.Properties.Appearance.Options.UseFont = true;
      this.userNameTextBox.EditValueChanged += new System.EventHandler(this.userNameTextBox_TextChanged);
      // 
      // labelForName
      // 
      this.labelForName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelForName.Appearance.Font")));
      resources.ApplyResources(this.labelForName, "labelForName");
      this.labelForName.Name = "labelForName";
      // 
      // labelControl1
      // 
      this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // passwordTextBox
      // 
      resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
      this.passwordTextBox.Name = "passwordTextBox";
      this.passwordTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("passwordTextBox.Properties.Appearance.Font")));
      this.passwordTextBox.Properties.Appearance.Options.UseFont = true;
      this.passwordTextBox.Properties.PasswordChar = '●';
      this.passwordTextBox.EditValueChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
      // 
      // databaseComboBox
      // 
      resources.ApplyResources(this.databaseComboBox, "databaseComboBox");
      this.databaseComboBox.Name = "databaseComboBox";
      this.databaseComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("databaseComboBox.Properties.Appearance.Font")));
      this.databaseComboBox.Properties.Appearance.Options.UseFont = true;
      this.databaseComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("databaseComboBox.Properties.Buttons"))))});
      this.databaseComboBox.Properties.DropDownRows = 20;
      this.databaseComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.databaseComboBox.SelectedIndexChanged += new System.EventHandler(this.databaseComboBox_SelectedIndexChanged);
      this.databaseComboBox.Popup += new System.EventHandler(this.databaseComboBox_DropDown);
      this.databaseComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.databaseComboBox_QueryPopUp);
      // 
      // authenticationComboBox
      // 
      resources.ApplyResources(this.authenticationComboBox, "authenticationComboBox");
      this.authenticationComboBox.Name = "authenticationComboBox";
      this.authenticationComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("authenticationComboBox.Properties.Appearance.Font")));
      this.authenticationComboBox.Properties.Appearance.Options.UseFont = true;
      this.authenticationComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("authenticationComboBox.Properties.Buttons"))))});
      this.authenticationComboBox.Properties.DropDownRows = 20;
      this.authenticationComboBox.Properties.Items.AddRange(new object[] {
            resources.GetString("authenticationComboBox.Properties.Items"),
            resources.GetString("authenticationComboBox.Properties.Items1")});
      this.authenticationComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.authenticationComboBox.SelectedIndexChanged += new System.EventHandler(this.authenticationComboBox_SelectedIndexChanged);
      // 
      // serverNameComboBox
      // 
      resources.ApplyResources(this.serverNameComboBox, "serverNameComboBox");
      this.serverNameComboBox.Name = "serverNameComboBox";
      this.serverNameComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("serverNameComboBox.Properties.Appearance.Font")));
      this.serverNameComboBox.Properties.Appearance.Options.UseFont = true;
      this.serverNameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("serverNameComboBox.Properties.Buttons"))))});
      this.serverNameComboBox.Properties.DropDownRows = 20;
      this.serverNameComboBox.SelectedIndexChanged += new System.EventHandler(this.serverNameComboBox_SelectedIndexChanged);
      this.serverNameComboBox.Popup += new System.EventHandler(this.serverNameComboBox_DropDown);
      this.serverNameComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.serverNameComboBox_QueryPopUp);
      this.serverNameComboBox.TextChanged += new System.EventHandler(this.serverNameTextBox_TextChanged);
      // 
      // buttonNewDB
      // 
      resources.ApplyResources(this.buttonNewDB, "buttonNewDB");
      this.buttonNewDB.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNewDB.Appearance.Font")));
      this.buttonNewDB.Appearance.Options.UseFont = true;
      this.buttonNewDB.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewDB.Image")));
      this.buttonNewDB.Name = "buttonNewDB";
      this.buttonNewDB.WantDrawFocusRectangle = true;
      this.buttonNewDB.Click += new System.EventHandler(this.buttonNewDB_Click);
      // 
      // buttonRefresh
      // 
      resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
      this.buttonRefresh.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRefresh.Appearance.Font")));
      this.buttonRefresh.Appearance.Options.UseFont = true;
      this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
      this.buttonRefresh.Name = "buttonRefresh";
      this.buttonRefresh.WantDrawFocusRectangle = true;
      this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
      // 
      // labelControl3
      // 
      this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // labelControl4
      // 
      this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // ConfigureSqlServerConnectionUserControl
      // 
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ConfigureSqlServerConnectionUserControl.Appearance.Font")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.buttonRefresh);
      this.Controls.Add(this.buttonNewDB);
      this.Controls.Add(this.serverNameComboBox);
      this.Controls.Add(this.authenticationComboBox);
      this.Controls.Add(this.databaseComboBox);
      this.Controls.Add(this.passwordTextBox);
      this.Controls.Add(this.userNameTextBox);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.labelForName);
      this.Name = "ConfigureSqlServerConnectionUserControl";
      resources.ApplyResources(this, "$this");
      this.Load += new System.EventHandler(this.configureSqlServerConnectionUserControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.databaseComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.authenticationComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.serverNameComboBox.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private MyLabelControl labelForName;
    private MyLabelControl labelControl1;
    private MyLabelControl labelControl2;
    private MyTextEdit userNameTextBox;
    private MyTextEdit passwordTextBox;
    private MyComboBoxEdit databaseComboBox;
    private MyComboBoxEdit authenticationComboBox;
    private MyComboBoxEdit serverNameComboBox;
    private MySimpleButton buttonNewDB;
    private MySimpleButton buttonRefresh;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private MyLabelControl labelControl3;
    private MyLabelControl labelControl4;


  }
}
