namespace NorvoFen.DesktopDesigner.UI.Layouts
{
    using NorvoFen.DesktopDesigner.Properties;    

    partial class CopyLayoutNewNameForm
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyLayoutNewNameForm));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.newNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.currentLayoutNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.newDescriptionTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.newNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentLayoutNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newDescriptionTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // newNameTextBox
            // 
            resources.ApplyResources(this.newNameTextBox, "newNameTextBox");
            this.newNameTextBox.BackgroundImage = null;
            this.newNameTextBox.EditValue = null;
            this.newNameTextBox.Name = "newNameTextBox";
            // 
            // newNameTextBox.Properties
            // 
            this.newNameTextBox.Properties.AccessibleDescription = null;
            this.newNameTextBox.Properties.AccessibleName = null;
            this.newNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("newNameTextBox.Properties.AutoHeight")));
            this.newNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("newNameTextBox.Properties.Mask.AutoComplete")));
            this.newNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("newNameTextBox.Properties.Mask.BeepOnError")));
            this.newNameTextBox.Properties.Mask.EditMask = resources.GetString("newNameTextBox.Properties.Mask.EditMask");
            this.newNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("newNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.newNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("newNameTextBox.Properties.Mask.MaskType")));
            this.newNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("newNameTextBox.Properties.Mask.PlaceHolder")));
            this.newNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("newNameTextBox.Properties.Mask.SaveLiteral")));
            this.newNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("newNameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.newNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("newNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.newNameTextBox.Properties.NullValuePrompt = resources.GetString("newNameTextBox.Properties.NullValuePrompt");
            this.newNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("newNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.newNameTextBox.TextChanged += new System.EventHandler(this.newNameTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // currentLayoutNameTextBox
            // 
            resources.ApplyResources(this.currentLayoutNameTextBox, "currentLayoutNameTextBox");
            this.currentLayoutNameTextBox.BackgroundImage = null;
            this.currentLayoutNameTextBox.EditValue = null;
            this.currentLayoutNameTextBox.Name = "currentLayoutNameTextBox";
            // 
            // currentLayoutNameTextBox.Properties
            // 
            this.currentLayoutNameTextBox.Properties.AccessibleDescription = null;
            this.currentLayoutNameTextBox.Properties.AccessibleName = null;
            this.currentLayoutNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("currentLayoutNameTextBox.Properties.AutoHeight")));
            this.currentLayoutNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.AutoComplete")));
            this.currentLayoutNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.BeepOnError")));
            this.currentLayoutNameTextBox.Properties.Mask.EditMask = resources.GetString("currentLayoutNameTextBox.Properties.Mask.EditMask");
            this.currentLayoutNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.currentLayoutNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.MaskType")));
            this.currentLayoutNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.PlaceHolder")));
            this.currentLayoutNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.SaveLiteral")));
            this.currentLayoutNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.currentLayoutNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("currentLayoutNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.currentLayoutNameTextBox.Properties.NullValuePrompt = resources.GetString("currentLayoutNameTextBox.Properties.NullValuePrompt");
            this.currentLayoutNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("currentLayoutNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.currentLayoutNameTextBox.Properties.ReadOnly = true;
            this.currentLayoutNameTextBox.TabStop = false;
            this.currentLayoutNameTextBox.TextChanged += new System.EventHandler(this.newNameTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // newDescriptionTextBox
            // 
            resources.ApplyResources(this.newDescriptionTextBox, "newDescriptionTextBox");
            this.newDescriptionTextBox.BackgroundImage = null;
            this.newDescriptionTextBox.EditValue = null;
            this.newDescriptionTextBox.Name = "newDescriptionTextBox";
            // 
            // newDescriptionTextBox.Properties
            // 
            this.newDescriptionTextBox.Properties.AccessibleDescription = null;
            this.newDescriptionTextBox.Properties.AccessibleName = null;
            this.newDescriptionTextBox.Properties.NullValuePrompt = resources.GetString("newDescriptionTextBox.Properties.NullValuePrompt");
            this.newDescriptionTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("newDescriptionTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.newDescriptionTextBox.TextChanged += new System.EventHandler(this.newNameTextBox_TextChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.currentLayoutNameTextBox);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.newDescriptionTextBox);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.newNameTextBox);
            this.panelControl1.Name = "panelControl1";
            // 
            // CopyLayoutNewNameForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyLayoutNewNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CopyLayoutNewNameForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CopyLayoutNewNameForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.newNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentLayoutNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newDescriptionTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit newNameTextBox;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit currentLayoutNameTextBox;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.MemoEdit newDescriptionTextBox;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
