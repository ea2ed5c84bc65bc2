namespace NorvoFen.Main.UI.ErrorHandling
{
    partial class TextBoxForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBoxForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.textTextBox = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.checkBox1 = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonCopy = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.button1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.textTextBox);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // textTextBox
            // 
            resources.ApplyResources(this.textTextBox, "textTextBox");
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textTextBox.Properties.Appearance.BackColor")));
            this.textTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textTextBox.Properties.Appearance.Font")));
            this.textTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.textTextBox.Properties.Appearance.Options.UseFont = true;
            this.textTextBox.Properties.HideSelection = false;
            this.textTextBox.Properties.ReadOnly = true;
            this.textTextBox.EditValueChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkBox1.Properties.Appearance.Font")));
            this.checkBox1.Properties.Appearance.Options.UseFont = true;
            this.checkBox1.Properties.AutoWidth = true;
            this.checkBox1.Properties.Caption = resources.GetString("checkBox1.Properties.Caption");
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCopy.Appearance.Font")));
            this.buttonCopy.Appearance.Options.UseFont = true;
            this.buttonCopy.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopy.Image")));
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.WantDrawFocusRectangle = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("button1.Appearance.Font")));
            this.button1.Appearance.Options.UseFont = true;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Name = "button1";
            this.button1.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.button1);
            this.formBottomPanel1.Controls.Add(this.checkBox1);
            this.formBottomPanel1.Controls.Add(this.buttonCopy);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // TextBoxForm
            // 
            this.AcceptButton = this.button1;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TextBoxForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button1;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextBoxForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextBoxForm_FormClosing);
            this.Load += new System.EventHandler(this.TextBoxForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit textTextBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit checkBox1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCopy;
        private SolsaRel.Skinning.CustomButton.MySimpleButton button1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
