namespace NorvoFen.DesktopDesigner.UI.Themes
{
    partial class ThemeSingleColorEditControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThemeSingleColorEditControl));
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.colorPanel = new System.Windows.Forms.Panel();
            this.colorAccentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.colorNameTextEdit = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAccentCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainerEdit1
            // 
            resources.ApplyResources(this.popupContainerEdit1, "popupContainerEdit1");
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit1.Properties.Buttons"))))
            });
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            // 
            // popupContainerControl1
            // 
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // colorPanel
            // 
            this.colorPanel.BackColor = System.Drawing.Color.Red;
            this.colorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.colorPanel, "colorPanel");
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Click += new System.EventHandler(this.colorPanel_Click);
            // 
            // colorAccentCheckEdit
            // 
            resources.ApplyResources(this.colorAccentCheckEdit, "colorAccentCheckEdit");
            this.colorAccentCheckEdit.Name = "colorAccentCheckEdit";
            this.colorAccentCheckEdit.Properties.AutoWidth = true;
            this.colorAccentCheckEdit.Properties.Caption = resources.GetString("colorAccentCheckEdit.Properties.Caption");
            this.colorAccentCheckEdit.CheckedChanged += new System.EventHandler(this.colorAccentCheckEdit_CheckedChanged);
            // 
            // colorNameTextEdit
            // 
            this.colorNameTextEdit.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorNameTextEdit.Appearance.BackColor")));
            this.colorNameTextEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.colorNameTextEdit, "colorNameTextEdit");
            this.colorNameTextEdit.Name = "colorNameTextEdit";
            this.colorNameTextEdit.Click += new System.EventHandler(this.colorNameTextEdit_Click);
            // 
            // ThemeSingleColorEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorNameTextEdit);
            this.Controls.Add(this.colorAccentCheckEdit);
            this.Controls.Add(this.colorPanel);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.popupContainerEdit1);
            this.Name = "ThemeSingleColorEditControl";
            this.Load += new System.EventHandler(this.ThemeSingleColorEditControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAccentCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private System.Windows.Forms.Panel colorPanel;
        private DevExpress.XtraEditors.CheckEdit colorAccentCheckEdit;
        private DevExpress.XtraEditors.LabelControl colorNameTextEdit;
    }
}
