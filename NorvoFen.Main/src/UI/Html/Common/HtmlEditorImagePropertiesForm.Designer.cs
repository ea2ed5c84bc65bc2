using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Html.Common
{
	public partial class HtmlEditorImagePropertiesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (HtmlEditorImagePropertiesForm));
            this.imageControl = new NorvoFen.Main.UI.PageItems.PageItemDataInputs.ImageEnterUserControl ();
            this.lockDistanceCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit ();
            this.pictureBox1 = new System.Windows.Forms.PictureBox ();
            this.distanceBottomSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit ();
            this.distanceTopSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit ();
            this.distanceRightSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit ();
            this.distanceLeftSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit ();
            this.alignmentComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit ();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl ();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl ();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton ();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton ();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl ();
            this.lineUserControl1 = new SolsaRel.General.LineUserControl ();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel ();
            ((System.ComponentModel.ISupportInitialize)(this.lockDistanceCheckEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceBottomSpinEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceTopSpinEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceRightSpinEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceLeftSpinEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.alignmentComboBox.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit ();
            this.panelControl1.SuspendLayout ();
            this.formBottomPanel1.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // imageControl
            // 
            resources.ApplyResources (this.imageControl, "imageControl");
            this.imageControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject ("imageControl.Appearance.BackColor")));
            this.imageControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("imageControl.Appearance.Font")));
            this.imageControl.Appearance.Options.UseBackColor = true;
            this.imageControl.Appearance.Options.UseFont = true;
            this.imageControl.FilterCategory = null;
            this.imageControl.FilterName = null;
            this.imageControl.ImageObjectID = null;
            this.imageControl.IsModified = false;
            this.imageControl.Name = "imageControl";
            // 
            // lockDistanceCheckEdit
            // 
            resources.ApplyResources (this.lockDistanceCheckEdit, "lockDistanceCheckEdit");
            this.lockDistanceCheckEdit.Name = "lockDistanceCheckEdit";
            this.lockDistanceCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("lockDistanceCheckEdit.Properties.Appearance.Font")));
            this.lockDistanceCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.lockDistanceCheckEdit.Properties.AutoWidth = true;
            this.lockDistanceCheckEdit.Properties.Caption = resources.GetString ("lockDistanceCheckEdit.Properties.Caption");
            this.lockDistanceCheckEdit.CheckedChanged += new System.EventHandler (this.lockDistanceCheckEdit_CheckedChanged);
            // 
            // pictureBox1
            // 
            resources.ApplyResources (this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // distanceBottomSpinEdit
            // 
            resources.ApplyResources (this.distanceBottomSpinEdit, "distanceBottomSpinEdit");
            this.distanceBottomSpinEdit.Name = "distanceBottomSpinEdit";
            this.distanceBottomSpinEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("distanceBottomSpinEdit.Properties.Appearance.Font")));
            this.distanceBottomSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.distanceBottomSpinEdit.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[]{
            new DevExpress.XtraEditors.Controls.EditorButton ()});
            this.distanceBottomSpinEdit.Properties.IsFloatValue = false;
            this.distanceBottomSpinEdit.Properties.Mask.EditMask = resources.GetString ("distanceBottomSpinEdit.Properties.Mask.EditMask");
            this.distanceBottomSpinEdit.Properties.MaxValue = new decimal (new int[]{
            100,
            0,
            0,
            0});
            // 
            // distanceTopSpinEdit
            // 
            resources.ApplyResources (this.distanceTopSpinEdit, "distanceTopSpinEdit");
            this.distanceTopSpinEdit.Name = "distanceTopSpinEdit";
            this.distanceTopSpinEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("distanceTopSpinEdit.Properties.Appearance.Font")));
            this.distanceTopSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.distanceTopSpinEdit.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[]{
            new DevExpress.XtraEditors.Controls.EditorButton ()});
            this.distanceTopSpinEdit.Properties.IsFloatValue = false;
            this.distanceTopSpinEdit.Properties.Mask.EditMask = resources.GetString ("distanceTopSpinEdit.Properties.Mask.EditMask");
            this.distanceTopSpinEdit.Properties.MaxValue = new decimal (new int[]{
            100,
            0,
            0,
            0});
            this.distanceTopSpinEdit.EditValueChanged += new System.EventHandler (this.distanceTopSpinEdit_EditValueChanged);
            // 
            // distanceRightSpinEdit
            // 
            resources.ApplyResources (this.distanceRightSpinEdit, "distanceRightSpinEdit");
            this.distanceRightSpinEdit.Name = "distanceRightSpinEdit";
            this.distanceRightSpinEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("distanceRightSpinEdit.Properties.Appearance.Font")));
            this.distanceRightSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.distanceRightSpinEdit.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[]{
            new DevExpress.XtraEditors.Controls.EditorButton ()});
            this.distanceRightSpinEdit.Properties.IsFloatValue = false;
            this.distanceRightSpinEdit.Properties.Mask.EditMask = resources.GetString ("distanceRightSpinEdit.Properties.Mask.EditMask");
            this.distanceRightSpinEdit.Properties.MaxValue = new decimal (new int[]{
            100,
            0,
            0,
            0});
            // 
            // distanceLeftSpinEdit
            // 
            resources.ApplyResources (this.distanceLeftSpinEdit, "distanceLeftSpinEdit");
            this.distanceLeftSpinEdit.Name = "distanceLeftSpinEdit";
            this.distanceLeftSpinEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("distanceLeftSpinEdit.Properties.Appearance.Font")));
            this.distanceLeftSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.distanceLeftSpinEdit.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[]{
            new DevExpress.XtraEditors.Controls.EditorButton ()});
            this.distanceLeftSpinEdit.Properties.IsFloatValue = false;
            this.distanceLeftSpinEdit.Properties.Mask.EditMask = resources.GetString ("distanceLeftSpinEdit.Properties.Mask.EditMask");
            this.distanceLeftSpinEdit.Properties.MaxValue = new decimal (new int[]{
            100,
            0,
            0,
            0});
            // 
            // alignmentComboBox
            // 
            resources.ApplyResources (this.alignmentComboBox, "alignmentComboBox");
            this.alignmentComboBox.Name = "alignmentComboBox";
            this.alignmentComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("alignmentComboBox.Properties.Appearance.Font")));
            this.alignmentComboBox.Properties.Appearance.Options.UseFont = true;
            this.alignmentComboBox.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[]{
            new DevExpress.XtraEditors.Controls.EditorButton (((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject ("alignmentComboBox.Properties.Buttons"))))});
            this.alignmentComboBox.Properties.DropDownRows = 20;
            this.alignmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("label2.Appearance.Font")));
            resources.ApplyResources (this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("label3.Appearance.Font")));
            resources.ApplyResources (this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonOK
            // 
            resources.ApplyResources (this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler (this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources (this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject ("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add (this.lockDistanceCheckEdit);
            this.panelControl1.Controls.Add (this.lineUserControl1);
            this.panelControl1.Controls.Add (this.pictureBox1);
            this.panelControl1.Controls.Add (this.distanceBottomSpinEdit);
            this.panelControl1.Controls.Add (this.imageControl);
            this.panelControl1.Controls.Add (this.distanceTopSpinEdit);
            this.panelControl1.Controls.Add (this.distanceRightSpinEdit);
            this.panelControl1.Controls.Add (this.alignmentComboBox);
            this.panelControl1.Controls.Add (this.distanceLeftSpinEdit);
            this.panelControl1.Controls.Add (this.label3);
            this.panelControl1.Controls.Add (this.label2);
            resources.ApplyResources (this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // lineUserControl1
            // 
            resources.ApplyResources (this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add (this.buttonCancel);
            this.formBottomPanel1.Controls.Add (this.buttonOK);
            resources.ApplyResources (this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size (16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size (0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // HtmlEditorImagePropertiesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject ("HtmlEditorImagePropertiesForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources (this, "$this");
            this.Controls.Add (this.panelControl1);
            this.Controls.Add (this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HtmlEditorImagePropertiesForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.HtmlEditorImagePropertiesForm_FormClosing);
            this.Load += new System.EventHandler (this.HtmlEditorImagePropertiesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lockDistanceCheckEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceBottomSpinEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceTopSpinEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceRightSpinEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.distanceLeftSpinEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.alignmentComboBox.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit ();
            this.panelControl1.ResumeLayout (false);
            this.panelControl1.PerformLayout ();
            this.formBottomPanel1.ResumeLayout (false);
            this.ResumeLayout (false);

        }

		#endregion

        private NorvoFen.Main.UI.PageItems.PageItemDataInputs.ImageEnterUserControl imageControl;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit alignmentComboBox;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit distanceBottomSpinEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit distanceTopSpinEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit distanceLeftSpinEdit;
        private PictureBox pictureBox1;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit distanceRightSpinEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit lockDistanceCheckEdit;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.General.LineUserControl lineUserControl1;
    }
}
