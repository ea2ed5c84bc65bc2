using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Tools
{
    partial class TemplateProjectOpenForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateProjectOpenForm));
            this.TemplateProjectPathControl = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedComboBoxNew();
            this.TemplateProjectsControl = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.CmdOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.CmdCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.CmdBrowse = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.TemplateProjectPathControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TemplateProjectPathControl
            // 
            resources.ApplyResources(this.TemplateProjectPathControl, "TemplateProjectPathControl");
            this.TemplateProjectPathControl.ControlValue = "";
            this.TemplateProjectPathControl.Name = "TemplateProjectPathControl";
            this.TemplateProjectPathControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TemplateProjectPathControl.Properties.Appearance.Font")));
            this.TemplateProjectPathControl.Properties.Appearance.Options.UseFont = true;
            this.TemplateProjectPathControl.Properties.DropDownRows = 20;
            this.TemplateProjectPathControl.SelectedIndexChanged += new System.EventHandler(this.TemplateProjectPathControl_SelectedIndexChanged);
            this.TemplateProjectPathControl.TextChanged += new System.EventHandler(this.TemplateProjectPathControl_TextUpdate);
            this.TemplateProjectPathControl.Enter += new System.EventHandler(this.TemplateProjectPathControl_Enter);
            this.TemplateProjectPathControl.Leave += new System.EventHandler(this.TemplateProjectPathControl_Leave);
            // 
            // TemplateProjectsControl
            // 
            resources.ApplyResources(this.TemplateProjectsControl, "TemplateProjectsControl");
            this.TemplateProjectsControl.AutoCheckSelected = true;
            this.TemplateProjectsControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.TemplateProjectsControl.FullRowSelect = true;
            this.TemplateProjectsControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TemplateProjectsControl.HideSelection = false;
            this.TemplateProjectsControl.Name = "TemplateProjectsControl";
            this.TemplateProjectsControl.UseCompatibleStateImageBehavior = false;
            this.TemplateProjectsControl.UseTriStateCheckBoxes = false;
            this.TemplateProjectsControl.View = System.Windows.Forms.View.Details;
            this.TemplateProjectsControl.SelectedIndexChanged += new System.EventHandler(this.TemplateProjectsControl_SelectedIndexChanged);
            this.TemplateProjectsControl.SizeChanged += new System.EventHandler(this.TemplateProjectsControl_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdOK.Appearance.Font")));
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // CmdCancel
            // 
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdCancel.Appearance.Font")));
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            // 
            // CmdBrowse
            // 
            resources.ApplyResources(this.CmdBrowse, "CmdBrowse");
            this.CmdBrowse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdBrowse.Appearance.Font")));
            this.CmdBrowse.Appearance.Options.UseFont = true;
            this.CmdBrowse.Name = "CmdBrowse";
            this.toolTip1.SetToolTip(this.CmdBrowse, resources.GetString("CmdBrowse.ToolTip"));
            this.CmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.TemplateProjectPathControl);
            this.panelControl1.Controls.Add(this.TemplateProjectsControl);
            this.panelControl1.Controls.Add(this.CmdBrowse);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // TemplateProjectOpenForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("TemplateProjectOpenForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateProjectOpenForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TemplateProjectOpenForm_FormClosing);
            this.Load += new System.EventHandler(this.TemplateProjectOpenForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TemplateProjectPathControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.RuntimeGui.ExtendedControls.ExtendedComboBoxNew TemplateProjectPathControl;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl TemplateProjectsControl;
        private ColumnHeader columnHeader1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdBrowse;
        private ToolTip toolTip1;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

    }
}
