namespace NorvoFen.Main.UI.ColorManagement {
    partial class ColorSelectOptionsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvoFen.Main.UI.ColorManagement.ColorSelectOptionsForm));
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.displayNoColorCodeRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.displayRgbRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.displayHexRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.displayNoColorCodeRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayRgbRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayHexRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // displayNoColorCodeRadioButton
            // 
            resources.ApplyResources(this.displayNoColorCodeRadioButton, "displayNoColorCodeRadioButton");
            this.displayNoColorCodeRadioButton.Name = "displayNoColorCodeRadioButton";
            this.displayNoColorCodeRadioButton.Properties.AccessibleDescription = resources.GetString("displayNoColorCodeRadioButton.Properties.AccessibleDescription");
            this.displayNoColorCodeRadioButton.Properties.AccessibleName = resources.GetString("displayNoColorCodeRadioButton.Properties.AccessibleName");
            this.displayNoColorCodeRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("displayNoColorCodeRadioButton.Properties.Appearance.Font")));
            this.displayNoColorCodeRadioButton.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("displayNoColorCodeRadioButton.Properties.Appearance.GradientMode")));
            this.displayNoColorCodeRadioButton.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("displayNoColorCodeRadioButton.Properties.Appearance.Image")));
            this.displayNoColorCodeRadioButton.Properties.Appearance.Options.UseFont = true;
            this.displayNoColorCodeRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("displayNoColorCodeRadioButton.Properties.AutoHeight")));
            this.displayNoColorCodeRadioButton.Properties.AutoWidth = true;
            this.displayNoColorCodeRadioButton.Properties.Caption = resources.GetString("displayNoColorCodeRadioButton.Properties.Caption");
            this.displayNoColorCodeRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.displayNoColorCodeRadioButton.Properties.DisplayValueChecked = resources.GetString("displayNoColorCodeRadioButton.Properties.DisplayValueChecked");
            this.displayNoColorCodeRadioButton.Properties.DisplayValueGrayed = resources.GetString("displayNoColorCodeRadioButton.Properties.DisplayValueGrayed");
            this.displayNoColorCodeRadioButton.Properties.DisplayValueUnchecked = resources.GetString("displayNoColorCodeRadioButton.Properties.DisplayValueUnchecked");
            this.displayNoColorCodeRadioButton.Properties.RadioGroupIndex = 1;
            this.displayNoColorCodeRadioButton.TabStop = false;
            // 
            // displayRgbRadioButton
            // 
            resources.ApplyResources(this.displayRgbRadioButton, "displayRgbRadioButton");
            this.displayRgbRadioButton.Name = "displayRgbRadioButton";
            this.displayRgbRadioButton.Properties.AccessibleDescription = resources.GetString("displayRgbRadioButton.Properties.AccessibleDescription");
            this.displayRgbRadioButton.Properties.AccessibleName = resources.GetString("displayRgbRadioButton.Properties.AccessibleName");
            this.displayRgbRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("displayRgbRadioButton.Properties.Appearance.Font")));
            this.displayRgbRadioButton.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("displayRgbRadioButton.Properties.Appearance.GradientMode")));
            this.displayRgbRadioButton.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("displayRgbRadioButton.Properties.Appearance.Image")));
            this.displayRgbRadioButton.Properties.Appearance.Options.UseFont = true;
            this.displayRgbRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("displayRgbRadioButton.Properties.AutoHeight")));
            this.displayRgbRadioButton.Properties.AutoWidth = true;
            this.displayRgbRadioButton.Properties.Caption = resources.GetString("displayRgbRadioButton.Properties.Caption");
            this.displayRgbRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.displayRgbRadioButton.Properties.DisplayValueChecked = resources.GetString("displayRgbRadioButton.Properties.DisplayValueChecked");
            this.displayRgbRadioButton.Properties.DisplayValueGrayed = resources.GetString("displayRgbRadioButton.Properties.DisplayValueGrayed");
            this.displayRgbRadioButton.Properties.DisplayValueUnchecked = resources.GetString("displayRgbRadioButton.Properties.DisplayValueUnchecked");
            this.displayRgbRadioButton.Properties.RadioGroupIndex = 1;
            this.displayRgbRadioButton.TabStop = false;
            // 
            // displayHexRadioButton
            // 
            resources.ApplyResources(this.displayHexRadioButton, "displayHexRadioButton");
            this.displayHexRadioButton.Name = "displayHexRadioButton";
            this.displayHexRadioButton.Properties.AccessibleDescription = resources.GetString("displayHexRadioButton.Properties.AccessibleDescription");
            this.displayHexRadioButton.Properties.AccessibleName = resources.GetString("displayHexRadioButton.Properties.AccessibleName");
            this.displayHexRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("displayHexRadioButton.Properties.Appearance.Font")));
            this.displayHexRadioButton.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("displayHexRadioButton.Properties.Appearance.GradientMode")));
            this.displayHexRadioButton.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("displayHexRadioButton.Properties.Appearance.Image")));
            this.displayHexRadioButton.Properties.Appearance.Options.UseFont = true;
            this.displayHexRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("displayHexRadioButton.Properties.AutoHeight")));
            this.displayHexRadioButton.Properties.AutoWidth = true;
            this.displayHexRadioButton.Properties.Caption = resources.GetString("displayHexRadioButton.Properties.Caption");
            this.displayHexRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.displayHexRadioButton.Properties.DisplayValueChecked = resources.GetString("displayHexRadioButton.Properties.DisplayValueChecked");
            this.displayHexRadioButton.Properties.DisplayValueGrayed = resources.GetString("displayHexRadioButton.Properties.DisplayValueGrayed");
            this.displayHexRadioButton.Properties.DisplayValueUnchecked = resources.GetString("displayHexRadioButton.Properties.DisplayValueUnchecked");
            this.displayHexRadioButton.Properties.RadioGroupIndex = 1;
            this.displayHexRadioButton.TabStop = false;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.displayNoColorCodeRadioButton);
            this.panelControl1.Controls.Add(this.displayRgbRadioButton);
            this.panelControl1.Controls.Add(this.displayHexRadioButton);
            this.panelControl1.Name = "panelControl1";
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // ColorSelectOptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ColorSelectOptionsForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ColorSelectOptionsForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ColorSelectOptionsForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorSelectOptionsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColorSelectOptionsForm_FormClosing);
            this.Load += new System.EventHandler(this.ColorSelectOptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.displayNoColorCodeRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayRgbRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayHexRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit displayNoColorCodeRadioButton;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit displayRgbRadioButton;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit displayHexRadioButton;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
