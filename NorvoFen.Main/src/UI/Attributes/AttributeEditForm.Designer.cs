namespace NorvoFen.Main.UI.Attributes {
    
    
    /// <summary>
    ///Represents the AttributeEditForm class.
    ///</summary>
    public partial class AttributeEditForm {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvoFen.Main.UI.Attributes.AttributeEditForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.nameTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.dynamicDialogPartControl = new NorvoFen.Main.UI.PageItems.Common.Main.PageItemSurfaceEditorUserControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonFullDialog = new SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.nameTextEdit);
            this.panelControl1.Controls.Add(this.dynamicDialogPartControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // nameTextEdit
            // 
            resources.ApplyResources(this.nameTextEdit, "nameTextEdit");
            this.nameTextEdit.Bold = false;
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Properties.AccessibleDescription = resources.GetString("nameTextEdit.Properties.AccessibleDescription");
            this.nameTextEdit.Properties.AccessibleName = resources.GetString("nameTextEdit.Properties.AccessibleName");
            this.nameTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextEdit.Properties.Appearance.Font")));
            this.nameTextEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameTextEdit.Properties.Appearance.GradientMode")));
            this.nameTextEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameTextEdit.Properties.Appearance.Image")));
            this.nameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.nameTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextEdit.Properties.AutoHeight")));
            this.nameTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("nameTextEdit.Properties.Mask.AutoComplete")));
            this.nameTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameTextEdit.Properties.Mask.BeepOnError")));
            this.nameTextEdit.Properties.Mask.EditMask = resources.GetString("nameTextEdit.Properties.Mask.EditMask");
            this.nameTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameTextEdit.Properties.Mask.IgnoreMaskBlank")));
            this.nameTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("nameTextEdit.Properties.Mask.MaskType")));
            this.nameTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameTextEdit.Properties.Mask.PlaceHolder")));
            this.nameTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameTextEdit.Properties.Mask.SaveLiteral")));
            this.nameTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameTextEdit.Properties.Mask.ShowPlaceHolders")));
            this.nameTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.nameTextEdit.Properties.NullValuePrompt = resources.GetString("nameTextEdit.Properties.NullValuePrompt");
            this.nameTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextEdit.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // dynamicDialogPartControl
            // 
            resources.ApplyResources(this.dynamicDialogPartControl, "dynamicDialogPartControl");
            this.dynamicDialogPartControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dynamicDialogPartControl.Appearance.BackColor")));
            this.dynamicDialogPartControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dynamicDialogPartControl.Appearance.Font")));
            this.dynamicDialogPartControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dynamicDialogPartControl.Appearance.GradientMode")));
            this.dynamicDialogPartControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dynamicDialogPartControl.Appearance.Image")));
            this.dynamicDialogPartControl.Appearance.Options.UseBackColor = true;
            this.dynamicDialogPartControl.Appearance.Options.UseFont = true;
            this.dynamicDialogPartControl.Name = "dynamicDialogPartControl";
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
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonFullDialog);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonFullDialog
            // 
            this.buttonFullDialog.AllowAutoWidth = true;
            resources.ApplyResources(this.buttonFullDialog, "buttonFullDialog");
            this.buttonFullDialog.CausesValidation = false;
            this.buttonFullDialog.Name = "buttonFullDialog";
            this.buttonFullDialog.Properties.AccessibleDescription = resources.GetString("buttonFullDialog.Properties.AccessibleDescription");
            this.buttonFullDialog.Properties.AccessibleName = resources.GetString("buttonFullDialog.Properties.AccessibleName");
            this.buttonFullDialog.Properties.AllowFocused = false;
            this.buttonFullDialog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.BackColor")));
            this.buttonFullDialog.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonFullDialog.Properties.Appearance.Font")));
            this.buttonFullDialog.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("buttonFullDialog.Properties.Appearance.ForeColor")));
            this.buttonFullDialog.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonFullDialog.Properties.Appearance.GradientMode")));
            this.buttonFullDialog.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonFullDialog.Properties.Appearance.Image")));
            this.buttonFullDialog.Properties.Appearance.Options.UseBackColor = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseFont = true;
            this.buttonFullDialog.Properties.Appearance.Options.UseForeColor = true;
            this.buttonFullDialog.Properties.AutoHeight = ((bool)(resources.GetObject("buttonFullDialog.Properties.AutoHeight")));
            this.buttonFullDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonFullDialog.Properties.Caption = resources.GetString("buttonFullDialog.Properties.Caption");
            this.buttonFullDialog.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonFullDialog.Properties.Mask.AutoComplete")));
            this.buttonFullDialog.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.BeepOnError")));
            this.buttonFullDialog.Properties.Mask.EditMask = resources.GetString("buttonFullDialog.Properties.Mask.EditMask");
            this.buttonFullDialog.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.IgnoreMaskBlank")));
            this.buttonFullDialog.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonFullDialog.Properties.Mask.MaskType")));
            this.buttonFullDialog.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonFullDialog.Properties.Mask.PlaceHolder")));
            this.buttonFullDialog.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.SaveLiteral")));
            this.buttonFullDialog.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.ShowPlaceHolders")));
            this.buttonFullDialog.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonFullDialog.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonFullDialog.Properties.NullValuePrompt = resources.GetString("buttonFullDialog.Properties.NullValuePrompt");
            this.buttonFullDialog.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonFullDialog.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonFullDialog.Properties.ReadOnly = true;
            this.buttonFullDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonFullDialog_OpenLink);
            // 
            // AttributeEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributeEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttributeEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttributeEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeEditForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.attributeEditForm_FormClosing);
            this.Load += new System.EventHandler(this.attributeEditForm_Load);
            this.Shown += new System.EventHandler(this.AttributeEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private NorvoFen.Main.UI.PageItems.Common.Main.PageItemSurfaceEditorUserControl dynamicDialogPartControl;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit nameTextEdit;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit buttonFullDialog;
    }
}
