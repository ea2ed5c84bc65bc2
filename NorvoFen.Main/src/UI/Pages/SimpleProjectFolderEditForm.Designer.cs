using NorvoFen.Main.UI.Attributes;
using NorvoFen.Main.UI.Main.AreaSection.Combined;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;

namespace NorvoFen.Main.UI.Pages
{
    partial class SimpleProjectFolderEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleProjectFolderEditForm));
            this.projectFolderConfigurationTabPageSelectorControl = new MyArrowImageListBoxControl();
            this.tabControl = new MyHelperXtraTabControl();
            this.attributesTabPage = new MyHelperXtraTabPage();
            this.groupControl7 = new MyGroupControl();
            this.attributesEditControl = new AttributesEditUserControl();
            this.pageSettingsTabPage = new MyHelperXtraTabPage();
            this.groupControl1 = new MyGroupControl();
            this.labelControl21 = new MyLabelControl();
            this.labelControl1 = new MyLabelControl();
            this.languageComboBox = new MyComboBoxEdit();
            this.labelControl30 = new MyLabelControl();
            this.badUrlEnterControl = new UrlEnterUserControl();
            this.labelControl4 = new MyLabelControl();
            this.teaserTabPage = new MyHelperXtraTabPage();
            this.teaserGroupControl = new MyGroupControl();
            this.teaserBorderFramePanel = new MyThinBorderColoredPanel();
            this.areaTeaserList = new AreaTeaserListUserControl();
            this.panelControl1 = new MyPanelControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderConfigurationTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            this.pageSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.languageComboBox.Properties)).BeginInit();
            this.teaserTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teaserGroupControl)).BeginInit();
            this.teaserGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teaserBorderFramePanel)).BeginInit();
            this.teaserBorderFramePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // projectFolderConfigurationTabPageSelectorControl
            // 
            resources.ApplyResources(this.projectFolderConfigurationTabPageSelectorControl, "projectFolderConfigurationTabPageSelectorControl");
            this.projectFolderConfigurationTabPageSelectorControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("projectFolderConfigurationTabPageSelectorControl.Appearance.BackColor")));
            this.projectFolderConfigurationTabPageSelectorControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("projectFolderConfigurationTabPageSelectorControl.Appearance.GradientMode")));
            this.projectFolderConfigurationTabPageSelectorControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("projectFolderConfigurationTabPageSelectorControl.Appearance.Image")));
            this.projectFolderConfigurationTabPageSelectorControl.Appearance.Options.UseBackColor = true;
            this.projectFolderConfigurationTabPageSelectorControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.projectFolderConfigurationTabPageSelectorControl.Name = "projectFolderConfigurationTabPageSelectorControl";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.pageSettingsTabPage;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.attributesTabPage,
            this.pageSettingsTabPage,
            this.teaserTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // attributesTabPage
            // 
            resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
            this.attributesTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("attributesTabPage.Appearance.PageClient.BackColor")));
            this.attributesTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("attributesTabPage.Appearance.PageClient.GradientMode")));
            this.attributesTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("attributesTabPage.Appearance.PageClient.Image")));
            this.attributesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.attributesTabPage.Controls.Add(this.groupControl7);
            this.attributesTabPage.Name = "attributesTabPage";
            // 
            // groupControl7
            // 
            resources.ApplyResources(this.groupControl7, "groupControl7");
            this.groupControl7.Controls.Add(this.attributesEditControl);
            this.groupControl7.HasPadding = true;
            this.groupControl7.Name = "groupControl7";
            // 
            // attributesEditControl
            // 
            resources.ApplyResources(this.attributesEditControl, "attributesEditControl");
            this.attributesEditControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("attributesEditControl.Appearance.BackColor")));
            this.attributesEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributesEditControl.Appearance.Font")));
            this.attributesEditControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("attributesEditControl.Appearance.GradientMode")));
            this.attributesEditControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("attributesEditControl.Appearance.Image")));
            this.attributesEditControl.Appearance.Options.UseBackColor = true;
            this.attributesEditControl.Appearance.Options.UseFont = true;
            this.attributesEditControl.Name = "attributesEditControl";
            // 
            // pageSettingsTabPage
            // 
            resources.ApplyResources(this.pageSettingsTabPage, "pageSettingsTabPage");
            this.pageSettingsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("pageSettingsTabPage.Appearance.PageClient.BackColor")));
            this.pageSettingsTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageSettingsTabPage.Appearance.PageClient.GradientMode")));
            this.pageSettingsTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("pageSettingsTabPage.Appearance.PageClient.Image")));
            this.pageSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.pageSettingsTabPage.Controls.Add(this.groupControl1);
            this.pageSettingsTabPage.Name = "pageSettingsTabPage";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl21);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.languageComboBox);
            this.groupControl1.Controls.Add(this.labelControl30);
            this.groupControl1.Controls.Add(this.badUrlEnterControl);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.HasPadding = true;
            this.groupControl1.Name = "groupControl1";
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl21.Appearance.DisabledImage")));
            this.labelControl21.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl21.Appearance.Font")));
            this.labelControl21.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl21.Appearance.ForeColor")));
            this.labelControl21.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl21.Appearance.GradientMode")));
            this.labelControl21.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl21.Appearance.HoverImage")));
            this.labelControl21.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl21.Appearance.Image")));
            this.labelControl21.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl21.Appearance.PressedImage")));
            this.labelControl21.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl21.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl21.Name = "labelControl21";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // languageComboBox
            // 
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Properties.AccessibleDescription = resources.GetString("languageComboBox.Properties.AccessibleDescription");
            this.languageComboBox.Properties.AccessibleName = resources.GetString("languageComboBox.Properties.AccessibleName");
            this.languageComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("languageComboBox.Properties.Appearance.Font")));
            this.languageComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("languageComboBox.Properties.Appearance.GradientMode")));
            this.languageComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("languageComboBox.Properties.Appearance.Image")));
            this.languageComboBox.Properties.Appearance.Options.UseFont = true;
            this.languageComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("languageComboBox.Properties.AutoHeight")));
            this.languageComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("languageComboBox.Properties.Buttons"))))});
            this.languageComboBox.Properties.DropDownRows = 20;
            this.languageComboBox.Properties.Items.AddRange(new object[] {
            resources.GetString("languageComboBox.Properties.Items"),
            resources.GetString("languageComboBox.Properties.Items1")});
            this.languageComboBox.Properties.NullValuePrompt = resources.GetString("languageComboBox.Properties.NullValuePrompt");
            this.languageComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("languageComboBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl30
            // 
            resources.ApplyResources(this.labelControl30, "labelControl30");
            this.labelControl30.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl30.Appearance.DisabledImage")));
            this.labelControl30.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl30.Appearance.Font")));
            this.labelControl30.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl30.Appearance.GradientMode")));
            this.labelControl30.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl30.Appearance.HoverImage")));
            this.labelControl30.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl30.Appearance.Image")));
            this.labelControl30.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl30.Appearance.PressedImage")));
            this.labelControl30.Name = "labelControl30";
            // 
            // badUrlEnterControl
            // 
            resources.ApplyResources(this.badUrlEnterControl, "badUrlEnterControl");
            this.badUrlEnterControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("badUrlEnterControl.Appearance.BackColor")));
            this.badUrlEnterControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("badUrlEnterControl.Appearance.Font")));
            this.badUrlEnterControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("badUrlEnterControl.Appearance.GradientMode")));
            this.badUrlEnterControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("badUrlEnterControl.Appearance.Image")));
            this.badUrlEnterControl.Appearance.Options.UseBackColor = true;
            this.badUrlEnterControl.Appearance.Options.UseFont = true;
            this.badUrlEnterControl.IsModified = true;
            this.badUrlEnterControl.Name = "badUrlEnterControl";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.DisabledImage")));
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.HoverImage")));
            this.labelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.Image")));
            this.labelControl4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.PressedImage")));
            this.labelControl4.Name = "labelControl4";
            // 
            // teaserTabPage
            // 
            resources.ApplyResources(this.teaserTabPage, "teaserTabPage");
            this.teaserTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("teaserTabPage.Appearance.PageClient.BackColor")));
            this.teaserTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("teaserTabPage.Appearance.PageClient.GradientMode")));
            this.teaserTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("teaserTabPage.Appearance.PageClient.Image")));
            this.teaserTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.teaserTabPage.Controls.Add(this.teaserGroupControl);
            this.teaserTabPage.Name = "teaserTabPage";
            this.teaserTabPage.VisibleChanged += new System.EventHandler(this.teaserTabPage_VisibleChanged);
            // 
            // teaserGroupControl
            // 
            resources.ApplyResources(this.teaserGroupControl, "teaserGroupControl");
            this.teaserGroupControl.Controls.Add(this.teaserBorderFramePanel);
            this.teaserGroupControl.HasPadding = true;
            this.teaserGroupControl.Name = "teaserGroupControl";
            // 
            // teaserBorderFramePanel
            // 
            resources.ApplyResources(this.teaserBorderFramePanel, "teaserBorderFramePanel");
            this.teaserBorderFramePanel.Controls.Add(this.areaTeaserList);
            this.teaserBorderFramePanel.Name = "teaserBorderFramePanel";
            // 
            // areaTeaserList
            // 
            resources.ApplyResources(this.areaTeaserList, "areaTeaserList");
            this.areaTeaserList.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("areaTeaserList.Appearance.Font")));
            this.areaTeaserList.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("areaTeaserList.Appearance.GradientMode")));
            this.areaTeaserList.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("areaTeaserList.Appearance.Image")));
            this.areaTeaserList.Appearance.Options.UseFont = true;
            this.areaTeaserList.Name = "areaTeaserList";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tabControl);
            this.panelControl1.Controls.Add(this.projectFolderConfigurationTabPageSelectorControl);
            this.panelControl1.Name = "panelControl1";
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
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // SimpleProjectFolderEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SimpleProjectFolderEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SimpleProjectFolderEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SimpleProjectFolderEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleProjectFolderEditForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageEditFormNew_FormClosing);
            this.Load += new System.EventHandler(this.PageEditFormNew_Load);
            this.Shown += new System.EventHandler(this.PageEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderConfigurationTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.pageSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.languageComboBox.Properties)).EndInit();
            this.teaserTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teaserGroupControl)).EndInit();
            this.teaserGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teaserBorderFramePanel)).EndInit();
            this.teaserBorderFramePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MyPanelControl panelControl1;
        private MyArrowImageListBoxControl projectFolderConfigurationTabPageSelectorControl;
        private MyHelperXtraTabControl tabControl;
        private MyHelperXtraTabPage pageSettingsTabPage;
        private MyGroupControl groupControl1;
        private MyHelperXtraTabPage attributesTabPage;
        private MyGroupControl groupControl7;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private UrlEnterUserControl badUrlEnterControl;
        private MyLabelControl labelControl4;
        private AttributesEditUserControl attributesEditControl;
        private MyLabelControl labelControl30;
        private MyLabelControl labelControl21;
        private MyLabelControl labelControl1;
        private MyComboBoxEdit languageComboBox;
        private FormBottomPanel formBottomPanel1;
        private MyHelperXtraTabPage teaserTabPage;
        private MyGroupControl teaserGroupControl;
        private MyThinBorderColoredPanel teaserBorderFramePanel;
        private AreaTeaserListUserControl areaTeaserList;
    }
}
