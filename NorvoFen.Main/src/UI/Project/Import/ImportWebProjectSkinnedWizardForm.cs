/*
 * Runs a wizard that imports another website project into the project open in MainHost, giving the
 * imported objects an ID prefix. The welcome page takes a source folder from a browse dialog and
 * the settings page takes the prefix. DoUpdateUI re-derives the buttons from the selected page
 * whenever an input or the page changes. Starting the import copies the trimmed inputs into
 * ImportWorkerInformation and hands them to a BackgroundWorker, which polls its cancellation flag
 * through a Cancelable callback. Completion then shows the error page or the success page, or
 * closes the dialog on cancel, and the inputs are restored per user on load and saved on close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using SolsaRel.General.UIUpdating;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomForm;

using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;

using NorvoFen.Main.Properties;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using Zeta.EnterpriseLibrary.Common.IO;
using DevExpress.XtraTab;

namespace NorvoFen.Main.UI.Project.Import
{
    /// <summary>
    /// User Dialog: ImportWebProject
    /// </summary>
    public class ImportWebProjectSkinnedWizardForm : DevExpressXtraFormBase
    {
        #region designer fields

        private System.ComponentModel.IContainer components = null;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage importSettingsWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
        private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit objectIDPrefixTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowseWebProject;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit webProjectPathTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        /// <summary>
        /// Runs the import off the UI thread; it supports cancellation, which
        /// checkStopCreateBackupBackgroundWorker and the Cancelable passed to the import depend on.
        /// </summary>
        private System.ComponentModel.BackgroundWorker createBackupBackgroundWorker;

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the worker is stopped earlier, in
            // FormClosing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWebProjectSkinnedWizardForm));
            this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.buttonBrowseWebProject = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.webProjectPathTextBox = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.importSettingsWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.objectIDPrefixTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.successWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.createBackupBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webProjectPathTextBox.Properties)).BeginInit();
            this.importSettingsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDPrefixTextBox.Properties)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.importSettingsWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedTabPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedTabPageChanging);
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.BackColor")));
            this.welcomeWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.GradientMode")));
            this.welcomeWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.Image")));
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.buttonBrowseWebProject);
            this.welcomeWizardPage.Controls.Add(this.webProjectPathTextBox);
            this.welcomeWizardPage.Controls.Add(this.myLabelControl1);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            // 
            // buttonBrowseWebProject
            // 
            resources.ApplyResources(this.buttonBrowseWebProject, "buttonBrowseWebProject");
            this.buttonBrowseWebProject.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseWebProject.Appearance.Font")));
            this.buttonBrowseWebProject.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonBrowseWebProject.Appearance.GradientMode")));
            this.buttonBrowseWebProject.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseWebProject.Appearance.Image")));
            this.buttonBrowseWebProject.Appearance.Options.UseFont = true;
            this.buttonBrowseWebProject.Name = "buttonBrowseWebProject";
            this.buttonBrowseWebProject.WantDrawFocusRectangle = true;
            this.buttonBrowseWebProject.Click += new System.EventHandler(this.buttonBrowseWebProject_Click);
            // 
            // webProjectPathTextBox
            // 
            resources.ApplyResources(this.webProjectPathTextBox, "webProjectPathTextBox");
            this.webProjectPathTextBox.Name = "webProjectPathTextBox";
            this.webProjectPathTextBox.Properties.AccessibleDescription = resources.GetString("webProjectPathTextBox.Properties.AccessibleDescription");
            this.webProjectPathTextBox.Properties.AccessibleName = resources.GetString("webProjectPathTextBox.Properties.AccessibleName");
            this.webProjectPathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("webProjectPathTextBox.Properties.Appearance.Font")));
            this.webProjectPathTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("webProjectPathTextBox.Properties.Appearance.GradientMode")));
            this.webProjectPathTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("webProjectPathTextBox.Properties.Appearance.Image")));
            this.webProjectPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.webProjectPathTextBox.Properties.NullValuePrompt = resources.GetString("webProjectPathTextBox.Properties.NullValuePrompt");
            this.webProjectPathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("webProjectPathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.webProjectPathTextBox.Properties.ReadOnly = true;
            this.webProjectPathTextBox.EditValueChanged += new System.EventHandler(this.memoEdit1_EditValueChanged);
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.DisabledImage")));
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl1.Appearance.GradientMode")));
            this.myLabelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.HoverImage")));
            this.myLabelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.Image")));
            this.myLabelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.PressedImage")));
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // importSettingsWizardPage
            // 
            resources.ApplyResources(this.importSettingsWizardPage, "importSettingsWizardPage");
            this.importSettingsWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("importSettingsWizardPage.Appearance.PageClient.BackColor")));
            this.importSettingsWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("importSettingsWizardPage.Appearance.PageClient.GradientMode")));
            this.importSettingsWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("importSettingsWizardPage.Appearance.PageClient.Image")));
            this.importSettingsWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.importSettingsWizardPage.Controls.Add(this.objectIDPrefixTextBox);
            this.importSettingsWizardPage.Controls.Add(this.labelControl3);
            this.importSettingsWizardPage.Controls.Add(this.labelControl2);
            this.importSettingsWizardPage.Name = "importSettingsWizardPage";
            // 
            // objectIDPrefixTextBox
            // 
            resources.ApplyResources(this.objectIDPrefixTextBox, "objectIDPrefixTextBox");
            this.objectIDPrefixTextBox.Name = "objectIDPrefixTextBox";
            this.objectIDPrefixTextBox.Properties.AccessibleDescription = resources.GetString("objectIDPrefixTextBox.Properties.AccessibleDescription");
            this.objectIDPrefixTextBox.Properties.AccessibleName = resources.GetString("objectIDPrefixTextBox.Properties.AccessibleName");
            this.objectIDPrefixTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("objectIDPrefixTextBox.Properties.Appearance.Font")));
            this.objectIDPrefixTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("objectIDPrefixTextBox.Properties.Appearance.GradientMode")));
            this.objectIDPrefixTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("objectIDPrefixTextBox.Properties.Appearance.Image")));
            this.objectIDPrefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.objectIDPrefixTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("objectIDPrefixTextBox.Properties.AutoHeight")));
            this.objectIDPrefixTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.AutoComplete")));
            this.objectIDPrefixTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.BeepOnError")));
            this.objectIDPrefixTextBox.Properties.Mask.EditMask = resources.GetString("objectIDPrefixTextBox.Properties.Mask.EditMask");
            this.objectIDPrefixTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.objectIDPrefixTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.MaskType")));
            this.objectIDPrefixTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.PlaceHolder")));
            this.objectIDPrefixTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.SaveLiteral")));
            this.objectIDPrefixTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.ShowPlaceHolders")));
            this.objectIDPrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("objectIDPrefixTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.objectIDPrefixTextBox.Properties.NullValuePrompt = resources.GetString("objectIDPrefixTextBox.Properties.NullValuePrompt");
            this.objectIDPrefixTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("objectIDPrefixTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.objectIDPrefixTextBox.EditValueChanged += new System.EventHandler(this.objectIDPrefixTextBox_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Name = "labelControl2";
            // 
            // progressWizardPage
            // 
            resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
            this.progressWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("progressWizardPage.Appearance.PageClient.BackColor")));
            this.progressWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressWizardPage.Appearance.PageClient.GradientMode")));
            this.progressWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("progressWizardPage.Appearance.PageClient.Image")));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Name = "progressWizardPage";
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
            this.progressControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressControl.Appearance.Font")));
            this.progressControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressControl.Appearance.GradientMode")));
            this.progressControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressControl.Appearance.Image")));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = true;
            // 
            // errorOccurredWizardPage
            // 
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.BackColor")));
            this.errorOccurredWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.GradientMode")));
            this.errorOccurredWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.Image")));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            // 
            // mySimpleButton1
            // 
            resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
            this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
            this.mySimpleButton1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mySimpleButton1.Appearance.GradientMode")));
            this.mySimpleButton1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mySimpleButton1.Appearance.Image")));
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.WantDrawFocusRectangle = true;
            this.mySimpleButton1.Click += new System.EventHandler(this.barButtonItem1_ItemClick);
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
            this.errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode")));
            this.errorTextMemoEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            this.errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            // 
            // successWizardPage
            // 
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            this.successWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("successWizardPage.Appearance.PageClient.BackColor")));
            this.successWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("successWizardPage.Appearance.PageClient.GradientMode")));
            this.successWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("successWizardPage.Appearance.PageClient.Image")));
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Controls.Add(this.pictureBox3);
            this.successWizardPage.Controls.Add(this.labelControl1);
            this.successWizardPage.Name = "successWizardPage";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // myWizardFooterPanelControl1
            // 
            resources.ApplyResources(this.myWizardFooterPanelControl1, "myWizardFooterPanelControl1");
            this.myWizardFooterPanelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Font")));
            this.myWizardFooterPanelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myWizardFooterPanelControl1.Appearance.GradientMode")));
            this.myWizardFooterPanelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Image")));
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 46);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            // 
            // myWizardTopHeaderPanelControl1
            // 
            resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
            this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
            this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
            this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
            // 
            // createBackupBackgroundWorker
            // 
            this.createBackupBackgroundWorker.WorkerReportsProgress = true;
            this.createBackupBackgroundWorker.WorkerSupportsCancellation = true;
            this.createBackupBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.createBackupBackgroundWorker_DoWork);
            this.createBackupBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.createBackupBackgroundWorker_ProgressChanged);
            this.createBackupBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.createBackupBackgroundWorker_RunWorkerCompleted);
            // 
            // ImportWebProjectSkinnedWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportWebProjectSkinnedWizardForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ImportWebProjectSkinnedWizardForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ImportWebProjectSkinnedWizardForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.myWizardTopHeaderPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportWebProjectSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportWebProjectForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportWebProjectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webProjectPathTextBox.Properties)).EndInit();
            this.importSettingsWizardPage.ResumeLayout(false);
            this.importSettingsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDPrefixTextBox.Properties)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public ImportWebProjectSkinnedWizardForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region FillItemToControlsUIs

        /// <summary>
        /// inherited
        /// </summary>
        override protected void FillItemToControls()
        {
            base.FillItemToControls();

            // The values are stored against the project's current user, so each user gets back
            // their own last source path and prefix.
            WebProject __project = MainHost.Current.WebProject;
            WebUser __user = __project.SettingsGeneral.CurrentUser;

            // The control's current text is passed as the default, so a value that was never saved
            // leaves the designer text in place; a stored value that is not a string becomes null
            // through the as-cast.
            this.webProjectPathTextBox.Text = PersistanceHelper.RestoreValue(__user,
                "webProjectPathTextBox.Text", this.webProjectPathTextBox.Text) as string;

            this.objectIDPrefixTextBox.Text = PersistanceHelper.RestoreValue(__user,
                "objectIDPrefixTextBox.Text", this.objectIDPrefixTextBox.Text) as string;
        }

        #endregion

        #region FillControlsToItemUIs

        /// <summary>
        /// inherited
        /// </summary>
        override protected void FillControlsToItem()
        {
            base.FillControlsToItem();

            WebProject __project = MainHost.Current.WebProject;
            WebUser __user = __project.SettingsGeneral.CurrentUser;

            // Uses the same keys that FillItemToControls reads, so renaming a key on one side only
            // loses the remembered value.
            PersistanceHelper.SaveValue(__user,
                "webProjectPathTextBox.Text", this.webProjectPathTextBox.Text);

            PersistanceHelper.SaveValue(__user,
                "objectIDPrefixTextBox.Text", this.objectIDPrefixTextBox.Text);

            // Flush is called after both values are written, so the store is not written twice.
            __user.Flush();
        }

        #endregion

        #region DoUpdateUI

        /// <summary>
        /// inherited.
        /// </summary>
        /// <param name="information">information</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The UI-update controller may suppress this update; if so, no button state is
            // touched.
            if (!(this.UuiController.ShouldProcess(information)))
            {
                return;
            }

            base.DoUpdateUI(information);

            // Every pass starts from the default button states, so each page below only has to set
            // what differs from the defaults, and nothing is left over from the previous page.
            this.wizardControl.ResetButtons();

            if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
            {
                this.wizardControl.PreviousButton.Visible = false;
                // Next is enabled only when the text names a valid web project, so an empty or
                // restored stale path keeps the wizard on this page.
                this.wizardControl.NextButton.Enabled =
                    (new WebProjectHelper()).IsValidWebPath(MainHost.Current,
                        new FileOrDirectoryInfo(this.webProjectPathTextBox.Text));
                return;
            }

            if (this.wizardControl.SelectedTabPage == this.importSettingsWizardPage)
            {
                this.wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;

                // The prefix is trimmed before it is checked, which matches the trimmed value
                // doBackup passes to the worker; for example "  ab " is checked and used as "ab".
                System.String __objectIDPrefix = this.objectIDPrefixTextBox.Text.Trim();

                // The empty check runs first, so an all-blank prefix disables Start without
                // reaching IsValidObjectID.
                this.wizardControl.NextButton.Enabled =
                    (!(System.String.IsNullOrEmpty(__objectIDPrefix)))
                    && ProducerStringHelper.IsValidObjectID(__objectIDPrefix);

                return;
            }

            if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
            {
                // During the import only Cancel stays usable, and that leads to the confirmation
                // in wizardControl_CancelButtonClick.
                this.wizardControl.NextButton.Visible = false;
                this.wizardControl.PreviousButton.Visible = false;
                return;
            }

            if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
            {
                // On the error page Next is disabled, but Previous is left as reset so the user
                // can return to the settings page.
                this.wizardControl.NextButton.Enabled = false;
                return;
            }

            if (this.wizardControl.SelectedTabPage == this.successWizardPage)
            {
                this.wizardControl.NextButton.Visible = false;
                this.wizardControl.PreviousButton.Visible = false;
                // On the success page the cancel button reads Close;
                // wizardControl_CancelButtonClick returns OK from this page.
                this.wizardControl.CancelButton.Text = Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
                return;
            }

            // Any page not handled above is treated as an error, so a newly added page must get
            // its own branch here.
            throw (new Exception());
        }

        #endregion

        #region memoEdit1_EditValueChanged

        /// <summary>
        /// Editing the source path re-runs the Next-button validation on the welcome page.
        /// </summary>
        private void memoEdit1_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion

        #region ImportForm_Load

        private void ImportWebProjectForm_Load(object sender, EventArgs e)
        {
            // The guard keeps the designer from reaching MainHost and the user settings.
            if (!(this.DesignMode))
            {
                CenterToParent();
                // The lists are filled first and the saved values are restored next, so
                // PerformUpdateUI validates the restored values rather than empty ones.
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.PerformUpdateUI();
            }
        }

        #endregion

        #region ImportWebProjectForm_FormClosing

        private void ImportWebProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close while the import is running is refused, so the window can only be left
            // during the import through the confirmed cancel path.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (this.createBackupBackgroundWorker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Any still-running worker is stopped before the inputs are saved, so saving never
            // overlaps the import.
            this.checkStopCreateBackupBackgroundWorker();

            this.FillControlsToItem();
        }

        #endregion

        #region createBackupBackgroundWorker_DoWork

        private void createBackupBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the ImportWorkerInformation built in doBackup; the worker reads only
            // this snapshot and never the controls.
            ImportWorkerInformation __workerInformation =
                (ImportWorkerInformation)e.Argument;

            WebProjectImportController __importController = new WebProjectImportController();

            // The import runs against whatever project is open in MainHost at that moment, on the
            // worker thread.
            __importController.DoImport(MainHost.Current.WebProject,
                __workerInformation.WebProjectSourcePath,
                __workerInformation.ObjectIDPrefix,
                new Cancelable((object userState) => (
                    createBackupBackgroundWorker.CancellationPending) ? CancelMode.Cancel : CancelMode.None));
        }

        #endregion

        #region doBackup

        /// <summary>
        /// Starts the import; the caller selects the progress page first, so the update passes see
        /// that page and hide navigation.
        /// </summary>
        private void doBackup()
        {
            // The trimmed inputs are captured here on the UI thread, because the worker thread
            // must not read the controls.
            ImportWorkerInformation __importWorkerInformation = new ImportWorkerInformation()
            {
                WebProjectSourcePath = this.webProjectPathTextBox.Text.Trim(),
                ObjectIDPrefix = this.objectIDPrefixTextBox.Text.Trim(),
            };

            this.PerformUpdateUI();
            this.createBackupBackgroundWorker.RunWorkerAsync(__importWorkerInformation);
            this.PerformUpdateUI();
        }

        #endregion

        #region createBackupBackgroundWorker_ProgressChanged

        private void createBackupBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A null, empty or non-string state clears the text and hides the log box; any other
            // text is shown with the log box visible.
            String __s = e.UserState as String;
            if (String.IsNullOrEmpty(__s))
            {
                this.progressControl.Text = __s;
                this.progressControl.SetLogTextBoxInvisible();
                return;
            }

            this.progressControl.Text = __s;
            this.progressControl.SetLogTextBoxVisible();
        }

        #endregion

        #region createBackupBackgroundWorker_RunWorkerCompleted

        private void createBackupBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork never sets e.Cancel, so a cancelled import that ends by throwing reaches this
            // handler as an error; ExceptionHelper recognises that error, and the dialog closes
            // with Cancel instead of showing the error page.
            if ((e.Cancelled) || ExceptionHelper.IsCancelOperationException(e.Error))
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            if (e.Error != null)
            {
                // The full exception is kept so the details button can show the trace later; the
                // memo shows only the message.
                this._exception = e.Error;
                this.errorTextMemoEdit.Text = e.Error.Message;
                // Selecting the page raises SelectedPageChanged, which also updates the UI; the
                // explicit call makes sure the buttons match the error page.
                this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
                this.PerformUpdateUI();
                return;
            }

            this.wizardControl.SelectedTabPage = this.successWizardPage;
            this.PerformUpdateUI();
        }

        #endregion

        #region barButtonItem1_ItemClick

        private void barButtonItem1_ItemClick(object sender, EventArgs e)
        {
            // The trace text comes from the exception stored by RunWorkerCompleted; this button
            // exists only on the error page, so that exception has been set by then.
            String __msg = Zeta.EnterpriseLibrary.Logging.Logger.MakeTraceMessage(this._exception);

            // The dialog is modal to this form and is disposed when closed.
            using (TextBoxForm __form = new TextBoxForm(__msg, Resources.SR_ErrorMessage))
            {
                __form.ShowDialog(this);
            }
        }

        #endregion

        #region ImportWorkerInformation

        /// <summary>
        /// A snapshot of the wizard inputs handed to the worker as its argument, so the worker
        /// thread never touches the controls.
        /// </summary>
        private class ImportWorkerInformation
        {
            public String WebProjectSourcePath
            {
                get;
                set;
            }

            public String ObjectIDPrefix
            {
                get;
                set;
            }
        }

        #endregion

        #region objectIDPrefixTextBox_EditValueChanged

        /// <summary>
        /// Editing the prefix re-validates it and enables or disables the Start button at once.
        /// </summary>
        private void objectIDPrefixTextBox_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion

        #region _exception

        /// <summary>
        /// Set only when the import fails, and read by barButtonItem1_ItemClick.
        /// </summary>
        private Exception _exception;

        #endregion

        #region checkStopCreateBackupBackgroundWorker

        /// <summary>
        /// Cancels and then waits for the worker on the UI thread. Returns at once when no import
        /// is running.
        /// </summary>
        private void checkStopCreateBackupBackgroundWorker()
        {
            if (this.createBackupBackgroundWorker.IsBusy)
            {
                // CancelAsync only raises CancellationPending, and the import sees it only when it
                // polls the Cancelable, so the worker may keep running for a while.
                this.createBackupBackgroundWorker.CancelAsync();
                // IsBusy is cleared by the completion callback, which is posted to the UI thread.
                // Without DoEvents the message would never be processed and the loop would not
                // end. The 200 ms sleep keeps the wait from spinning.
                while (this.createBackupBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    // RunWorkerCompleted can therefore run inside this loop; on a cancel it closes
                    // the form and returns Cancel.
                    Application.DoEvents();
                }
            }
        }

        #endregion

        #region buttonBrowseWebProject_Click

        private void buttonBrowseWebProject_Click(object sender, EventArgs e)
        {
            // The browse dialog opens in the application's projects folder.
            String __path = NorvoFen.Main.Code.AppHost.MainHost.Current.ProjectsFolder.FullName;

            SelectWebProjectHelper __selectWebProjectHelper = new SelectWebProjectHelper(this, __path);

            if (__selectWebProjectHelper.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The path box is read-only, so this browse dialog and the restored setting are
                // the only ways its value is set.
                this.webProjectPathTextBox.Text = __selectWebProjectHelper.FolderPath.FullName;
                this.PerformUpdateUI();
            }
        }

        #endregion

        #region wizardControl_CancelButtonClick

        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            // Before the import starts and after it fails, Cancel closes the dialog with Cancel
            // and nothing else is stopped.
            if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else if (this.wizardControl.SelectedTabPage == this.importSettingsWizardPage)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
            {
                // Defaults to No, so pressing Enter does not abort the import by accident.
                if (MainHost.Current.MessageBoxShow(this,
                    Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Waits until the worker has finished; on a recognised cancel,
                    // RunWorkerCompleted closes the dialog.
                    this.checkStopCreateBackupBackgroundWorker();
                }
                else
                {
                    // Resets DialogResult so the modal dialog stays open and the import keeps
                    // running.
                    this.DialogResult = DialogResult.None;
                }
            }
            else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
            {
                // Only this page ends the dialog with OK, which tells the caller that the import
                // succeeded.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                throw (new Exception());
            }

            this.PerformUpdateUI();
        }

        #endregion

        #region wizardControl_NextButtonClick

        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            // Only the settings page is handled here. The progress page is selected before the
            // worker starts, so the update in doBackup already hides the navigation buttons.
            if (this.wizardControl.SelectedTabPage == this.importSettingsWizardPage)
            {
                this.wizardControl.SelectedTabPage = this.progressWizardPage;
                this.doBackup();
            }

            this.PerformUpdateUI();
        }

        #endregion

        #region wizardControl_PreviousButtonClick

        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            // From the error page, Previous goes straight back to the settings page, past the
            // progress page, so the prefix can be changed and the import started again.
            if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
            {
                this.wizardControl.SelectedTabPage = this.importSettingsWizardPage;
            }

            this.PerformUpdateUI();
        }

        #endregion

        #region wizardControl_SelectedTabPageChanged

        private void wizardControl_SelectedTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.PerformUpdateUI();
        }

        #endregion

        #region wizardControl_SelectedTabPageChanging

        /// <summary>
        /// The update runs while the page is still switching; SelectedPageChanged updates again
        /// once the new page is in place.
        /// </summary>
        private void wizardControl_SelectedTabPageChanging(object sender, TabPageChangingEventArgs e)
        {
            this.PerformUpdateUI();
        }

        #endregion
    }
}
