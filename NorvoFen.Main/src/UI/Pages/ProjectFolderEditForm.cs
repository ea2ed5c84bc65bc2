/*
 * Edits a WebProjectFolder in a dialog. On Load it fills the lookup lists, copies the folder's
 * fields into the controls, binds the tab navigation list, and derives the object ID suggestion
 * and the complete path from the entered names. On OK it writes the trimmed control values back
 * into the folder and validates it, keeping the dialog open if validation throws. Tab pages whose
 * Tag is nonzero stay out of the navigation list until the full-dialog link sets a static flag,
 * and the folder-name drop-down is built lazily on its first popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Common.Localization.Base;
using NorvoFen.LicensingV11;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomGroup;
using NorvoFen.Main.UI.Attributes;
using SolsaRel.Skinning.CustomButton;

namespace NorvoFen.Main.UI.Pages
{
	public class ProjectFolderEditForm : DevExpressXtraFormBase
	{
		#region Designer
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private MyPanelControl panelControl1;
		/// <summary>
		/// Navigation list bound to tabControl; its WantPutTabPageToNavigationListView event
		/// decides which pages it lists.
		/// </summary>
		private MyArrowImageListBoxControl projectFolderConfigurationTabPageSelectorControl;
		private MyHelperXtraTabControl tabControl;
		private MyHelperXtraTabPage fileSettingsTabPage;
		private MyHelperXtraTabPage templateTabPage;
		private MyHelperXtraTabPage extendedTabPage;
		private MyHelperXtraTabPage pageSettingsTabPage;
		private MyHelperXtraTabPage permissionsTabPage;
		private MyGroupControl groupControl1;
		private MyGroupControl groupControl2;
		private MyGroupControl groupControl3;
		private MyGroupControl groupControl4;
		private MyLabelControl labelControl5;
		private MyGroupControl groupControl5;
		private MyHelperXtraTabPage attributesTabPage;
		private MyGroupControl groupControl7;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private MyTextEdit descriptionTextBox;
		private MyTextEdit nameTextBox;
		private MyLabelControl labelControl2;
		private MyLabelControl labelControl22;
		/// <summary>
		/// Carries the folder's BadUrlAddress, BadUrlTarget and BadUrlNoFollow values.
		/// </summary>
		private UrlEnterUserControl badUrlEnterControl;
		private MyComboBoxEdit folderNameComboBox;
		private MyLabelControl labelControl4;
		private MyLabelControl labelControl14;
		/// <summary>
		/// Read-only; its text is written only by updatePath.
		/// </summary>
		private MyTextEdit completePathTextBox;
		private MyLabelControl labelControl23;
		private AttributesEditUserControl attributesEditControl;
		private MyComboBoxEdit objectIDPrefixComboBox;
		private MyLabelControl labelControl9;
		private MyComboBoxEdit templateFileComboBox;
		private MyLabelControl labelControl30;
		private PagePermissionsEditUserControl permissionsEditControl;
		private MyLabelControl labelControl21;
		private MyLabelControl labelControl1;
		private MyComboBoxEdit languageComboBox;
		private FormBottomPanel formBottomPanel1;
		private MyColoredHyperLinkEdit buttonFullDialog;

		/// <summary>
		/// Pages with Tag "1" (extended, template, permissions) count as advanced and are filtered
		/// out of the navigation list by PageEditFormNew_WantPutTabPageToNavigationListView.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectFolderEditForm));
			this.projectFolderConfigurationTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl();
			this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
			this.pageSettingsTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.descriptionTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.languageComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl22 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl30 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.fileSettingsTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			this.labelControl21 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.completePathTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.badUrlEnterControl = new NorvoFen.Main.UI.PageItems.PageItemDataInputs.UrlEnterUserControl();
			this.folderNameComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl23 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl14 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.attributesTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl7 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			this.attributesEditControl = new NorvoFen.Main.UI.Attributes.AttributesEditUserControl();
			this.extendedTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl3 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			this.objectIDPrefixComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.templateTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl4 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			this.templateFileComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.labelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.permissionsTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl5 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
			this.permissionsEditControl = new NorvoFen.Main.UI.Pages.PagePermissionsEditUserControl();
			this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			this.buttonFullDialog = new SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
			((System.ComponentModel.ISupportInitialize)(this.projectFolderConfigurationTabPageSelectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.pageSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.languageComboBox.Properties)).BeginInit();
			this.fileSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.completePathTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.folderNameComboBox.Properties)).BeginInit();
			this.attributesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			this.extendedTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectIDPrefixComboBox.Properties)).BeginInit();
			this.templateTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.templateFileComboBox.Properties)).BeginInit();
			this.permissionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).BeginInit();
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
			this.projectFolderConfigurationTabPageSelectorControl.WantPutTabPageToNavigationListView += new System.EventHandler<SolsaRel.Skinning.CustomListBox.WantPutTabPageToNavigationListViewEventArgs>(this.PageEditFormNew_WantPutTabPageToNavigationListView);
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.pageSettingsTabPage;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSettingsTabPage,
            this.fileSettingsTabPage,
            this.attributesTabPage,
            this.extendedTabPage,
            this.templateTabPage,
            this.permissionsTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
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
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.descriptionTextBox);
            this.groupControl1.Controls.Add(this.nameTextBox);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.languageComboBox);
            this.groupControl1.Controls.Add(this.labelControl22);
            this.groupControl1.Controls.Add(this.labelControl30);
            this.groupControl1.HasPadding = true;
            this.groupControl1.Name = "groupControl1";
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
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Bold = false;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Properties.AccessibleDescription = resources.GetString("descriptionTextBox.Properties.AccessibleDescription");
            this.descriptionTextBox.Properties.AccessibleName = resources.GetString("descriptionTextBox.Properties.AccessibleName");
            this.descriptionTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descriptionTextBox.Properties.Appearance.Font")));
            this.descriptionTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("descriptionTextBox.Properties.Appearance.GradientMode")));
            this.descriptionTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("descriptionTextBox.Properties.Appearance.Image")));
            this.descriptionTextBox.Properties.Appearance.Options.UseFont = true;
            this.descriptionTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("descriptionTextBox.Properties.AutoHeight")));
            this.descriptionTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("descriptionTextBox.Properties.Mask.AutoComplete")));
            this.descriptionTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("descriptionTextBox.Properties.Mask.BeepOnError")));
            this.descriptionTextBox.Properties.Mask.EditMask = resources.GetString("descriptionTextBox.Properties.Mask.EditMask");
            this.descriptionTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("descriptionTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.descriptionTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("descriptionTextBox.Properties.Mask.MaskType")));
            this.descriptionTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("descriptionTextBox.Properties.Mask.PlaceHolder")));
            this.descriptionTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("descriptionTextBox.Properties.Mask.SaveLiteral")));
            this.descriptionTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("descriptionTextBox.Properties.Mask.ShowPlaceHolders")));
            this.descriptionTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("descriptionTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.descriptionTextBox.Properties.NullValuePrompt = resources.GetString("descriptionTextBox.Properties.NullValuePrompt");
            this.descriptionTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("descriptionTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Bold = false;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.AccessibleDescription = resources.GetString("nameTextBox.Properties.AccessibleDescription");
            this.nameTextBox.Properties.AccessibleName = resources.GetString("nameTextBox.Properties.AccessibleName");
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameTextBox.Properties.Appearance.GradientMode")));
            this.nameTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameTextBox.Properties.Appearance.Image")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextBox.Properties.AutoHeight")));
            this.nameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("nameTextBox.Properties.Mask.AutoComplete")));
            this.nameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.BeepOnError")));
            this.nameTextBox.Properties.Mask.EditMask = resources.GetString("nameTextBox.Properties.Mask.EditMask");
            this.nameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.nameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("nameTextBox.Properties.Mask.MaskType")));
            this.nameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameTextBox.Properties.Mask.PlaceHolder")));
            this.nameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.SaveLiteral")));
            this.nameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.nameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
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
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl22.Appearance.DisabledImage")));
            this.labelControl22.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl22.Appearance.Font")));
            this.labelControl22.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl22.Appearance.GradientMode")));
            this.labelControl22.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl22.Appearance.HoverImage")));
            this.labelControl22.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl22.Appearance.Image")));
            this.labelControl22.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl22.Appearance.PressedImage")));
            this.labelControl22.Name = "labelControl22";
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
            // fileSettingsTabPage
            // 
            resources.ApplyResources(this.fileSettingsTabPage, "fileSettingsTabPage");
            this.fileSettingsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("fileSettingsTabPage.Appearance.PageClient.BackColor")));
            this.fileSettingsTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("fileSettingsTabPage.Appearance.PageClient.GradientMode")));
            this.fileSettingsTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("fileSettingsTabPage.Appearance.PageClient.Image")));
            this.fileSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.fileSettingsTabPage.Controls.Add(this.groupControl2);
            this.fileSettingsTabPage.Name = "fileSettingsTabPage";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.labelControl21);
            this.groupControl2.Controls.Add(this.completePathTextBox);
            this.groupControl2.Controls.Add(this.badUrlEnterControl);
            this.groupControl2.Controls.Add(this.folderNameComboBox);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl23);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.HasPadding = true;
            this.groupControl2.Name = "groupControl2";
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
            // completePathTextBox
            // 
            resources.ApplyResources(this.completePathTextBox, "completePathTextBox");
            this.completePathTextBox.Bold = false;
            this.completePathTextBox.Name = "completePathTextBox";
            this.completePathTextBox.Properties.AccessibleDescription = resources.GetString("completePathTextBox.Properties.AccessibleDescription");
            this.completePathTextBox.Properties.AccessibleName = resources.GetString("completePathTextBox.Properties.AccessibleName");
            this.completePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("completePathTextBox.Properties.Appearance.Font")));
            this.completePathTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("completePathTextBox.Properties.Appearance.GradientMode")));
            this.completePathTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("completePathTextBox.Properties.Appearance.Image")));
            this.completePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.completePathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("completePathTextBox.Properties.AutoHeight")));
            this.completePathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("completePathTextBox.Properties.Mask.AutoComplete")));
            this.completePathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("completePathTextBox.Properties.Mask.BeepOnError")));
            this.completePathTextBox.Properties.Mask.EditMask = resources.GetString("completePathTextBox.Properties.Mask.EditMask");
            this.completePathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("completePathTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.completePathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("completePathTextBox.Properties.Mask.MaskType")));
            this.completePathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("completePathTextBox.Properties.Mask.PlaceHolder")));
            this.completePathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("completePathTextBox.Properties.Mask.SaveLiteral")));
            this.completePathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("completePathTextBox.Properties.Mask.ShowPlaceHolders")));
            this.completePathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("completePathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.completePathTextBox.Properties.NullValuePrompt = resources.GetString("completePathTextBox.Properties.NullValuePrompt");
            this.completePathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("completePathTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.completePathTextBox.Properties.ReadOnly = true;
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
            // folderNameComboBox
            // 
            resources.ApplyResources(this.folderNameComboBox, "folderNameComboBox");
            this.folderNameComboBox.Name = "folderNameComboBox";
            this.folderNameComboBox.Properties.AccessibleDescription = resources.GetString("folderNameComboBox.Properties.AccessibleDescription");
            this.folderNameComboBox.Properties.AccessibleName = resources.GetString("folderNameComboBox.Properties.AccessibleName");
            this.folderNameComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("folderNameComboBox.Properties.Appearance.Font")));
            this.folderNameComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("folderNameComboBox.Properties.Appearance.GradientMode")));
            this.folderNameComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("folderNameComboBox.Properties.Appearance.Image")));
            this.folderNameComboBox.Properties.Appearance.Options.UseFont = true;
            this.folderNameComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("folderNameComboBox.Properties.AutoHeight")));
            this.folderNameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("folderNameComboBox.Properties.Buttons"))))});
            this.folderNameComboBox.Properties.DropDownRows = 20;
            this.folderNameComboBox.Properties.NullValuePrompt = resources.GetString("folderNameComboBox.Properties.NullValuePrompt");
            this.folderNameComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("folderNameComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.folderNameComboBox.SelectedIndexChanged += new System.EventHandler(this.folderNameComboBox_SelectedIndexChanged);
            this.folderNameComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.folderNameComboBox_QueryPopUp);
            this.folderNameComboBox.TextChanged += new System.EventHandler(this.folderNameComboBox_TextUpdate);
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
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl23.Appearance.DisabledImage")));
            this.labelControl23.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl23.Appearance.Font")));
            this.labelControl23.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl23.Appearance.GradientMode")));
            this.labelControl23.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl23.Appearance.HoverImage")));
            this.labelControl23.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl23.Appearance.Image")));
            this.labelControl23.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl23.Appearance.PressedImage")));
            this.labelControl23.Name = "labelControl23";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.DisabledImage")));
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            this.labelControl14.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl14.Appearance.GradientMode")));
            this.labelControl14.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.HoverImage")));
            this.labelControl14.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.Image")));
            this.labelControl14.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl14.Appearance.PressedImage")));
            this.labelControl14.Name = "labelControl14";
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
            // extendedTabPage
            // 
            resources.ApplyResources(this.extendedTabPage, "extendedTabPage");
            this.extendedTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("extendedTabPage.Appearance.PageClient.BackColor")));
            this.extendedTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("extendedTabPage.Appearance.PageClient.GradientMode")));
            this.extendedTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("extendedTabPage.Appearance.PageClient.Image")));
            this.extendedTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.extendedTabPage.Controls.Add(this.groupControl3);
            this.extendedTabPage.Name = "extendedTabPage";
            this.extendedTabPage.Tag = "1";
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.objectIDPrefixComboBox);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.HasPadding = true;
            this.groupControl3.Name = "groupControl3";
            // 
            // objectIDPrefixComboBox
            // 
            resources.ApplyResources(this.objectIDPrefixComboBox, "objectIDPrefixComboBox");
            this.objectIDPrefixComboBox.Name = "objectIDPrefixComboBox";
            this.objectIDPrefixComboBox.Properties.AccessibleDescription = resources.GetString("objectIDPrefixComboBox.Properties.AccessibleDescription");
            this.objectIDPrefixComboBox.Properties.AccessibleName = resources.GetString("objectIDPrefixComboBox.Properties.AccessibleName");
            this.objectIDPrefixComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("objectIDPrefixComboBox.Properties.Appearance.Font")));
            this.objectIDPrefixComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("objectIDPrefixComboBox.Properties.Appearance.GradientMode")));
            this.objectIDPrefixComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("objectIDPrefixComboBox.Properties.Appearance.Image")));
            this.objectIDPrefixComboBox.Properties.Appearance.Options.UseFont = true;
            this.objectIDPrefixComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("objectIDPrefixComboBox.Properties.AutoHeight")));
            this.objectIDPrefixComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectIDPrefixComboBox.Properties.Buttons"))))});
            this.objectIDPrefixComboBox.Properties.DropDownRows = 20;
            this.objectIDPrefixComboBox.Properties.NullValuePrompt = resources.GetString("objectIDPrefixComboBox.Properties.NullValuePrompt");
            this.objectIDPrefixComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("objectIDPrefixComboBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
            this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
            this.labelControl9.Name = "labelControl9";
            // 
            // templateTabPage
            // 
            resources.ApplyResources(this.templateTabPage, "templateTabPage");
            this.templateTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("templateTabPage.Appearance.PageClient.BackColor")));
            this.templateTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("templateTabPage.Appearance.PageClient.GradientMode")));
            this.templateTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("templateTabPage.Appearance.PageClient.Image")));
            this.templateTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.templateTabPage.Controls.Add(this.groupControl4);
            this.templateTabPage.Name = "templateTabPage";
            this.templateTabPage.Tag = "1";
            // 
            // groupControl4
            // 
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Controls.Add(this.templateFileComboBox);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.HasPadding = true;
            this.groupControl4.Name = "groupControl4";
            // 
            // templateFileComboBox
            // 
            resources.ApplyResources(this.templateFileComboBox, "templateFileComboBox");
            this.templateFileComboBox.Name = "templateFileComboBox";
            this.templateFileComboBox.Properties.AccessibleDescription = resources.GetString("templateFileComboBox.Properties.AccessibleDescription");
            this.templateFileComboBox.Properties.AccessibleName = resources.GetString("templateFileComboBox.Properties.AccessibleName");
            this.templateFileComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("templateFileComboBox.Properties.Appearance.Font")));
            this.templateFileComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("templateFileComboBox.Properties.Appearance.GradientMode")));
            this.templateFileComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("templateFileComboBox.Properties.Appearance.Image")));
            this.templateFileComboBox.Properties.Appearance.Options.UseFont = true;
            this.templateFileComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("templateFileComboBox.Properties.AutoHeight")));
            this.templateFileComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("templateFileComboBox.Properties.Buttons"))))});
            this.templateFileComboBox.Properties.DropDownRows = 20;
            this.templateFileComboBox.Properties.NullValuePrompt = resources.GetString("templateFileComboBox.Properties.NullValuePrompt");
            this.templateFileComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("templateFileComboBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Name = "labelControl5";
            // 
            // permissionsTabPage
            // 
            resources.ApplyResources(this.permissionsTabPage, "permissionsTabPage");
            this.permissionsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("permissionsTabPage.Appearance.PageClient.BackColor")));
            this.permissionsTabPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("permissionsTabPage.Appearance.PageClient.GradientMode")));
            this.permissionsTabPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("permissionsTabPage.Appearance.PageClient.Image")));
            this.permissionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.permissionsTabPage.Controls.Add(this.groupControl5);
            this.permissionsTabPage.Name = "permissionsTabPage";
            this.permissionsTabPage.Tag = "1";
            // 
            // groupControl5
            // 
            resources.ApplyResources(this.groupControl5, "groupControl5");
            this.groupControl5.Controls.Add(this.permissionsEditControl);
            this.groupControl5.HasPadding = true;
            this.groupControl5.Name = "groupControl5";
            // 
            // permissionsEditControl
            // 
            resources.ApplyResources(this.permissionsEditControl, "permissionsEditControl");
            this.permissionsEditControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("permissionsEditControl.Appearance.BackColor")));
            this.permissionsEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("permissionsEditControl.Appearance.Font")));
            this.permissionsEditControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("permissionsEditControl.Appearance.GradientMode")));
            this.permissionsEditControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("permissionsEditControl.Appearance.Image")));
            this.permissionsEditControl.Appearance.Options.UseBackColor = true;
            this.permissionsEditControl.Appearance.Options.UseFont = true;
            this.permissionsEditControl.Name = "permissionsEditControl";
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
            // ProjectFolderEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ProjectFolderEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ProjectFolderEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ProjectFolderEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectFolderEditForm";
            this.ShowInTaskbar = false;
            this.InitializeTabPage += new System.EventHandler<SolsaRel.General.Base.DevExpressXtraFormBase.InitializeTabPageEventArgs>(this.PageEditFormNew_InitializeTabPage);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageEditFormNew_FormClosing);
            this.Load += new System.EventHandler(this.PageEditFormNew_Load);
            this.Shown += new System.EventHandler(this.PageEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderConfigurationTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
            this.pageSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageComboBox.Properties)).EndInit();
            this.fileSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.completePathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderNameComboBox.Properties)).EndInit();
            this.attributesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
            this.extendedTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDPrefixComboBox.Properties)).EndInit();
            this.templateTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateFileComboBox.Properties)).EndInit();
            this.permissionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonFullDialog.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stays true until the first popup of folderNameComboBox builds its list; after that the
		/// list is kept as built.
		/// </summary>
		private bool _needFillFolderNameDropDown;

		public ProjectFolderEditForm()
		{
			_needFillFolderNameDropDown = true;

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// In the designer, skips the license lookup and control setup.
			if (DesignMode)
				return;

			if (!AppHost.MainHost.Current.LicenseManager.HasFeature(FeatureTypes.AccessRightsManagement))
			{
				tabControl.TabPages.Remove(permissionsTabPage);
			}

			this.buttonFullDialog.ForeColor = SkinHelper.FormElementTextColor;
			// FillItemToControls calls Initialize again with the element once the form loads.
			attributesEditControl.Initialize(GetElementToEdit(), false);
		}


		/// <summary>
		/// Does nothing in design mode, while the application exits, or when UuiController filters
		/// this update; otherwise hides the full-dialog link once advanced pages are shown.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignMode)
				return;

			if (AppHost.MainHost.Current.IsExiting)
				return;

			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			buttonFullDialog.Visible = !_showAdvancedTabPagesToo;
		}

		/// <summary>
		/// Load runs this before FillItemToControls, so the combo items exist before their Text is
		/// set. Folder names loaded here are replaced on the first popup, and template names are
		/// reloaded each time the template page initializes.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// Any one of the three conditions removes the permissions page: non-administrator
			// user, disabled user management, or a license without the feature.
			if (!AppHost.MainHost.Current.WebProject.SettingsGeneral.CurrentUser.IsAdministrator
					|| AppHost.MainHost.Current.WebProject.SettingsGeneral.UserManagementDisabled
					|| !AppHost.MainHost.Current.LicenseManager.HasFeature(FeatureTypes.AccessRightsManagement))
			{
				tabControl.TabPages.Remove(permissionsTabPage);
			}


			string[] s = AppHost.MainHost.Current.WebProject.PageManager.GetDistinctEnteredFolderNames();
			if (s != null && s.Length > 0)
			{
				// Items.AddRange takes object[], hence the conversion of the string array.
				folderNameComboBox.Properties.Items.AddRange(Array.ConvertAll<string, object>(s, x => x));
			}


			string[] templateFileNames = AppHost.MainHost.Current.WebProject.TemplateProjectsManager.GetIntersectTemplatesFileNames();
			if (templateFileNames != null && templateFileNames.Length > 0)
			{
				foreach (string fileName in templateFileNames)
				templateFileComboBox.Properties.Items.Add(fileName);
			}

			// The element must already be set through SetElementToEdit, because Load reaches this
			// point.
			permissionsEditControl.ElementToEdit = GetElementToEdit();
		}

		protected override void FillItemToControls()
		{
			// While true, the name and folder-name change handlers return early, so loading values
			// does not rebuild the object ID list or the path; finally resets it even if a step
			// throws.
			_duringFillItemToControls = true;

			try
			{
				base.FillItemToControls();

				this.nameTextBox.Text = GetElementToEdit().Name;
				this.descriptionTextBox.Text = GetElementToEdit().Description;
				badUrlEnterControl.Url = GetElementToEdit().BadUrlAddress;
				badUrlEnterControl.Target = GetElementToEdit().BadUrlTarget;
				badUrlEnterControl.NoFollow = GetElementToEdit().BadUrlNoFollow;
				objectIDPrefixComboBox.Text = GetElementToEdit().ObjectID;
				folderNameComboBox.Text = GetElementToEdit().FolderName;
				languageComboBox.Text = GetElementToEdit().Language2;
				attributesEditControl.Initialize(GetElementToEdit(), false);
				templateFileComboBox.Text = GetElementToEdit().TemplateFile;
			}
			finally
			{
				_duringFillItemToControls = false;
			}
		}

		/// <summary>
		/// Always marks the folder active and visible, trims every text, and stores empty strings
		/// for a null bad-URL address or target.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			GetElementToEdit().IsActive = true;
			GetElementToEdit().IsVisible = true;

			GetElementToEdit().Name = this.nameTextBox.Text.Trim();
			GetElementToEdit().Description = this.descriptionTextBox.Text.Trim();
			GetElementToEdit().BadUrlAddress = badUrlEnterControl.Url == null ? string.Empty : badUrlEnterControl.Url.Trim();
			GetElementToEdit().BadUrlTarget = badUrlEnterControl.Target == null ? string.Empty : badUrlEnterControl.Target.Trim();
			GetElementToEdit().BadUrlNoFollow = badUrlEnterControl.NoFollow;
			GetElementToEdit().ObjectID = objectIDPrefixComboBox.Text.Trim();
			// Leading slashes are stripped after trimming, so " /docs/a " is stored as "docs/a".
			GetElementToEdit().FolderName = folderNameComboBox.Text.Trim().TrimStart('/');
			GetElementToEdit().Language2 = languageComboBox.Text.Trim();
			GetElementToEdit().TemplateFile = templateFileComboBox.Text.Trim();
		}

		/// <summary>
		/// Call before the form loads; the constructor-time and Load-time code read this element.
		/// </summary>
		public void SetElementToEdit(WebProjectFolder value)
		{
			_elementToEdit = value;
		}
		public WebProjectFolder GetElementToEdit()
		{
			return _elementToEdit;
		}

		#region private unsorted
		private WebProjectFolder _elementToEdit;
		private bool _duringFillItemToControls;

		/// <summary>
		/// Both caches are filled on the first folder-name popup and kept for the lifetime of the
		/// form.
		/// </summary>
		private string[] _cacheForDistinctFolderNames;
		private string _cacheForParentFolderNameHierarchy;

		/// <summary>
		/// Static, so it is shared across all instances; once the full dialog is opened, later
		/// instances show the advanced pages too.
		/// </summary>
		private static bool _showAdvancedTabPagesToo;


		/// <summary>
		/// Asks PageManager for the virtual path of the folder under its RootFolderName, then
		/// forces exactly one trailing slash: "a/b//" becomes "a/b/".
		/// </summary>
		private void updatePath()
		{
			string pageFolder = folderNameComboBox.Text.Trim().TrimStart('/');

			string path = AppHost.MainHost.Current.WebProject.PageManager.GetVirtualPageFolderPath(GetElementToEdit(), GetElementToEdit().RootFolderName, pageFolder);

			path = path.TrimEnd('/') + "/";
			this.completePathTextBox.Text = path;
		}

		#endregion

		#region private event handlers

		/// <summary>
		/// The order matters: lists, then values, then tab events and binding. The name handler is
		/// then invoked by hand to seed the object ID suggestion that was suppressed during
		/// filling, and the path is computed.
		/// </summary>
		private void PageEditFormNew_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			CenterToParent();

			InitiallyFillLists();

			FillItemToControls();

			ConnectTabControlInitializingEvents(tabControl);
			projectFolderConfigurationTabPageSelectorControl.BindToTabControl(tabControl);

			nameTextBox_TextChanged(null, null);
			updatePath();

			PerformUpdateUI(null);

			if ((GetElementToEdit()).IsEmpty)
				tabControl.SelectedTabPage = pageSettingsTabPage;

			nameTextBox.Focus();
		}

		private void PageEditFormNew_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Rebuilds the template list whenever the template page initializes, saving and restoring
		/// the typed text around Items.Clear.
		/// </summary>
		private void PageEditFormNew_InitializeTabPage(object sender, InitializeTabPageEventArgs e)
		{
			if (e.TabPage == this.templateTabPage)
			{
				string[] templateFileNames = AppHost.MainHost.Current.WebProject.TemplateProjectsManager.GetIntersectTemplatesFileNames();
				var str = templateFileComboBox.Text;
				templateFileComboBox.Properties.Items.Clear();

				if (templateFileNames != null && templateFileNames.Length > 0)
				{
					foreach (string fileName in templateFileNames)
						templateFileComboBox.Properties.Items.Add(fileName);
				}

				templateFileComboBox.Text = str;
			}
		}

		private void PageEditFormNew_WantPutTabPageToNavigationListView(object sender, WantPutTabPageToNavigationListViewEventArgs e)
		{
			// A Tag of "1" converts to 1, so the page is cancelled out of the list unless
			// _showAdvancedTabPagesToo is set.
			int i = ConvertHelper.ToInt32(e.TabPage.Tag);
			if (i != 0)
			{
				if (_showAdvancedTabPagesToo)
					return;
				e.Cancel = true;
			}
		}

		/// <summary>
		/// buttonOK carries DialogResult.OK, so a ValidationException resets DialogResult to None
		/// to keep the dialog open and then rethrows the exception.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				checkCanDoSave();
			}
			catch (ValidationException)
			{
				DialogResult = DialogResult.None;

				throw;
			}
		}
		#endregion

		/// <summary>
		/// The element is modified before validation, so its fields keep the entered values even
		/// when Validate throws.
		/// </summary>
		private void checkCanDoSave()
		{
			FillControlsToItem();

			GetElementToEdit().Validate();
		}

		/// <summary>
		/// Offers the name converted by MakeValidObjectID with "_" as the only object ID choice,
		/// restoring the current text so an entered ID is not replaced.
		/// </summary>
		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			if (_duringFillItemToControls || DesignMode)
				return;

			string objectID = ProducerStringHelper.MakeValidObjectID(this.nameTextBox.Text, "_");

			var t = objectIDPrefixComboBox.Text;
			objectIDPrefixComboBox.Properties.Items.Clear();

			objectIDPrefixComboBox.Properties.Items.Add(objectID);

			objectIDPrefixComboBox.Text = t;

			PerformUpdateUI(null);

		}

		private void folderNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_duringFillItemToControls || DesignMode)
				return;

			updatePath();
		}

		private void folderNameComboBox_TextUpdate(object sender, EventArgs e)
		{
			if (_duringFillItemToControls || DesignMode)
				return;

			updatePath();
		}

		/// <summary>
		/// Builds the list once. It holds the project's distinct folder names, the lowercased name
		/// with "-", the parent-page hierarchy, and that hierarchy combined with the name.
		/// </summary>
		private void folderNameComboBox_QueryPopUp(object sender, CancelEventArgs e)
		{
			if (_duringFillItemToControls || DesignMode || !_needFillFolderNameDropDown)
				return;

			this._needFillFolderNameDropDown = false;
			folderNameComboBox.Properties.Items.Clear();

			if (_cacheForDistinctFolderNames == null)
			{
				_cacheForDistinctFolderNames = AppHost.MainHost.Current.WebProject.PageManager.GetDistinctEnteredFolderNames();
			}
			if (_cacheForDistinctFolderNames.Length > 0)
			{
				folderNameComboBox.Properties.Items.AddRange(Array.ConvertAll<string, object>(_cacheForDistinctFolderNames, x => x));
			}


			string localName = ProducerStringHelper.MakeValidObjectID(nameTextBox.Text.Trim(), "-").ToLowerInvariant();
			if (!string.IsNullOrEmpty(localName))
			{
				folderNameComboBox.Properties.Items.Add(localName);
			}



			// Walks up the parent pages, collecting lowercased names, then reverses them so the
			// root comes first. For a parent "Products" under "Shop", the list becomes
			// "shop/products" and then "/shop/products"; with no parents it is "/".
			if (_cacheForParentFolderNameHierarchy == null)
			{
				List<string> names = new List<string>();
				WebPage parentPage = GetElementToEdit().ParentPage;
				for (; !EmptyHelper.IsNullOrEmpty(parentPage);
								parentPage = parentPage.ParentPage)
				{
					string name = ProducerStringHelper.MakeValidObjectID(parentPage.Name, "-").ToLowerInvariant();

					if (!string.IsNullOrEmpty(name))
					{
						names.Add(name);
					}
				}
				names.Reverse();
				_cacheForParentFolderNameHierarchy = string.Join("/", names.ToArray());
				if (!_cacheForParentFolderNameHierarchy.StartsWith("/"))
					_cacheForParentFolderNameHierarchy = "/" + _cacheForParentFolderNameHierarchy;
			}

			if (!string.IsNullOrEmpty(_cacheForParentFolderNameHierarchy))
			{
				folderNameComboBox.Properties.Items.Add(_cacheForParentFolderNameHierarchy);

				if (!string.IsNullOrEmpty(localName))
				{
					folderNameComboBox.Properties.Items.Add(PathHelper.CombineVirtual(_cacheForParentFolderNameHierarchy, localName));
				}
			}

		}

		/// <summary>
		/// Repeats the focus from Load now that the form is visible.
		/// </summary>
		private void PageEditForm_Shown(object sender, EventArgs e)
		{
			nameTextBox.Focus();
		}

		private void buttonFullDialog_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			if (DesignMode || _duringFillItemToControls)
				return;

			// Marks the event handled so the link's default open action does not run.
			e.Handled = true;

			_showAdvancedTabPagesToo = true;
			// Rebinding re-runs the navigation filter with the flag set, so the advanced pages
			// appear; PerformUpdateUI then hides the link.
			projectFolderConfigurationTabPageSelectorControl.BindToTabControl(tabControl);

			PerformUpdateUI(null);
		}

	}
}
