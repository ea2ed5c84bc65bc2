namespace NorvoFen.Main.UI.Assets.FormsNew.Main
{
    partial class FurtherFormOptionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FurtherFormOptionsForm));
            panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.errorUrlControl = new PageItems.PageItemDataInputs.UrlEnterUserControl();
            this.successUrlControl = new PageItems.PageItemDataInputs.UrlEnterUserControl();
            labelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            scriptComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(scriptComboBox.Properties)).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor"));
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(this.errorUrlControl);
            panelControl1.Controls.Add(this.successUrlControl);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(labelControl9);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(scriptComboBox);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // errorUrlControl
            // 
            resources.ApplyResources(this.errorUrlControl, "errorUrlControl");
            this.errorUrlControl.Appearance.BackColor = (System.Drawing.Color)(resources.GetObject("errorUrlControl.Appearance.BackColor"));
            this.errorUrlControl.Appearance.Font = (System.Drawing.Font)(resources.GetObject("errorUrlControl.Appearance.Font"));
            this.errorUrlControl.Appearance.Options.UseBackColor = true;
            this.errorUrlControl.Appearance.Options.UseFont = true;
            this.errorUrlControl.IsModified = true;
            this.errorUrlControl.Name = "errorUrlControl";
            this.errorUrlControl.ValueChanged += new System.EventHandler(this.errorUrlControl_ValueChanged);
            // 
            // successUrlControl
            // 
            resources.ApplyResources(this.successUrlControl, "successUrlControl");
            this.successUrlControl.Appearance.BackColor = (System.Drawing.Color)(resources.GetObject("successUrlControl.Appearance.BackColor"));
            this.successUrlControl.Appearance.Font = (System.Drawing.Font)(resources.GetObject("successUrlControl.Appearance.Font"));
            this.successUrlControl.Appearance.Options.UseBackColor = true;
            this.successUrlControl.Appearance.Options.UseFont = true;
            this.successUrlControl.IsModified = true;
            this.successUrlControl.Name = "successUrlControl";
            this.successUrlControl.ValueChanged += new System.EventHandler(this.successUrlControl_ValueChanged);
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = (System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font"));
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = (System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font"));
            resources.ApplyResources(labelControl9, "labelControl9");
            labelControl9.Name = "labelControl9";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = (System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font"));
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // scriptComboBox
            // 
            resources.ApplyResources(scriptComboBox, "scriptComboBox");
            scriptComboBox.Name = "scriptComboBox";
            scriptComboBox.Properties.Appearance.Font = (System.Drawing.Font)(resources.GetObject("scriptComboBox.Properties.Appearance.Font"));
            scriptComboBox.Properties.Appearance.Options.UseFont = true;
            scriptComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("scriptComboBox.Properties.Buttons")))});
            scriptComboBox.Properties.DropDownRows = 20;
            scriptComboBox.SelectedIndexChanged += new System.EventHandler(this.scriptComboBox_SelectedIndexChanged);
            scriptComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.scriptComboBox_QueryPopUp);
            scriptComboBox.EditValueChanged += new System.EventHandler(this.scriptComboBox_EditValueChanged);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = (System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font"));
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = (System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font"));
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
            formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            formBottomPanel1.Name = "formBottomPanel1";
            // 
            // FurtherFormOptionsForm
            // 
            AcceptButton = buttonOK;
            Appearance.Font = (System.Drawing.Font)(resources.GetObject("FurtherFormOptionsForm.Appearance.Font"));
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FurtherFormOptionsForm";
            ShowInTaskbar = false;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FurtherFormOptionsForm_FormClosing);
            Load += new System.EventHandler(this.FurtherFormOptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(scriptComboBox.Properties)).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private PageItems.PageItemDataInputs.UrlEnterUserControl errorUrlControl;
        private PageItems.PageItemDataInputs.UrlEnterUserControl successUrlControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit scriptComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl4;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
