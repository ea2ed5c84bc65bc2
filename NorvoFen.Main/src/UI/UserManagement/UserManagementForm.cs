/*
 * Shows a modal administration dialog with three tab pages: web-project users, user groups with
 * their members, and Active Directory import configurations, all read and written through
 * MainHost.Current.WebProject. On load the form caches the logged-in user, fills the three lists
 * and the two LDAP text boxes. On closing it writes those text boxes back into the general
 * settings and clears that settings object's cache. Every selection change, and every action that
 * changes data, ends in PerformUpdateUI; DoUpdateUI turns the selection counts into the buttons'
 * Enabled state, and double-clicks reuse that state to decide whether to open an edit dialog. User
 * and group edits work on a clone that is copied back and stored only on OK, and the members grid
 * is rebuilt from the groups grid whenever the group selection changes. The OK button carries
 * DialogResult.Cancel and is both the accept and the cancel button, so Enter and Escape both close
 * the form with a Cancel result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows.Common;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeGui.Progress;

using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomGrid;

namespace NorvoFen.Main.UI.UserManagement
{
    /// <summary>
    /// Form that is used for user administration.
    /// </summary>
    public class UserManagementForm : DevExpressXtraFormBase
    {
        #region Designer-generated variabled

        /// <summary>
        /// Component container released by Dispose; nothing in this class assigns it, so it stays
        /// null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The ok button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;

        /// <summary>
        /// The new user button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNewUser;

        /// <summary>
        /// The edit user button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonEditUser;

        /// <summary>
        /// The delete user button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDeleteUser;

        /// <summary>
        /// The new group button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNewGroup;

        /// <summary>
        /// The edit group button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonEditGroup;

        /// <summary>
        /// The delete group button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDeleteGroup;

        /// <summary>
        /// The import button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonImport;

        /// <summary>
        /// The ldap config bind DN label.
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;

        /// <summary>
        ///  The ldap configurations label.
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;

        /// <summary>
        /// The edit group member button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonEditGroupMember;

        /// <summary>
        /// The delete group member button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDeleteGroupMember;

        /// <summary>
        /// The add existing user button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonAddExistingUser;

        /// <summary>
        /// The remove user from group button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonRemoveUserFromGroup;

        /// <summary>
        /// The ldap base DN label.
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label5;

        /// <summary>
        /// Text box for ldap base DN.
        /// </summary>
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit ldapBaseDNTextBox;

        /// <summary>
        /// Text box for ldap server.
        /// </summary>
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit ldapServerTextBox;

        /// <summary>
        /// The ldap server label.
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;

        /// <summary>
        /// The ldap configuration label.
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;

        /// <summary>
        /// The new configuration button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNewConfiguration;

        /// <summary>
        /// The delete configuration button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDeleteConfiguration;

        /// <summary>
        /// The edit configuration button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonEditConfiguration;

        /// <summary>
        /// The clone configuration button.
        /// </summary>
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCloneConfiguration;

        /// <summary>
        /// The panel control 1.
        /// </summary>
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;

        /// <summary>
        /// The tab control.
        /// </summary>
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;

        /// <summary>
        /// The users tab page.
        /// </summary>
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage usersTabPage;

        /// <summary>
        /// The groups tab page.
        /// </summary>
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage groupsTabPage;

        /// <summary>
        /// The ldap tab page.
        /// </summary>
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage ldapTabPage;

        /// <summary>
        /// The form bottom panel 1.
        /// </summary>
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

        /// <summary>
        /// The options tab page selector.
        /// </summary>
        private SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl optionsTabPageSelectorControl;

        /// <summary>
        /// The group control 1.
        /// </summary>
        private SolsaRel.Skinning.CustomGroup.MyGroupControl groupControl1;

        /// <summary>
        /// The my group control 2.
        /// </summary>
        private SolsaRel.Skinning.CustomGroup.MyGroupControl myGroupControl2;

        /// <summary>
        /// The groups group control.
        /// </summary>
        private SolsaRel.Skinning.CustomGroup.MyGroupControl groupsGroupControl;

        /// <summary>
        /// The users grid control.
        /// </summary>
        private SolsaRel.Skinning.CustomGrid.MyGridControl usersGridControl;

        /// <summary>
        /// The users grid view.
        /// </summary>
        private SolsaRel.Skinning.CustomGrid.MyGridView usersGridView;

        /// <summary>
        /// The category grid column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColumn;

        /// <summary>
        /// The name grid column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;

        /// <summary>
        /// The login name grid column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn loginNameGridColumn;

        /// <summary>
        /// The email grid column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn emailGridColumn;

        /// <summary>
        /// The group members grid control.
        /// </summary>
        private SolsaRel.Skinning.CustomGrid.MyGridControl groupMembersGridControl;

        /// <summary>
        /// The group members grid view.
        /// </summary>
        private SolsaRel.Skinning.CustomGrid.MyGridView groupMembersGridView;

        /// <summary>
        /// The grid column 1.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        /// <summary>
        /// The grid column 2.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        /// <summary>
        /// The grid column 3.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        /// <summary>
        /// The grid column 4.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        /// <summary>
        /// The groups grid control.
        /// </summary>
        private SolsaRel.Skinning.CustomGrid.MyGridControl groupsGridControl;

        /// <summary>
        /// The groups grid view.
        /// </summary>
        private SolsaRel.Skinning.CustomGrid.MyGridView groupsGridView;

        /// <summary>
        /// The grid column 5.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

        /// <summary>
        /// The grid column 6.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

        /// <summary>
        /// The role grid column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn roleGridColumn;

        /// <summary>
        /// The ldap configuration list box.
        /// </summary>
        private SolsaRel.Skinning.CustomListBox.MyListBoxControl ldapConfigurationListBox;

        /// <summary>
        /// The table layout panel 1.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// The my panel control 1.
        /// </summary>
        private SolsaRel.Skinning.CustomPanel.MyPanelControl myPanelControl1;

        /// <summary>
        /// The my panel control 2.
        /// </summary>
        private SolsaRel.Skinning.CustomPanel.MyPanelControl myPanelControl2;

        #endregion

        /// <summary>
        /// The user that is currently logged in.
        /// </summary>
        private WebUser _currentUser;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed children are released only on an explicit Dispose (disposing true), never
            // from a finalizer, and only when the container exists.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            // The base call runs last, so the form's own controls are torn down after the
            // container.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UserManagementForm ) );
            this.groupsGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.groupsGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.roleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonNewGroup = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDeleteGroup = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonEditGroup = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.groupMembersGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.groupMembersGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonAddExistingUser = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDeleteGroupMember = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonRemoveUserFromGroup = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonEditGroupMember = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonNewUser = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonEditUser = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDeleteUser = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.label5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.ldapBaseDNTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.ldapServerTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonNewConfiguration = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCloneConfiguration = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDeleteConfiguration = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonEditConfiguration = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonImport = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.optionsTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl();
            this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.usersTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.usersGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.usersGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.loginNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.emailGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupsTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupsGroupControl = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.myPanelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myPanelControl2 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.ldapTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
            this.ldapConfigurationListBox = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupsGridControl ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupsGridView ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupMembersGridControl ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupMembersGridView ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.ldapBaseDNTextBox.Properties ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.ldapServerTextBox.Properties ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.panelControl1 ) ).BeginInit();
            this.panelControl1.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.optionsTabPageSelectorControl ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.tabControl ) ).BeginInit();
            this.tabControl.SuspendLayout();
            this.usersTabPage.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.myGroupControl2 ) ).BeginInit();
            this.myGroupControl2.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.usersGridControl ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.usersGridView ) ).BeginInit();
            this.groupsTabPage.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupsGroupControl ) ).BeginInit();
            this.groupsGroupControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.myPanelControl1 ) ).BeginInit();
            this.myPanelControl1.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.myPanelControl2 ) ).BeginInit();
            this.myPanelControl2.SuspendLayout();
            this.ldapTabPage.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupControl1 ) ).BeginInit();
            this.groupControl1.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.ldapConfigurationListBox ) ).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupsGridControl
            // 
            resources.ApplyResources( this.groupsGridControl, "groupsGridControl" );
            // 
            // groupsGridControl.EmbeddedNavigator
            // 
            this.groupsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString( "groupsGridControl.EmbeddedNavigator.AccessibleDescription" );
            this.groupsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString( "groupsGridControl.EmbeddedNavigator.AccessibleName" );
            this.groupsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ( ( DevExpress.Utils.DefaultBoolean )( resources.GetObject( "groupsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip" ) ) );
            this.groupsGridControl.EmbeddedNavigator.Anchor = ( ( System.Windows.Forms.AnchorStyles )( resources.GetObject( "groupsGridControl.EmbeddedNavigator.Anchor" ) ) );
            this.groupsGridControl.EmbeddedNavigator.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridControl.EmbeddedNavigator.BackgroundImage" ) ) );
            this.groupsGridControl.EmbeddedNavigator.BackgroundImageLayout = ( ( System.Windows.Forms.ImageLayout )( resources.GetObject( "groupsGridControl.EmbeddedNavigator.BackgroundImageLayout" ) ) );
            this.groupsGridControl.EmbeddedNavigator.ImeMode = ( ( System.Windows.Forms.ImeMode )( resources.GetObject( "groupsGridControl.EmbeddedNavigator.ImeMode" ) ) );
            this.groupsGridControl.EmbeddedNavigator.TextLocation = ( ( DevExpress.XtraEditors.NavigatorButtonsTextLocation )( resources.GetObject( "groupsGridControl.EmbeddedNavigator.TextLocation" ) ) );
            this.groupsGridControl.EmbeddedNavigator.ToolTip = resources.GetString( "groupsGridControl.EmbeddedNavigator.ToolTip" );
            this.groupsGridControl.EmbeddedNavigator.ToolTipIconType = ( ( DevExpress.Utils.ToolTipIconType )( resources.GetObject( "groupsGridControl.EmbeddedNavigator.ToolTipIconType" ) ) );
            this.groupsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString( "groupsGridControl.EmbeddedNavigator.ToolTipTitle" );
            this.groupsGridControl.MainView = this.groupsGridView;
            this.groupsGridControl.Name = "groupsGridControl";
            this.groupsGridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
									this.groupsGridView} );
            // 
            // groupsGridView
            // 
            this.groupsGridView.Appearance.Empty.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.Empty.Font" ) ) );
            this.groupsGridView.Appearance.Empty.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.Empty.GradientMode" ) ) );
            this.groupsGridView.Appearance.Empty.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.Empty.Image" ) ) );
            this.groupsGridView.Appearance.EvenRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.EvenRow.Font" ) ) );
            this.groupsGridView.Appearance.EvenRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.EvenRow.GradientMode" ) ) );
            this.groupsGridView.Appearance.EvenRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.EvenRow.Image" ) ) );
            this.groupsGridView.Appearance.FocusedCell.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.FocusedCell.Font" ) ) );
            this.groupsGridView.Appearance.FocusedCell.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.FocusedCell.GradientMode" ) ) );
            this.groupsGridView.Appearance.FocusedCell.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.FocusedCell.Image" ) ) );
            this.groupsGridView.Appearance.FocusedRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.FocusedRow.Font" ) ) );
            this.groupsGridView.Appearance.FocusedRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.FocusedRow.GradientMode" ) ) );
            this.groupsGridView.Appearance.FocusedRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.FocusedRow.Image" ) ) );
            this.groupsGridView.Appearance.GroupPanel.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.GroupPanel.Font" ) ) );
            this.groupsGridView.Appearance.GroupPanel.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.GroupPanel.GradientMode" ) ) );
            this.groupsGridView.Appearance.GroupPanel.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.GroupPanel.Image" ) ) );
            this.groupsGridView.Appearance.GroupRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.GroupRow.Font" ) ) );
            this.groupsGridView.Appearance.GroupRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.GroupRow.GradientMode" ) ) );
            this.groupsGridView.Appearance.GroupRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.GroupRow.Image" ) ) );
            this.groupsGridView.Appearance.HeaderPanel.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.HeaderPanel.Font" ) ) );
            this.groupsGridView.Appearance.HeaderPanel.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.HeaderPanel.GradientMode" ) ) );
            this.groupsGridView.Appearance.HeaderPanel.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.HeaderPanel.Image" ) ) );
            this.groupsGridView.Appearance.OddRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.OddRow.Font" ) ) );
            this.groupsGridView.Appearance.OddRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.OddRow.GradientMode" ) ) );
            this.groupsGridView.Appearance.OddRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.OddRow.Image" ) ) );
            this.groupsGridView.Appearance.Row.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.Row.Font" ) ) );
            this.groupsGridView.Appearance.Row.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.Row.GradientMode" ) ) );
            this.groupsGridView.Appearance.Row.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.Row.Image" ) ) );
            this.groupsGridView.Appearance.SelectedRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupsGridView.Appearance.SelectedRow.Font" ) ) );
            this.groupsGridView.Appearance.SelectedRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsGridView.Appearance.SelectedRow.GradientMode" ) ) );
            this.groupsGridView.Appearance.SelectedRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsGridView.Appearance.SelectedRow.Image" ) ) );
            this.groupsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources( this.groupsGridView, "groupsGridView" );
            this.groupsGridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
									this.gridColumn5,
									this.gridColumn6,
									this.roleGridColumn} );
            this.groupsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.groupsGridView.GridControl = this.groupsGridControl;
            this.groupsGridView.GroupCount = 1;
            this.groupsGridView.Name = "groupsGridView";
            this.groupsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.groupsGridView.OptionsBehavior.Editable = false;
            this.groupsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.groupsGridView.OptionsCustomization.AllowFilter = false;
            this.groupsGridView.OptionsCustomization.AllowGroup = false;
            this.groupsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.groupsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.groupsGridView.OptionsSelection.MultiSelect = true;
            this.groupsGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.groupsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.groupsGridView.OptionsView.ShowGroupPanel = false;
            this.groupsGridView.OptionsView.ShowHorzLines = false;
            this.groupsGridView.OptionsView.ShowIndicator = false;
            this.groupsGridView.OptionsView.ShowVertLines = false;
            this.groupsGridView.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
									new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn5, DevExpress.Data.ColumnSortOrder.Ascending)} );
            this.groupsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler( this.groupsGridView_RowCellStyle );
            this.groupsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler( this.groupsGridView_SelectionChanged );
            this.groupsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler( this.groupsGridView_FocusedRowChanged );
            this.groupsGridView.DoubleClick += new System.EventHandler( this.userGroupsListView_DoubleClick );
            // 
            // gridColumn5
            // 
            resources.ApplyResources( this.gridColumn5, "gridColumn5" );
            this.gridColumn5.FieldName = "Category";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources( this.gridColumn6, "gridColumn6" );
            this.gridColumn6.FieldName = "Name";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // roleGridColumn
            // 
            resources.ApplyResources( this.roleGridColumn, "roleGridColumn" );
            this.roleGridColumn.FieldName = "Role";
            this.roleGridColumn.Name = "roleGridColumn";
            this.roleGridColumn.OptionsColumn.FixedWidth = true;
            // 
            // buttonNewGroup
            // 
            resources.ApplyResources( this.buttonNewGroup, "buttonNewGroup" );
            this.buttonNewGroup.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonNewGroup.Appearance.Font" ) ) );
            this.buttonNewGroup.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonNewGroup.Appearance.GradientMode" ) ) );
            this.buttonNewGroup.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonNewGroup.Appearance.Image" ) ) );
            this.buttonNewGroup.Appearance.Options.UseFont = true;
            this.buttonNewGroup.Name = "buttonNewGroup";
            this.buttonNewGroup.WantDrawFocusRectangle = true;
            this.buttonNewGroup.Click += new System.EventHandler( this.buttonNewUserGroup_Click );
            // 
            // buttonDeleteGroup
            // 
            resources.ApplyResources( this.buttonDeleteGroup, "buttonDeleteGroup" );
            this.buttonDeleteGroup.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonDeleteGroup.Appearance.Font" ) ) );
            this.buttonDeleteGroup.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonDeleteGroup.Appearance.GradientMode" ) ) );
            this.buttonDeleteGroup.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonDeleteGroup.Appearance.Image" ) ) );
            this.buttonDeleteGroup.Appearance.Options.UseFont = true;
            this.buttonDeleteGroup.Name = "buttonDeleteGroup";
            this.buttonDeleteGroup.WantDrawFocusRectangle = true;
            this.buttonDeleteGroup.Click += new System.EventHandler( this.buttonDeleteUserGroup_Click );
            // 
            // buttonEditGroup
            // 
            resources.ApplyResources( this.buttonEditGroup, "buttonEditGroup" );
            this.buttonEditGroup.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonEditGroup.Appearance.Font" ) ) );
            this.buttonEditGroup.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonEditGroup.Appearance.GradientMode" ) ) );
            this.buttonEditGroup.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonEditGroup.Appearance.Image" ) ) );
            this.buttonEditGroup.Appearance.Options.UseFont = true;
            this.buttonEditGroup.Name = "buttonEditGroup";
            this.buttonEditGroup.WantDrawFocusRectangle = true;
            this.buttonEditGroup.Click += new System.EventHandler( this.buttonEditUserGroup_Click );
            // 
            // groupMembersGridControl
            // 
            resources.ApplyResources( this.groupMembersGridControl, "groupMembersGridControl" );
            // 
            // groupMembersGridControl.EmbeddedNavigator
            // 
            this.groupMembersGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString( "groupMembersGridControl.EmbeddedNavigator.AccessibleDescription" );
            this.groupMembersGridControl.EmbeddedNavigator.AccessibleName = resources.GetString( "groupMembersGridControl.EmbeddedNavigator.AccessibleName" );
            this.groupMembersGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ( ( DevExpress.Utils.DefaultBoolean )( resources.GetObject( "groupMembersGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip" ) ) );
            this.groupMembersGridControl.EmbeddedNavigator.Anchor = ( ( System.Windows.Forms.AnchorStyles )( resources.GetObject( "groupMembersGridControl.EmbeddedNavigator.Anchor" ) ) );
            this.groupMembersGridControl.EmbeddedNavigator.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridControl.EmbeddedNavigator.BackgroundImage" ) ) );
            this.groupMembersGridControl.EmbeddedNavigator.BackgroundImageLayout = ( ( System.Windows.Forms.ImageLayout )( resources.GetObject( "groupMembersGridControl.EmbeddedNavigator.BackgroundImageLayout" ) ) );
            this.groupMembersGridControl.EmbeddedNavigator.ImeMode = ( ( System.Windows.Forms.ImeMode )( resources.GetObject( "groupMembersGridControl.EmbeddedNavigator.ImeMode" ) ) );
            this.groupMembersGridControl.EmbeddedNavigator.TextLocation = ( ( DevExpress.XtraEditors.NavigatorButtonsTextLocation )( resources.GetObject( "groupMembersGridControl.EmbeddedNavigator.TextLocation" ) ) );
            this.groupMembersGridControl.EmbeddedNavigator.ToolTip = resources.GetString( "groupMembersGridControl.EmbeddedNavigator.ToolTip" );
            this.groupMembersGridControl.EmbeddedNavigator.ToolTipIconType = ( ( DevExpress.Utils.ToolTipIconType )( resources.GetObject( "groupMembersGridControl.EmbeddedNavigator.ToolTipIconType" ) ) );
            this.groupMembersGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString( "groupMembersGridControl.EmbeddedNavigator.ToolTipTitle" );
            this.groupMembersGridControl.MainView = this.groupMembersGridView;
            this.groupMembersGridControl.Name = "groupMembersGridControl";
            this.groupMembersGridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
									this.groupMembersGridView} );
            // 
            // groupMembersGridView
            // 
            this.groupMembersGridView.Appearance.Empty.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.Empty.Font" ) ) );
            this.groupMembersGridView.Appearance.Empty.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.Empty.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.Empty.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.Empty.Image" ) ) );
            this.groupMembersGridView.Appearance.EvenRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.EvenRow.Font" ) ) );
            this.groupMembersGridView.Appearance.EvenRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.EvenRow.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.EvenRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.EvenRow.Image" ) ) );
            this.groupMembersGridView.Appearance.FocusedCell.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.FocusedCell.Font" ) ) );
            this.groupMembersGridView.Appearance.FocusedCell.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.FocusedCell.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.FocusedCell.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.FocusedCell.Image" ) ) );
            this.groupMembersGridView.Appearance.FocusedRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.FocusedRow.Font" ) ) );
            this.groupMembersGridView.Appearance.FocusedRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.FocusedRow.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.FocusedRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.FocusedRow.Image" ) ) );
            this.groupMembersGridView.Appearance.GroupPanel.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.GroupPanel.Font" ) ) );
            this.groupMembersGridView.Appearance.GroupPanel.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.GroupPanel.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.GroupPanel.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.GroupPanel.Image" ) ) );
            this.groupMembersGridView.Appearance.GroupRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.GroupRow.Font" ) ) );
            this.groupMembersGridView.Appearance.GroupRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.GroupRow.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.GroupRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.GroupRow.Image" ) ) );
            this.groupMembersGridView.Appearance.HeaderPanel.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.HeaderPanel.Font" ) ) );
            this.groupMembersGridView.Appearance.HeaderPanel.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.HeaderPanel.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.HeaderPanel.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.HeaderPanel.Image" ) ) );
            this.groupMembersGridView.Appearance.OddRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.OddRow.Font" ) ) );
            this.groupMembersGridView.Appearance.OddRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.OddRow.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.OddRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.OddRow.Image" ) ) );
            this.groupMembersGridView.Appearance.Row.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.Row.Font" ) ) );
            this.groupMembersGridView.Appearance.Row.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.Row.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.Row.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.Row.Image" ) ) );
            this.groupMembersGridView.Appearance.SelectedRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "groupMembersGridView.Appearance.SelectedRow.Font" ) ) );
            this.groupMembersGridView.Appearance.SelectedRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupMembersGridView.Appearance.SelectedRow.GradientMode" ) ) );
            this.groupMembersGridView.Appearance.SelectedRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupMembersGridView.Appearance.SelectedRow.Image" ) ) );
            this.groupMembersGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources( this.groupMembersGridView, "groupMembersGridView" );
            this.groupMembersGridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
									this.gridColumn1,
									this.gridColumn2,
									this.gridColumn3,
									this.gridColumn4} );
            this.groupMembersGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.groupMembersGridView.GridControl = this.groupMembersGridControl;
            this.groupMembersGridView.GroupCount = 1;
            this.groupMembersGridView.Name = "groupMembersGridView";
            this.groupMembersGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.groupMembersGridView.OptionsBehavior.Editable = false;
            this.groupMembersGridView.OptionsCustomization.AllowColumnMoving = false;
            this.groupMembersGridView.OptionsCustomization.AllowFilter = false;
            this.groupMembersGridView.OptionsCustomization.AllowGroup = false;
            this.groupMembersGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.groupMembersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.groupMembersGridView.OptionsSelection.MultiSelect = true;
            this.groupMembersGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.groupMembersGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.groupMembersGridView.OptionsView.ShowGroupPanel = false;
            this.groupMembersGridView.OptionsView.ShowHorzLines = false;
            this.groupMembersGridView.OptionsView.ShowIndicator = false;
            this.groupMembersGridView.OptionsView.ShowVertLines = false;
            this.groupMembersGridView.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
									new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)} );
            this.groupMembersGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler( this.groupMembersGridView_RowCellStyle );
            this.groupMembersGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler( this.groupMembersGridView_SelectionChanged );
            this.groupMembersGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler( this.groupMembersGridView_FocusedRowChanged );
            this.groupMembersGridView.DoubleClick += new System.EventHandler( this.userGroupMembersListView_DoubleClick );
            // 
            // gridColumn1
            // 
            resources.ApplyResources( this.gridColumn1, "gridColumn1" );
            this.gridColumn1.FieldName = "Category";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources( this.gridColumn2, "gridColumn2" );
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources( this.gridColumn3, "gridColumn3" );
            this.gridColumn3.FieldName = "LoginName";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources( this.gridColumn4, "gridColumn4" );
            this.gridColumn4.FieldName = "EMail";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // buttonAddExistingUser
            // 
            resources.ApplyResources( this.buttonAddExistingUser, "buttonAddExistingUser" );
            this.buttonAddExistingUser.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonAddExistingUser.Appearance.Font" ) ) );
            this.buttonAddExistingUser.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonAddExistingUser.Appearance.GradientMode" ) ) );
            this.buttonAddExistingUser.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonAddExistingUser.Appearance.Image" ) ) );
            this.buttonAddExistingUser.Appearance.Options.UseFont = true;
            this.buttonAddExistingUser.Name = "buttonAddExistingUser";
            this.buttonAddExistingUser.WantDrawFocusRectangle = true;
            this.buttonAddExistingUser.Click += new System.EventHandler( this.buttonAddExistingUser_Click );
            // 
            // buttonDeleteGroupMember
            // 
            resources.ApplyResources( this.buttonDeleteGroupMember, "buttonDeleteGroupMember" );
            this.buttonDeleteGroupMember.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonDeleteGroupMember.Appearance.Font" ) ) );
            this.buttonDeleteGroupMember.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonDeleteGroupMember.Appearance.GradientMode" ) ) );
            this.buttonDeleteGroupMember.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonDeleteGroupMember.Appearance.Image" ) ) );
            this.buttonDeleteGroupMember.Appearance.Options.UseFont = true;
            this.buttonDeleteGroupMember.Name = "buttonDeleteGroupMember";
            this.buttonDeleteGroupMember.WantDrawFocusRectangle = true;
            this.buttonDeleteGroupMember.Click += new System.EventHandler( this.buttonDeleteGroupMember_Click );
            // 
            // buttonRemoveUserFromGroup
            // 
            resources.ApplyResources( this.buttonRemoveUserFromGroup, "buttonRemoveUserFromGroup" );
            this.buttonRemoveUserFromGroup.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonRemoveUserFromGroup.Appearance.Font" ) ) );
            this.buttonRemoveUserFromGroup.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonRemoveUserFromGroup.Appearance.GradientMode" ) ) );
            this.buttonRemoveUserFromGroup.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonRemoveUserFromGroup.Appearance.Image" ) ) );
            this.buttonRemoveUserFromGroup.Appearance.Options.UseFont = true;
            this.buttonRemoveUserFromGroup.Name = "buttonRemoveUserFromGroup";
            this.buttonRemoveUserFromGroup.WantDrawFocusRectangle = true;
            this.buttonRemoveUserFromGroup.Click += new System.EventHandler( this.buttonRemoveUserFromGroup_Click );
            // 
            // buttonEditGroupMember
            // 
            resources.ApplyResources( this.buttonEditGroupMember, "buttonEditGroupMember" );
            this.buttonEditGroupMember.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonEditGroupMember.Appearance.Font" ) ) );
            this.buttonEditGroupMember.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonEditGroupMember.Appearance.GradientMode" ) ) );
            this.buttonEditGroupMember.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonEditGroupMember.Appearance.Image" ) ) );
            this.buttonEditGroupMember.Appearance.Options.UseFont = true;
            this.buttonEditGroupMember.Name = "buttonEditGroupMember";
            this.buttonEditGroupMember.WantDrawFocusRectangle = true;
            this.buttonEditGroupMember.Click += new System.EventHandler( this.buttonEditGroupMember_Click );
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Appearance.DisabledImage = ( ( System.Drawing.Image )( resources.GetObject( "label2.Appearance.DisabledImage" ) ) );
            this.label2.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "label2.Appearance.Font" ) ) );
            this.label2.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "label2.Appearance.GradientMode" ) ) );
            this.label2.Appearance.HoverImage = ( ( System.Drawing.Image )( resources.GetObject( "label2.Appearance.HoverImage" ) ) );
            this.label2.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "label2.Appearance.Image" ) ) );
            this.label2.Appearance.PressedImage = ( ( System.Drawing.Image )( resources.GetObject( "label2.Appearance.PressedImage" ) ) );
            this.label2.Name = "label2";
            // 
            // buttonOK
            // 
            resources.ApplyResources( this.buttonOK, "buttonOK" );
            this.buttonOK.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonOK.Appearance.Font" ) ) );
            this.buttonOK.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonOK.Appearance.GradientMode" ) ) );
            this.buttonOK.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonOK.Appearance.Image" ) ) );
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonNewUser
            // 
            resources.ApplyResources( this.buttonNewUser, "buttonNewUser" );
            this.buttonNewUser.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonNewUser.Appearance.Font" ) ) );
            this.buttonNewUser.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonNewUser.Appearance.GradientMode" ) ) );
            this.buttonNewUser.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonNewUser.Appearance.Image" ) ) );
            this.buttonNewUser.Appearance.Options.UseFont = true;
            this.buttonNewUser.Name = "buttonNewUser";
            this.buttonNewUser.WantDrawFocusRectangle = true;
            this.buttonNewUser.Click += new System.EventHandler( this.buttonNewUser_Click );
            // 
            // buttonEditUser
            // 
            resources.ApplyResources( this.buttonEditUser, "buttonEditUser" );
            this.buttonEditUser.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonEditUser.Appearance.Font" ) ) );
            this.buttonEditUser.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonEditUser.Appearance.GradientMode" ) ) );
            this.buttonEditUser.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonEditUser.Appearance.Image" ) ) );
            this.buttonEditUser.Appearance.Options.UseFont = true;
            this.buttonEditUser.Name = "buttonEditUser";
            this.buttonEditUser.WantDrawFocusRectangle = true;
            this.buttonEditUser.Click += new System.EventHandler( this.buttonEditUser_Click );
            // 
            // buttonDeleteUser
            // 
            resources.ApplyResources( this.buttonDeleteUser, "buttonDeleteUser" );
            this.buttonDeleteUser.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonDeleteUser.Appearance.Font" ) ) );
            this.buttonDeleteUser.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonDeleteUser.Appearance.GradientMode" ) ) );
            this.buttonDeleteUser.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonDeleteUser.Appearance.Image" ) ) );
            this.buttonDeleteUser.Appearance.Options.UseFont = true;
            this.buttonDeleteUser.Name = "buttonDeleteUser";
            this.buttonDeleteUser.WantDrawFocusRectangle = true;
            this.buttonDeleteUser.Click += new System.EventHandler( this.buttonDeleteUser_Click );
            // 
            // label5
            // 
            resources.ApplyResources( this.label5, "label5" );
            this.label5.Appearance.DisabledImage = ( ( System.Drawing.Image )( resources.GetObject( "label5.Appearance.DisabledImage" ) ) );
            this.label5.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "label5.Appearance.Font" ) ) );
            this.label5.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "label5.Appearance.GradientMode" ) ) );
            this.label5.Appearance.HoverImage = ( ( System.Drawing.Image )( resources.GetObject( "label5.Appearance.HoverImage" ) ) );
            this.label5.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "label5.Appearance.Image" ) ) );
            this.label5.Appearance.PressedImage = ( ( System.Drawing.Image )( resources.GetObject( "label5.Appearance.PressedImage" ) ) );
            this.label5.Name = "label5";
            // 
            // ldapBaseDNTextBox
            // 
            resources.ApplyResources( this.ldapBaseDNTextBox, "ldapBaseDNTextBox" );
            this.ldapBaseDNTextBox.Bold = false;
            this.ldapBaseDNTextBox.Name = "ldapBaseDNTextBox";
            // 
            // ldapBaseDNTextBox.Properties
            // 
            this.ldapBaseDNTextBox.Properties.AccessibleDescription = resources.GetString( "ldapBaseDNTextBox.Properties.AccessibleDescription" );
            this.ldapBaseDNTextBox.Properties.AccessibleName = resources.GetString( "ldapBaseDNTextBox.Properties.AccessibleName" );
            this.ldapBaseDNTextBox.Properties.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "ldapBaseDNTextBox.Properties.Appearance.Font" ) ) );
            this.ldapBaseDNTextBox.Properties.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "ldapBaseDNTextBox.Properties.Appearance.GradientMode" ) ) );
            this.ldapBaseDNTextBox.Properties.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "ldapBaseDNTextBox.Properties.Appearance.Image" ) ) );
            this.ldapBaseDNTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapBaseDNTextBox.Properties.AutoHeight = ( ( bool )( resources.GetObject( "ldapBaseDNTextBox.Properties.AutoHeight" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.AutoComplete = ( ( DevExpress.XtraEditors.Mask.AutoCompleteType )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.AutoComplete" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.BeepOnError = ( ( bool )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.BeepOnError" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.EditMask = resources.GetString( "ldapBaseDNTextBox.Properties.Mask.EditMask" );
            this.ldapBaseDNTextBox.Properties.Mask.IgnoreMaskBlank = ( ( bool )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.IgnoreMaskBlank" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.MaskType = ( ( DevExpress.XtraEditors.Mask.MaskType )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.MaskType" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.PlaceHolder = ( ( char )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.PlaceHolder" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.SaveLiteral = ( ( bool )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.SaveLiteral" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.ShowPlaceHolders = ( ( bool )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.ShowPlaceHolders" ) ) );
            this.ldapBaseDNTextBox.Properties.Mask.UseMaskAsDisplayFormat = ( ( bool )( resources.GetObject( "ldapBaseDNTextBox.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
            this.ldapBaseDNTextBox.Properties.NullValuePrompt = resources.GetString( "ldapBaseDNTextBox.Properties.NullValuePrompt" );
            this.ldapBaseDNTextBox.Properties.NullValuePromptShowForEmptyValue = ( ( bool )( resources.GetObject( "ldapBaseDNTextBox.Properties.NullValuePromptShowForEmptyValue" ) ) );
            // 
            // ldapServerTextBox
            // 
            resources.ApplyResources( this.ldapServerTextBox, "ldapServerTextBox" );
            this.ldapServerTextBox.Bold = false;
            this.ldapServerTextBox.Name = "ldapServerTextBox";
            // 
            // ldapServerTextBox.Properties
            // 
            this.ldapServerTextBox.Properties.AccessibleDescription = resources.GetString( "ldapServerTextBox.Properties.AccessibleDescription" );
            this.ldapServerTextBox.Properties.AccessibleName = resources.GetString( "ldapServerTextBox.Properties.AccessibleName" );
            this.ldapServerTextBox.Properties.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "ldapServerTextBox.Properties.Appearance.Font" ) ) );
            this.ldapServerTextBox.Properties.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "ldapServerTextBox.Properties.Appearance.GradientMode" ) ) );
            this.ldapServerTextBox.Properties.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "ldapServerTextBox.Properties.Appearance.Image" ) ) );
            this.ldapServerTextBox.Properties.Appearance.Options.UseFont = true;
            this.ldapServerTextBox.Properties.AutoHeight = ( ( bool )( resources.GetObject( "ldapServerTextBox.Properties.AutoHeight" ) ) );
            this.ldapServerTextBox.Properties.Mask.AutoComplete = ( ( DevExpress.XtraEditors.Mask.AutoCompleteType )( resources.GetObject( "ldapServerTextBox.Properties.Mask.AutoComplete" ) ) );
            this.ldapServerTextBox.Properties.Mask.BeepOnError = ( ( bool )( resources.GetObject( "ldapServerTextBox.Properties.Mask.BeepOnError" ) ) );
            this.ldapServerTextBox.Properties.Mask.EditMask = resources.GetString( "ldapServerTextBox.Properties.Mask.EditMask" );
            this.ldapServerTextBox.Properties.Mask.IgnoreMaskBlank = ( ( bool )( resources.GetObject( "ldapServerTextBox.Properties.Mask.IgnoreMaskBlank" ) ) );
            this.ldapServerTextBox.Properties.Mask.MaskType = ( ( DevExpress.XtraEditors.Mask.MaskType )( resources.GetObject( "ldapServerTextBox.Properties.Mask.MaskType" ) ) );
            this.ldapServerTextBox.Properties.Mask.PlaceHolder = ( ( char )( resources.GetObject( "ldapServerTextBox.Properties.Mask.PlaceHolder" ) ) );
            this.ldapServerTextBox.Properties.Mask.SaveLiteral = ( ( bool )( resources.GetObject( "ldapServerTextBox.Properties.Mask.SaveLiteral" ) ) );
            this.ldapServerTextBox.Properties.Mask.ShowPlaceHolders = ( ( bool )( resources.GetObject( "ldapServerTextBox.Properties.Mask.ShowPlaceHolders" ) ) );
            this.ldapServerTextBox.Properties.Mask.UseMaskAsDisplayFormat = ( ( bool )( resources.GetObject( "ldapServerTextBox.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
            this.ldapServerTextBox.Properties.NullValuePrompt = resources.GetString( "ldapServerTextBox.Properties.NullValuePrompt" );
            this.ldapServerTextBox.Properties.NullValuePromptShowForEmptyValue = ( ( bool )( resources.GetObject( "ldapServerTextBox.Properties.NullValuePromptShowForEmptyValue" ) ) );
            // 
            // label3
            // 
            resources.ApplyResources( this.label3, "label3" );
            this.label3.Appearance.DisabledImage = ( ( System.Drawing.Image )( resources.GetObject( "label3.Appearance.DisabledImage" ) ) );
            this.label3.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "label3.Appearance.Font" ) ) );
            this.label3.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "label3.Appearance.GradientMode" ) ) );
            this.label3.Appearance.HoverImage = ( ( System.Drawing.Image )( resources.GetObject( "label3.Appearance.HoverImage" ) ) );
            this.label3.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "label3.Appearance.Image" ) ) );
            this.label3.Appearance.PressedImage = ( ( System.Drawing.Image )( resources.GetObject( "label3.Appearance.PressedImage" ) ) );
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources( this.label4, "label4" );
            this.label4.Appearance.DisabledImage = ( ( System.Drawing.Image )( resources.GetObject( "label4.Appearance.DisabledImage" ) ) );
            this.label4.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "label4.Appearance.Font" ) ) );
            this.label4.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "label4.Appearance.GradientMode" ) ) );
            this.label4.Appearance.HoverImage = ( ( System.Drawing.Image )( resources.GetObject( "label4.Appearance.HoverImage" ) ) );
            this.label4.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "label4.Appearance.Image" ) ) );
            this.label4.Appearance.PressedImage = ( ( System.Drawing.Image )( resources.GetObject( "label4.Appearance.PressedImage" ) ) );
            this.label4.Name = "label4";
            // 
            // buttonNewConfiguration
            // 
            resources.ApplyResources( this.buttonNewConfiguration, "buttonNewConfiguration" );
            this.buttonNewConfiguration.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonNewConfiguration.Appearance.Font" ) ) );
            this.buttonNewConfiguration.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonNewConfiguration.Appearance.GradientMode" ) ) );
            this.buttonNewConfiguration.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonNewConfiguration.Appearance.Image" ) ) );
            this.buttonNewConfiguration.Appearance.Options.UseFont = true;
            this.buttonNewConfiguration.Name = "buttonNewConfiguration";
            this.buttonNewConfiguration.WantDrawFocusRectangle = true;
            this.buttonNewConfiguration.Click += new System.EventHandler( this.buttonNewConfiguration_Click );
            // 
            // buttonCloneConfiguration
            // 
            resources.ApplyResources( this.buttonCloneConfiguration, "buttonCloneConfiguration" );
            this.buttonCloneConfiguration.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonCloneConfiguration.Appearance.Font" ) ) );
            this.buttonCloneConfiguration.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonCloneConfiguration.Appearance.GradientMode" ) ) );
            this.buttonCloneConfiguration.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonCloneConfiguration.Appearance.Image" ) ) );
            this.buttonCloneConfiguration.Appearance.Options.UseFont = true;
            this.buttonCloneConfiguration.Name = "buttonCloneConfiguration";
            this.buttonCloneConfiguration.WantDrawFocusRectangle = true;
            this.buttonCloneConfiguration.Click += new System.EventHandler( this.buttonCloneConfiguration_Click );
            // 
            // buttonDeleteConfiguration
            // 
            resources.ApplyResources( this.buttonDeleteConfiguration, "buttonDeleteConfiguration" );
            this.buttonDeleteConfiguration.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonDeleteConfiguration.Appearance.Font" ) ) );
            this.buttonDeleteConfiguration.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonDeleteConfiguration.Appearance.GradientMode" ) ) );
            this.buttonDeleteConfiguration.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonDeleteConfiguration.Appearance.Image" ) ) );
            this.buttonDeleteConfiguration.Appearance.Options.UseFont = true;
            this.buttonDeleteConfiguration.Name = "buttonDeleteConfiguration";
            this.buttonDeleteConfiguration.WantDrawFocusRectangle = true;
            this.buttonDeleteConfiguration.Click += new System.EventHandler( this.buttonDeleteConfiguration_Click );
            // 
            // buttonEditConfiguration
            // 
            resources.ApplyResources( this.buttonEditConfiguration, "buttonEditConfiguration" );
            this.buttonEditConfiguration.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonEditConfiguration.Appearance.Font" ) ) );
            this.buttonEditConfiguration.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonEditConfiguration.Appearance.GradientMode" ) ) );
            this.buttonEditConfiguration.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonEditConfiguration.Appearance.Image" ) ) );
            this.buttonEditConfiguration.Appearance.Options.UseFont = true;
            this.buttonEditConfiguration.Name = "buttonEditConfiguration";
            this.buttonEditConfiguration.WantDrawFocusRectangle = true;
            this.buttonEditConfiguration.Click += new System.EventHandler( this.buttonEditConfiguration_Click );
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Appearance.DisabledImage = ( ( System.Drawing.Image )( resources.GetObject( "label1.Appearance.DisabledImage" ) ) );
            this.label1.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "label1.Appearance.Font" ) ) );
            this.label1.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "label1.Appearance.GradientMode" ) ) );
            this.label1.Appearance.HoverImage = ( ( System.Drawing.Image )( resources.GetObject( "label1.Appearance.HoverImage" ) ) );
            this.label1.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "label1.Appearance.Image" ) ) );
            this.label1.Appearance.PressedImage = ( ( System.Drawing.Image )( resources.GetObject( "label1.Appearance.PressedImage" ) ) );
            this.label1.Name = "label1";
            // 
            // buttonImport
            // 
            resources.ApplyResources( this.buttonImport, "buttonImport" );
            this.buttonImport.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "buttonImport.Appearance.Font" ) ) );
            this.buttonImport.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "buttonImport.Appearance.GradientMode" ) ) );
            this.buttonImport.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "buttonImport.Appearance.Image" ) ) );
            this.buttonImport.Appearance.Options.UseFont = true;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.WantDrawFocusRectangle = true;
            this.buttonImport.Click += new System.EventHandler( this.buttonImport_Click );
            // 
            // panelControl1
            // 
            resources.ApplyResources( this.panelControl1, "panelControl1" );
            this.panelControl1.Appearance.BackColor = ( ( System.Drawing.Color )( resources.GetObject( "panelControl1.Appearance.BackColor" ) ) );
            this.panelControl1.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "panelControl1.Appearance.GradientMode" ) ) );
            this.panelControl1.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "panelControl1.Appearance.Image" ) ) );
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add( this.optionsTabPageSelectorControl );
            this.panelControl1.Controls.Add( this.tabControl );
            this.panelControl1.Name = "panelControl1";
            // 
            // optionsTabPageSelectorControl
            // 
            resources.ApplyResources( this.optionsTabPageSelectorControl, "optionsTabPageSelectorControl" );
            this.optionsTabPageSelectorControl.Appearance.BackColor = ( ( System.Drawing.Color )( resources.GetObject( "optionsTabPageSelectorControl.Appearance.BackColor" ) ) );
            this.optionsTabPageSelectorControl.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "optionsTabPageSelectorControl.Appearance.GradientMode" ) ) );
            this.optionsTabPageSelectorControl.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "optionsTabPageSelectorControl.Appearance.Image" ) ) );
            this.optionsTabPageSelectorControl.Appearance.Options.UseBackColor = true;
            this.optionsTabPageSelectorControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
            // 
            // tabControl
            // 
            resources.ApplyResources( this.tabControl, "tabControl" );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.usersTabPage;
            this.tabControl.TabPages.AddRange( new DevExpress.XtraTab.XtraTabPage[] {
									this.usersTabPage,
									this.groupsTabPage,
									this.ldapTabPage} );
            // 
            // usersTabPage
            // 
            resources.ApplyResources( this.usersTabPage, "usersTabPage" );
            this.usersTabPage.Appearance.PageClient.BackColor = ( ( System.Drawing.Color )( resources.GetObject( "usersTabPage.Appearance.PageClient.BackColor" ) ) );
            this.usersTabPage.Appearance.PageClient.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersTabPage.Appearance.PageClient.GradientMode" ) ) );
            this.usersTabPage.Appearance.PageClient.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersTabPage.Appearance.PageClient.Image" ) ) );
            this.usersTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.usersTabPage.Controls.Add( this.myGroupControl2 );
            this.usersTabPage.Name = "usersTabPage";
            // 
            // myGroupControl2
            // 
            resources.ApplyResources( this.myGroupControl2, "myGroupControl2" );
            this.myGroupControl2.Controls.Add( this.usersGridControl );
            this.myGroupControl2.Controls.Add( this.buttonNewUser );
            this.myGroupControl2.Controls.Add( this.buttonEditUser );
            this.myGroupControl2.Controls.Add( this.buttonDeleteUser );
            this.myGroupControl2.HasPadding = true;
            this.myGroupControl2.Name = "myGroupControl2";
            // 
            // usersGridControl
            // 
            resources.ApplyResources( this.usersGridControl, "usersGridControl" );
            // 
            // usersGridControl.EmbeddedNavigator
            // 
            this.usersGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString( "usersGridControl.EmbeddedNavigator.AccessibleDescription" );
            this.usersGridControl.EmbeddedNavigator.AccessibleName = resources.GetString( "usersGridControl.EmbeddedNavigator.AccessibleName" );
            this.usersGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ( ( DevExpress.Utils.DefaultBoolean )( resources.GetObject( "usersGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip" ) ) );
            this.usersGridControl.EmbeddedNavigator.Anchor = ( ( System.Windows.Forms.AnchorStyles )( resources.GetObject( "usersGridControl.EmbeddedNavigator.Anchor" ) ) );
            this.usersGridControl.EmbeddedNavigator.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "usersGridControl.EmbeddedNavigator.BackgroundImage" ) ) );
            this.usersGridControl.EmbeddedNavigator.BackgroundImageLayout = ( ( System.Windows.Forms.ImageLayout )( resources.GetObject( "usersGridControl.EmbeddedNavigator.BackgroundImageLayout" ) ) );
            this.usersGridControl.EmbeddedNavigator.ImeMode = ( ( System.Windows.Forms.ImeMode )( resources.GetObject( "usersGridControl.EmbeddedNavigator.ImeMode" ) ) );
            this.usersGridControl.EmbeddedNavigator.TextLocation = ( ( DevExpress.XtraEditors.NavigatorButtonsTextLocation )( resources.GetObject( "usersGridControl.EmbeddedNavigator.TextLocation" ) ) );
            this.usersGridControl.EmbeddedNavigator.ToolTip = resources.GetString( "usersGridControl.EmbeddedNavigator.ToolTip" );
            this.usersGridControl.EmbeddedNavigator.ToolTipIconType = ( ( DevExpress.Utils.ToolTipIconType )( resources.GetObject( "usersGridControl.EmbeddedNavigator.ToolTipIconType" ) ) );
            this.usersGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString( "usersGridControl.EmbeddedNavigator.ToolTipTitle" );
            this.usersGridControl.MainView = this.usersGridView;
            this.usersGridControl.Name = "usersGridControl";
            this.usersGridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
									this.usersGridView} );
            // 
            // usersGridView
            // 
            this.usersGridView.Appearance.Empty.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.Empty.Font" ) ) );
            this.usersGridView.Appearance.Empty.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.Empty.GradientMode" ) ) );
            this.usersGridView.Appearance.Empty.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.Empty.Image" ) ) );
            this.usersGridView.Appearance.EvenRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.EvenRow.Font" ) ) );
            this.usersGridView.Appearance.EvenRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.EvenRow.GradientMode" ) ) );
            this.usersGridView.Appearance.EvenRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.EvenRow.Image" ) ) );
            this.usersGridView.Appearance.FocusedCell.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.FocusedCell.Font" ) ) );
            this.usersGridView.Appearance.FocusedCell.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.FocusedCell.GradientMode" ) ) );
            this.usersGridView.Appearance.FocusedCell.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.FocusedCell.Image" ) ) );
            this.usersGridView.Appearance.FocusedRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.FocusedRow.Font" ) ) );
            this.usersGridView.Appearance.FocusedRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.FocusedRow.GradientMode" ) ) );
            this.usersGridView.Appearance.FocusedRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.FocusedRow.Image" ) ) );
            this.usersGridView.Appearance.GroupPanel.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.GroupPanel.Font" ) ) );
            this.usersGridView.Appearance.GroupPanel.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.GroupPanel.GradientMode" ) ) );
            this.usersGridView.Appearance.GroupPanel.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.GroupPanel.Image" ) ) );
            this.usersGridView.Appearance.GroupRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.GroupRow.Font" ) ) );
            this.usersGridView.Appearance.GroupRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.GroupRow.GradientMode" ) ) );
            this.usersGridView.Appearance.GroupRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.GroupRow.Image" ) ) );
            this.usersGridView.Appearance.HeaderPanel.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.HeaderPanel.Font" ) ) );
            this.usersGridView.Appearance.HeaderPanel.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.HeaderPanel.GradientMode" ) ) );
            this.usersGridView.Appearance.HeaderPanel.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.HeaderPanel.Image" ) ) );
            this.usersGridView.Appearance.OddRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.OddRow.Font" ) ) );
            this.usersGridView.Appearance.OddRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.OddRow.GradientMode" ) ) );
            this.usersGridView.Appearance.OddRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.OddRow.Image" ) ) );
            this.usersGridView.Appearance.Row.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.Row.Font" ) ) );
            this.usersGridView.Appearance.Row.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.Row.GradientMode" ) ) );
            this.usersGridView.Appearance.Row.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.Row.Image" ) ) );
            this.usersGridView.Appearance.SelectedRow.Font = ( ( System.Drawing.Font )( resources.GetObject( "usersGridView.Appearance.SelectedRow.Font" ) ) );
            this.usersGridView.Appearance.SelectedRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "usersGridView.Appearance.SelectedRow.GradientMode" ) ) );
            this.usersGridView.Appearance.SelectedRow.Image = ( ( System.Drawing.Image )( resources.GetObject( "usersGridView.Appearance.SelectedRow.Image" ) ) );
            this.usersGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources( this.usersGridView, "usersGridView" );
            this.usersGridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
									this.categoryGridColumn,
									this.nameGridColumn,
									this.loginNameGridColumn,
									this.emailGridColumn} );
            this.usersGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.usersGridView.GridControl = this.usersGridControl;
            this.usersGridView.GroupCount = 1;
            this.usersGridView.Name = "usersGridView";
            this.usersGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.usersGridView.OptionsBehavior.Editable = false;
            this.usersGridView.OptionsCustomization.AllowColumnMoving = false;
            this.usersGridView.OptionsCustomization.AllowFilter = false;
            this.usersGridView.OptionsCustomization.AllowGroup = false;
            this.usersGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.usersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.usersGridView.OptionsSelection.MultiSelect = true;
            this.usersGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.usersGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.usersGridView.OptionsView.ShowGroupPanel = false;
            this.usersGridView.OptionsView.ShowHorzLines = false;
            this.usersGridView.OptionsView.ShowIndicator = false;
            this.usersGridView.OptionsView.ShowVertLines = false;
            this.usersGridView.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
									new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.categoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)} );
            this.usersGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler( this.usersGridView_RowCellStyle );
            this.usersGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler( this.usersGridView_SelectionChanged );
            this.usersGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler( this.usersGridView_FocusedRowChanged );
            this.usersGridView.DoubleClick += new System.EventHandler( this.usersListView_DoubleClick );
            // 
            // categoryGridColumn
            // 
            resources.ApplyResources( this.categoryGridColumn, "categoryGridColumn" );
            this.categoryGridColumn.FieldName = "Category";
            this.categoryGridColumn.Name = "categoryGridColumn";
            // 
            // nameGridColumn
            // 
            resources.ApplyResources( this.nameGridColumn, "nameGridColumn" );
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            // 
            // loginNameGridColumn
            // 
            resources.ApplyResources( this.loginNameGridColumn, "loginNameGridColumn" );
            this.loginNameGridColumn.FieldName = "LoginName";
            this.loginNameGridColumn.Name = "loginNameGridColumn";
            // 
            // emailGridColumn
            // 
            resources.ApplyResources( this.emailGridColumn, "emailGridColumn" );
            this.emailGridColumn.FieldName = "EMail";
            this.emailGridColumn.Name = "emailGridColumn";
            // 
            // groupsTabPage
            // 
            resources.ApplyResources( this.groupsTabPage, "groupsTabPage" );
            this.groupsTabPage.Appearance.PageClient.BackColor = ( ( System.Drawing.Color )( resources.GetObject( "groupsTabPage.Appearance.PageClient.BackColor" ) ) );
            this.groupsTabPage.Appearance.PageClient.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "groupsTabPage.Appearance.PageClient.GradientMode" ) ) );
            this.groupsTabPage.Appearance.PageClient.Image = ( ( System.Drawing.Image )( resources.GetObject( "groupsTabPage.Appearance.PageClient.Image" ) ) );
            this.groupsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.groupsTabPage.Controls.Add( this.groupsGroupControl );
            this.groupsTabPage.Name = "groupsTabPage";
            // 
            // groupsGroupControl
            // 
            resources.ApplyResources( this.groupsGroupControl, "groupsGroupControl" );
            this.groupsGroupControl.Controls.Add( this.tableLayoutPanel1 );
            this.groupsGroupControl.HasPadding = true;
            this.groupsGroupControl.Name = "groupsGroupControl";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources( this.tableLayoutPanel1, "tableLayoutPanel1" );
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add( this.myPanelControl1, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.myPanelControl2, 0, 1 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // myPanelControl1
            // 
            resources.ApplyResources( this.myPanelControl1, "myPanelControl1" );
            this.myPanelControl1.Appearance.BackColor = ( ( System.Drawing.Color )( resources.GetObject( "myPanelControl1.Appearance.BackColor" ) ) );
            this.myPanelControl1.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "myPanelControl1.Appearance.GradientMode" ) ) );
            this.myPanelControl1.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "myPanelControl1.Appearance.Image" ) ) );
            this.myPanelControl1.Appearance.Options.UseBackColor = true;
            this.myPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myPanelControl1.Controls.Add( this.groupsGridControl );
            this.myPanelControl1.Controls.Add( this.buttonNewGroup );
            this.myPanelControl1.Controls.Add( this.buttonEditGroup );
            this.myPanelControl1.Controls.Add( this.buttonDeleteGroup );
            this.myPanelControl1.Name = "myPanelControl1";
            // 
            // myPanelControl2
            // 
            resources.ApplyResources( this.myPanelControl2, "myPanelControl2" );
            this.myPanelControl2.Appearance.BackColor = ( ( System.Drawing.Color )( resources.GetObject( "myPanelControl2.Appearance.BackColor" ) ) );
            this.myPanelControl2.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "myPanelControl2.Appearance.GradientMode" ) ) );
            this.myPanelControl2.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "myPanelControl2.Appearance.Image" ) ) );
            this.myPanelControl2.Appearance.Options.UseBackColor = true;
            this.myPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.myPanelControl2.Controls.Add( this.groupMembersGridControl );
            this.myPanelControl2.Controls.Add( this.label2 );
            this.myPanelControl2.Controls.Add( this.buttonAddExistingUser );
            this.myPanelControl2.Controls.Add( this.buttonEditGroupMember );
            this.myPanelControl2.Controls.Add( this.buttonDeleteGroupMember );
            this.myPanelControl2.Controls.Add( this.buttonRemoveUserFromGroup );
            this.myPanelControl2.Name = "myPanelControl2";
            // 
            // ldapTabPage
            // 
            resources.ApplyResources( this.ldapTabPage, "ldapTabPage" );
            this.ldapTabPage.Appearance.PageClient.BackColor = ( ( System.Drawing.Color )( resources.GetObject( "ldapTabPage.Appearance.PageClient.BackColor" ) ) );
            this.ldapTabPage.Appearance.PageClient.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "ldapTabPage.Appearance.PageClient.GradientMode" ) ) );
            this.ldapTabPage.Appearance.PageClient.Image = ( ( System.Drawing.Image )( resources.GetObject( "ldapTabPage.Appearance.PageClient.Image" ) ) );
            this.ldapTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.ldapTabPage.Controls.Add( this.groupControl1 );
            this.ldapTabPage.Name = "ldapTabPage";
            // 
            // groupControl1
            // 
            resources.ApplyResources( this.groupControl1, "groupControl1" );
            this.groupControl1.Controls.Add( this.ldapConfigurationListBox );
            this.groupControl1.Controls.Add( this.buttonNewConfiguration );
            this.groupControl1.Controls.Add( this.label5 );
            this.groupControl1.Controls.Add( this.label4 );
            this.groupControl1.Controls.Add( this.buttonImport );
            this.groupControl1.Controls.Add( this.ldapBaseDNTextBox );
            this.groupControl1.Controls.Add( this.label1 );
            this.groupControl1.Controls.Add( this.buttonCloneConfiguration );
            this.groupControl1.Controls.Add( this.label3 );
            this.groupControl1.Controls.Add( this.ldapServerTextBox );
            this.groupControl1.Controls.Add( this.buttonEditConfiguration );
            this.groupControl1.Controls.Add( this.buttonDeleteConfiguration );
            this.groupControl1.HasPadding = true;
            this.groupControl1.Name = "groupControl1";
            // 
            // ldapConfigurationListBox
            // 
            resources.ApplyResources( this.ldapConfigurationListBox, "ldapConfigurationListBox" );
            this.ldapConfigurationListBox.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "ldapConfigurationListBox.Appearance.Font" ) ) );
            this.ldapConfigurationListBox.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "ldapConfigurationListBox.Appearance.GradientMode" ) ) );
            this.ldapConfigurationListBox.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "ldapConfigurationListBox.Appearance.Image" ) ) );
            this.ldapConfigurationListBox.Appearance.Options.UseFont = true;
            this.ldapConfigurationListBox.Name = "ldapConfigurationListBox";
            this.ldapConfigurationListBox.SelectedIndexChanged += new System.EventHandler( this.ldapConfigurationListBox_SelectedIndexChanged );
            this.ldapConfigurationListBox.DoubleClick += new System.EventHandler( this.configurationsListView_DoubleClick );
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources( this.formBottomPanel1, "formBottomPanel1" );
            this.formBottomPanel1.Controls.Add( this.buttonOK );
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size( 16384, 46 );
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size( 0, 46 );
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // UserManagementForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources( this, "$this" );
            this.Appearance.Font = ( ( System.Drawing.Font )( resources.GetObject( "UserManagementForm.Appearance.Font" ) ) );
            this.Appearance.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode )( resources.GetObject( "UserManagementForm.Appearance.GradientMode" ) ) );
            this.Appearance.Image = ( ( System.Drawing.Image )( resources.GetObject( "UserManagementForm.Appearance.Image" ) ) );
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.Controls.Add( this.panelControl1 );
            this.Controls.Add( this.formBottomPanel1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserManagementForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.UserManagementForm_FormClosing );
            this.Load += new System.EventHandler( this.UserManagementForm_Load );
            ( ( System.ComponentModel.ISupportInitialize )( this.groupsGridControl ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupsGridView ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupMembersGridControl ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.groupMembersGridView ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.ldapBaseDNTextBox.Properties ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.ldapServerTextBox.Properties ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.panelControl1 ) ).EndInit();
            this.panelControl1.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.optionsTabPageSelectorControl ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.tabControl ) ).EndInit();
            this.tabControl.ResumeLayout( false );
            this.usersTabPage.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.myGroupControl2 ) ).EndInit();
            this.myGroupControl2.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.usersGridControl ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.usersGridView ) ).EndInit();
            this.groupsTabPage.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.groupsGroupControl ) ).EndInit();
            this.groupsGroupControl.ResumeLayout( false );
            this.tableLayoutPanel1.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.myPanelControl1 ) ).EndInit();
            this.myPanelControl1.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.myPanelControl2 ) ).EndInit();
            this.myPanelControl2.ResumeLayout( false );
            this.myPanelControl2.PerformLayout();
            this.ldapTabPage.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.groupControl1 ) ).EndInit();
            this.groupControl1.ResumeLayout( false );
            this.groupControl1.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.ldapConfigurationListBox ) ).EndInit();
            this.formBottomPanel1.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="T:UserManagementForm"/> class.
        /// </summary>
        public UserManagementForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Members

        #region Methods

        /// <summary>
        /// Initially fill the lists.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            // Base lists are filled first, then the users grid, the groups grid and the LDAP
            // configuration list box. The group members grid is not filled here; it follows from
            // the group selection handlers. The import handler calls this again to reload
            // everything.
            base.InitiallyFillLists();

            fillUsersList();
            fillGroupsList();
            fillLdapConfigurations();
        }

        /// <summary>
        /// Fill the settings into the controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Copies the two LDAP fields from the project's general settings into the text boxes;
            // FillControlsToItem does the reverse when the form closes.
            this.ldapServerTextBox.Text = MainHost.Current.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapServer;
            this.ldapBaseDNTextBox.Text = MainHost.Current.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapBaseDn;
        }

        /// <summary>
        /// Fill the controls back into the settings.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Writes whatever is in the text boxes back into the settings object, including edits
            // made without any other action; this runs on every close, whatever the dialog result.
            MainHost.Current.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapServer = this.ldapServerTextBox.Text;
            MainHost.Current.WebProject.SettingsGeneral.ActiveDirectoryUserAuthenticationLdapBaseDn = this.ldapBaseDNTextBox.Text;
        }

        #region IUpdateUI interface

        /// <summary>
        /// Do the update UI.
        /// </summary>
        public override void DoUpdateUI( UpdateUIInformation information )
        {
            // Skips all enablement work in the designer and once MainHost reports that it is
            // exiting.
            if( !DesignMode && !MainHost.Current.IsExiting )
            {
                // UuiController decides whether this update request is handled; only then do the
                // base update and the button recomputation run.
                if( UuiController.ShouldProcess( information ) )
                {
                    // Call the base.
                    base.DoUpdateUI( information );

                    // Rule used throughout: an edit needs exactly one selected row, and a delete
                    // needs one or more. With two groups selected, Edit group is off and Delete
                    // group is on.
                    this.buttonEditGroup.Enabled = this.groupsGridView.SelectedRowsCount == 1;
                    this.buttonDeleteGroup.Enabled = this.groupsGridView.SelectedRowsCount > 0;

                    this.buttonEditGroupMember.Enabled = this.groupMembersGridView.SelectedRowsCount == 1;
                    this.buttonDeleteGroupMember.Enabled = this.groupMembersGridView.SelectedRowsCount > 0;

                    // Adding users is allowed for any number of selected groups because the add
                    // handler applies each chosen user to every selected group. Removing needs at
                    // least one selected member row.
                    this.buttonAddExistingUser.Enabled = this.groupsGridView.SelectedRowsCount > 0;
                    this.buttonRemoveUserFromGroup.Enabled = this.groupMembersGridView.SelectedRowsCount > 0;

                    this.buttonEditUser.Enabled = this.usersGridView.SelectedRowsCount == 1;
                    this.buttonDeleteUser.Enabled = this.usersGridView.SelectedRowsCount > 0;

                    // Chained assignment: Import, Edit and Clone all take one value, which is true
                    // only when exactly one configuration is selected, because each of those
                    // handlers reads SelectedItem. With three configurations selected, only Delete
                    // stays enabled.
                    this.buttonImport.Enabled =
                        this.buttonEditConfiguration.Enabled =
                        this.buttonCloneConfiguration.Enabled = this.ldapConfigurationListBox.SelectedItems.Count == 1;
                    this.buttonDeleteConfiguration.Enabled = this.ldapConfigurationListBox.SelectedItems.Count > 0;
                }
            }
        }

        #endregion

        #region Help

        /// <summary>
        /// Fill the users list.
        /// </summary>
        private void fillUsersList()
        {
            // UserRetrieveActiveMode.All is passed so inactive users are listed too;
            // usersGridView_RowCellStyle paints those rows red.
            WebUserCollection users = MainHost.Current.WebProject.UserManager.GetAllUsers( UserRetrieveActiveMode.All );

            List<UserWrapper> collection = new List<UserWrapper>();
            // A null result yields an empty array, which still replaces the DataSource and so
            // clears the grid.
            if( users != null )
            {
                foreach( WebUser eachUser in users )
                {
                    // Each user is wrapped so the columns can bind by FieldName (Category, Name,
                    // LoginName, EMail) against the wrapper; the handlers get the entity back
                    // through its User property.
                    collection.Add( new UserWrapper( eachUser ) );
                }
            }

            // A new array rebinds the grid on every call; the view then groups by its first column
            // and sorts it ascending, as set up in InitializeComponent.
            usersGridControl.DataSource = collection.ToArray();
        }

        /// <summary>
        /// Fill the groups list.
        /// </summary>
        private void fillGroupsList()
        {
            // Same pattern as fillUsersList: GroupWrapper supplies Category, Name and Role to the
            // columns, and Group to the handlers.
            WebUserGroupCollection userGroups = MainHost.Current.WebProject.UserManager.GetAllUserGroups();
            List<GroupWrapper> collection = new List<GroupWrapper>();
            if( userGroups != null )
            {
                foreach( WebUserGroup eachUserGroup in userGroups )
                {
                    collection.Add( new GroupWrapper( eachUserGroup ) );
                }
            }

            groupsGridControl.DataSource = collection.ToArray();
        }

        /// <summary>
        /// Fill the ldap configurations.
        /// </summary>
        private void fillLdapConfigurations()
        {
            ActiveDirectoryImportConfigurationCollection configurations =
                MainHost.Current.WebProject.SettingsGeneral.ActiveDirectoryImportConfigurations;

            // Items are cleared and re-added from the settings collection, so the list box mirrors
            // the collection after any add, clone, edit or delete.
            this.ldapConfigurationListBox.Items.Clear();
            if( configurations != null )
            {
                foreach( ActiveDirectoryImportConfiguration eachConfiguration in configurations )
                {
                    // The configuration objects themselves are the items, which is why the edit,
                    // clone, delete and import handlers cast SelectedItem straight back to
                    // ActiveDirectoryImportConfiguration.
                    this.ldapConfigurationListBox.Items.Add( eachConfiguration );
                }
            }
        }

        /// <summary>
        /// Fill the group members list.
        /// </summary>
        private void fillGroupMembersList()
        {
            // Members are shown only when exactly one group is selected; with no group or several
            // groups selected, the grid is bound to an empty array.
            List<UserWrapper> collection = new List<UserWrapper>();
            if( this.groupsGridView.SelectedRowsCount == 1 )
            {
                // GetSelectedRows returns row handles, and GetRow maps a handle back to the bound
                // GroupWrapper.
                GroupWrapper groupWrapper = ( GroupWrapper )this.groupsGridView.GetRow( this.groupsGridView.GetSelectedRows()[0] );
                WebUserGroup sel = groupWrapper.Group;
                // A group whose Users sequence is null shows an empty members grid instead of
                // failing.
                IEnumerable<WebUser> users = sel.Users;
                if( users != null )
                {
                    foreach( WebUser eachUser in users )
                    {
                        collection.Add( new UserWrapper( eachUser ) );
                    }
                }
            }

            groupMembersGridControl.DataSource = collection.ToArray();
        }

        #endregion

        #endregion

        #endregion

        #region Events

        #region Form

        /// <summary>
        /// Handle form load.
        /// </summary>
        private void UserManagementForm_Load( object sender, System.EventArgs e )
        {
            // The designer check keeps design-time loading away from MainHost.
            if( !DesignMode )
            {
                CenterToParent();

                // Links the side selector list to the tab control so that it drives the three tab
                // pages.
                this.optionsTabPageSelectorControl.BindToTabControl( this.tabControl );

                // The logged-in user is cached once here. doDeleteUsers and the remove-from-group
                // handler compare against its SamName so that this user is never deleted or
                // removed from a group.
                this._currentUser = MainHost.Current.WebProject.SettingsGeneral.CurrentUser;

                // Order matters: the lists and text boxes are filled before PerformUpdateUI, so
                // the first enablement pass sees the real selection counts.
                this.InitiallyFillLists();
                this.FillItemToControls();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Handle form closing.
        /// </summary>
        private void UserManagementForm_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
            // Runs on every close, including Escape, so the typed LDAP server and base DN always
            // reach the settings object. The settings object's cache is cleared afterwards through
            // IActivatableCache.
            this.FillControlsToItem();
            ( ( IActivatableCache )MainHost.Current.WebProject.SettingsGeneral ).ClearCache();
        }

        #endregion

        #region Buttons

        #region Users

        #region List view

        /// <summary>
        /// Handle list view user double clicking so that we have an quick access to the edit user form.
        /// </summary>
        private void usersListView_DoubleClick( object sender, System.EventArgs e )
        {
            // The UI update runs before the check, so the Edit button's Enabled state reflects the
            // row just double-clicked. With several rows selected the button stays disabled and
            // the double-click does nothing.
            PerformUpdateUI();

            if( this.buttonEditUser.Enabled )
            {
                // PerformClick goes through buttonEditUser_Click, so the double-click and the
                // button share one implementation.
                this.buttonEditUser.PerformClick();
            }
        }

        /// <summary>
        /// Handle list view user group double clicking so that we have an quick access to the edit group form.
        /// </summary>
        private void userGroupsListView_DoubleClick( object sender, System.EventArgs e )
        {
            // Same as the users grid: a double-click edits only when exactly one group is
            // selected.
            PerformUpdateUI();

            if( this.buttonEditGroup.Enabled )
            {
                this.buttonEditGroup.PerformClick();
            }
        }

        #endregion

        /// <summary>
        /// Handle new user button click.
        /// </summary>
        private void buttonNewUser_Click( object sender, System.EventArgs e )
        {
            // A fresh user bound to the current host and project. It is stored only if the dialog
            // ends with OK, so cancelling discards it.
            WebUser user = new WebUser( MainHost.Current, MainHost.Current.WebProject );

            using( UserEditForm dialog = new UserEditForm() )
            {
                dialog.User = user;

                if( dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    user.Store( OutputInformation.All );
                    // The grid is rebuilt from the user manager rather than having the new user
                    // appended, so grouping and sorting stay consistent.
                    fillUsersList();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Handle edit user button click.
        /// </summary>
        private void buttonEditUser_Click( object sender, System.EventArgs e )
        {
            // Edit is enabled only with exactly one selected row, so the first selected handle is
            // the one to edit.
            UserWrapper userWrapper = ( UserWrapper )this.usersGridView.GetRow( this.usersGridView.GetSelectedRows()[0] );
            WebUser originalUser = userWrapper.User;
            // Only the clone goes to the dialog, so cancelling leaves the listed user unchanged.
            WebUser clonedUser = ( WebUser )originalUser.Clone( originalUser.WebProject, OutputInformation.All );

            using( UserEditForm dialog = new UserEditForm() )
            {
                dialog.User = clonedUser;

                if( dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    // If all went well then we need to copy all the properties of the 
                    // cloned object back into the selected item.
                    originalUser.CopyFrom( clonedUser, OutputInformation.All );
                    // And then store.
                    originalUser.Store( OutputInformation.All );

                    // The members grid is refreshed too, because the edited user can also be
                    // listed there as a member of the selected group.
                    fillUsersList();
                    fillGroupMembersList();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Handle delete user button click.
        /// </summary>
        private void buttonDeleteUser_Click( object sender, System.EventArgs e )
        {
            // Shares doDeleteUsers with the group members grid; only the grid whose selection is
            // read differs.
            doDeleteUsers( this.usersGridView );
        }

        /// <summary>
        /// Do the deletion of the users.
        /// </summary>
        /// <param name="gridView">The grid view.</param>
        private void doDeleteUsers( MyGridView gridView )
        {
            // The confirmation defaults to No (Button2), and nothing is deleted unless the answer
            // is Yes.
            if( MainHost.Current.MessageBoxShow( this, Resources.Str_UIUserManagement_ConfirmDeleteUser, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
            {
                bool isExceptionForCurrentUser = false;
                bool didDeleteAtLeastOne = false;

                foreach( int eachIndex in gridView.GetSelectedRows() )
                {
                    UserWrapper userWrapper = ( UserWrapper )gridView.GetRow( eachIndex );
                    // Case-insensitive ordinal match on SamName. With rows for user A, the current
                    // user and user B selected, A and B are deleted, the current user is skipped,
                    // and one warning follows.
                    if( string.Compare( _currentUser.SamName, userWrapper.User.SamName, StringComparison.OrdinalIgnoreCase ) != 0 )
                    {
                        didDeleteAtLeastOne = true;
                        userWrapper.User.Delete( OutputInformation.All );
                    }
                    else
                    {
                        isExceptionForCurrentUser = true;
                    }
                }

                // The lists are rebuilt only when something was deleted. Both the users grid and
                // the members grid are refreshed because the deleted rows may have come from
                // either.
                if( didDeleteAtLeastOne )
                {
                    fillUsersList();
                    fillGroupMembersList();
                }

                // The UI update runs before the warning, so the buttons already match the rebuilt
                // grids while the message box is open.
                PerformUpdateUI();
                if( isExceptionForCurrentUser )
                {
                    MainHost.Current.MessageBoxShow( this, Resources.Str_UIUserManagement_CannotRemoveCurrentUser, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }
            }
        }

        #endregion

        #region Groups

        /// <summary>
        /// Handle new user group button click.
        /// </summary>
        private void buttonNewUserGroup_Click( object sender, System.EventArgs e )
        {
            // Same create-then-store-on-OK pattern as for new users; a cancelled dialog stores
            // nothing.
            WebUserGroup userGroup = new WebUserGroup( MainHost.Current, MainHost.Current.WebProject );
            using( UserGroupEditForm dialog = new UserGroupEditForm() )
            {
                dialog.UserGroup = userGroup;
                if( dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    userGroup.Store( OutputInformation.All );
                    fillGroupsList();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Handle edit user group button click.
        /// </summary>
        private void buttonEditUserGroup_Click( object sender, System.EventArgs e )
        {
            // Group edits use the same clone, copy-back and store flow as user edits.
            GroupWrapper groupWrapper = ( GroupWrapper )this.groupsGridView.GetRow( this.groupsGridView.GetSelectedRows()[0] );
            WebUserGroup originalGroup = groupWrapper.Group;
            WebUserGroup clonedGroup = originalGroup.Clone( OutputInformation.All ) as WebUserGroup;

            using( UserGroupEditForm dialog = new UserGroupEditForm() )
            {
                dialog.UserGroup = clonedGroup;

                if( dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    // If all went well then we need to copy all the properties of the 
                    // cloned object back into the selected item.
                    originalGroup.CopyFrom( clonedGroup, OutputInformation.All );
                    // And then store.
                    originalGroup.Store( OutputInformation.All );

                    // Only the groups grid is rebuilt after storing.
                    fillGroupsList();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Handle delete user group button click.
        /// </summary>
        private void buttonDeleteUserGroup_Click( object sender, System.EventArgs e )
        {
            // The wait cursor covers the scan of all selected groups and the message boxes that
            // follow.
            using( new WaitCursor( this ) )
            {
                bool hasUsers = false;
                bool hasPermissions = false;

                // The first pass only checks: it records whether any selected group still has
                // users or has permissions.
                foreach( int eachIndex in this.groupsGridView.GetSelectedRows() )
                {
                    GroupWrapper groupWrapper = ( GroupWrapper )this.groupsGridView.GetRow( eachIndex );

                    if( groupWrapper.Group.HasUsers ) { hasUsers = true; }
                    if( groupWrapper.Group.HasPermissions ) { hasPermissions = true; }

                    // Once both flags are set, no later group can change the outcome, so the scan
                    // stops early.
                    if( hasUsers )
                    {
                        if( hasPermissions )
                        {
                            break;
                        }
                    }
                }

                // Users are reported before permissions. If group A holds only permissions and
                // group B holds users, the remove-users message is shown. Deletion is offered only
                // when no selected group has either.
                if( hasUsers )
                {
                    MainHost.Current.MessageBoxShow( this, Resources.Str_UIUserManagement_RemoveTheUsersFirstThenTryAgain, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }
                else if( hasPermissions )
                {
                    MainHost.Current.MessageBoxShow( this, Resources.Str_UIUserManagement_RemoveThePermissionsFirstThenTryAgain, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }
                else
                {
                    if( MainHost.Current.MessageBoxShow( this, Resources.Str_UIUserManagement_ConfirmDeleteUserGroup, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
                    {
                        // After the Yes answer, the same selection is walked again and each group
                        // is deleted this time.
                        foreach( int eachIndex in this.groupsGridView.GetSelectedRows() )
                        {
                            GroupWrapper groupWrapper = ( GroupWrapper )this.groupsGridView.GetRow( eachIndex );
                            groupWrapper.Group.Delete( OutputInformation.All );
                        }

                        this.fillGroupsList();
                        PerformUpdateUI();
                    }
                }
            }
        }

        #endregion

        #region Users within group

        #region List view

        /// <summary>
        /// Handle list view user group members double clicking so that we have an quick access to the edit user form.
        /// </summary>
        private void userGroupMembersListView_DoubleClick( object sender, System.EventArgs e )
        {
            // A double-click edits the member only when exactly one member row is selected.
            PerformUpdateUI();

            if( this.buttonEditGroupMember.Enabled )
            {
                this.buttonEditGroupMember.PerformClick();
            }
        }

        #endregion

        /// <summary>
        /// Handle add existing user button click.
        /// </summary>
        private void buttonAddExistingUser_Click( object sender, System.EventArgs e )
        {
            // The selection dialog receives every selected group, not only one.
            using( UserSelectionForm userSelectionForm = new UserSelectionForm() )
            {
                WebUserGroupCollection groups = new WebUserGroupCollection();

                foreach( int eachIndex in this.groupsGridView.GetSelectedRows() )
                {
                    GroupWrapper groupWrapper = ( GroupWrapper )this.groupsGridView.GetRow( eachIndex );
                    groups.Add( groupWrapper.Group );
                }

                // Initialize must receive the groups before ShowDialog is called.
                userSelectionForm.Initialize( groups );
                if( userSelectionForm.ShowDialog( this ) == DialogResult.OK )
                {
                    WebUserCollection selectedUsers = userSelectionForm.SelectedUsers;
                    if( selectedUsers.Count > 0 )
                    {
                        // Each chosen user is added to each selected group, so two users and three
                        // groups give six AddToGroup calls.
                        foreach( WebUser eachUser in selectedUsers )
                        {
                            foreach( WebUserGroup eachGroup in groups )
                            {
                                eachUser.AddToGroup( eachGroup );
                            }
                        }

                        // Members are reloaded only when some user was chosen, and
                        // fillGroupMembersList shows them only if exactly one group is selected.
                        fillGroupMembersList();
                    }

                    // Update repaints any invalidated parts of the form immediately.
                    this.Update();
                }
            }
        }

        /// <summary>
        /// Handle edit group member button click.
        /// </summary>
        private void buttonEditGroupMember_Click( object sender, System.EventArgs e )
        {
            // Same clone, edit and copy-back flow as buttonEditUser_Click, but starting from the
            // members grid.
            UserWrapper userWrapper = ( UserWrapper )this.groupMembersGridView.GetRow( this.groupMembersGridView.GetSelectedRows()[0] );
            WebUser originalUser = userWrapper.User;
            WebUser clonedUser = originalUser.Clone( originalUser.WebProject, OutputInformation.All ) as WebUser;

            using( UserEditForm dialog = new UserEditForm() )
            {
                dialog.User = clonedUser;

                if( dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    // If all went well then we need to copy all the properties of the 
                    // cloned object back into the selected item.
                    originalUser.CopyFrom( clonedUser, OutputInformation.All );
                    // And then store.
                    originalUser.Store( OutputInformation.All );

                    // Both grids are rebuilt because the edited user is listed in each.
                    fillGroupMembersList();
                    fillUsersList();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Handle delete button click.
        /// </summary>
        private void buttonDeleteGroupMember_Click( object sender, System.EventArgs e )
        {
            // The confirmation and the current-user guard in doDeleteUsers apply here too. This
            // deletes the users outright, unlike the remove-from-group button.
            doDeleteUsers( this.groupMembersGridView );
        }

        /// <summary>
        /// Handle remove user from group button click.
        /// </summary>
        private void buttonRemoveUserFromGroup_Click( object sender, System.EventArgs e )
        {
            // Asks for confirmation first, defaulting to No.
            DialogResult result = MainHost.Current.MessageBoxShow( this, Resources.Str_UIUserManagement_ConfirmRemoveUsersFromGroup, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
            if( result == DialogResult.Yes )
            {
                using( new WaitCursor( this ) )
                {
                    bool isExceptionForCurrentUser = false;
                    bool didRemoveAtLeastOne = false;

                    // Every selected group is paired with every selected member row. The members
                    // grid is filled only when a single group is selected, so this normally means
                    // one group.
                    foreach( int eachGroupIndex in this.groupsGridView.GetSelectedRows() )
                    {
                        GroupWrapper groupWrapper = ( GroupWrapper )this.groupsGridView.GetRow( eachGroupIndex );
                        foreach( int eachUserIndex in this.groupMembersGridView.GetSelectedRows() )
                        {
                            UserWrapper userWrapper = ( UserWrapper )this.groupMembersGridView.GetRow( eachUserIndex );
                            // Same case-insensitive SamName guard as doDeleteUsers, so the
                            // logged-in user keeps their own memberships.
                            if( string.Compare( _currentUser.SamName, userWrapper.User.SamName, StringComparison.OrdinalIgnoreCase ) != 0 )
                            {
                                didRemoveAtLeastOne = true;
                                groupWrapper.Group.RemoveUser( userWrapper.User );
                            }
                            else
                            {
                                isExceptionForCurrentUser = true;
                            }
                        }
                    }

                    // Only the members grid is rebuilt; the users grid columns carry no group
                    // data.
                    if( didRemoveAtLeastOne )
                    {
                        fillGroupMembersList();
                    }

                    PerformUpdateUI();
                    if( isExceptionForCurrentUser )
                    {
                        MainHost.Current.MessageBoxShow( this, Resources.Str_UIUserManagement_CannotRemoveCurrentUser, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    }
                }
            }
        }

        #endregion

        #region Ldap configurations

        /// <summary>
        /// Handle new configuration button click.
        /// </summary>
        private void buttonNewConfiguration_Click( object sender, System.EventArgs e )
        {
            using( ActiveDirectoryImportConfigurationEditForm editForm = new ActiveDirectoryImportConfigurationEditForm() )
            {
                // The factory creates the configuration, and this handler adds it to its
                // OwningCollection only on OK, so a cancelled dialog adds nothing here.
                editForm.SelectedObject = MainHost.Current.WebProject.SettingsGeneral.ActiveDirectoryImportConfigurations.FactoryNewConfiguration();
                if( editForm.ShowDialog( this ) == DialogResult.OK )
                {
                    editForm.SelectedObject.OwningCollection.Add( editForm.SelectedObject );
                    // The project's general settings are stored right after the add, and then the
                    // list box is rebuilt.
                    editForm.SelectedObject.OwningCollection.WebProject.SettingsGeneral.Store();
                    fillLdapConfigurations();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Handle edit configuration button click.
        /// </summary>
        private void buttonEditConfiguration_Click( object sender, System.EventArgs e )
        {
            // The live selected configuration is passed to the dialog, not a clone as with users
            // and groups; the settings are stored only on OK.
            ActiveDirectoryImportConfiguration ldapConfiguration = ( ActiveDirectoryImportConfiguration )this.ldapConfigurationListBox.SelectedItem;
            using( ActiveDirectoryImportConfigurationEditForm editForm = new ActiveDirectoryImportConfigurationEditForm() )
            {
                editForm.SelectedObject = ldapConfiguration;
                if( editForm.ShowDialog( this ) == DialogResult.OK )
                {
                    ldapConfiguration.OwningCollection.WebProject.SettingsGeneral.Store();
                    // The list is rebuilt from the collection after storing.
                    fillLdapConfigurations();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Handle clone configuration button click.
        /// </summary>
        private void buttonCloneConfiguration_Click( object sender, System.EventArgs e )
        {
            ActiveDirectoryImportConfiguration original = ( ActiveDirectoryImportConfiguration )this.ldapConfigurationListBox.SelectedItem;
            // No dialog is shown. The copy gets a name built from the copy-name format string with
            // the original name inserted, and it is added and stored at once.
            ActiveDirectoryImportConfiguration clone = ( ActiveDirectoryImportConfiguration )original.Clone();
            clone.Name = string.Format( Resources.Str_UIPageItems_CopyOfStyle, clone.Name );

            // The clone joins the original's collection and the settings are stored immediately;
            // then the list box is rebuilt.
            original.OwningCollection.Add( clone );
            clone.OwningCollection.WebProject.SettingsGeneral.Store();
            fillLdapConfigurations();

            PerformUpdateUI();
        }

        /// <summary>
        /// Handle delete configuration button click.
        /// </summary>
        private void buttonDeleteConfiguration_Click( object sender, System.EventArgs e )
        {
            // Only SelectedItem is read, so one configuration is removed per confirmation.
            ActiveDirectoryImportConfiguration master = ( ActiveDirectoryImportConfiguration )this.ldapConfigurationListBox.SelectedItem;
            DialogResult result = MainHost.Current.MessageBoxShow( this, Resources.SR_UserManagementForm_buttonDeleteConfigurationClick_ConfirmDelete, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
            if( result == DialogResult.Yes )
            {
                // Delete is called on the configuration itself, and then the list is rebuilt from
                // the settings collection.
                master.Delete();
                fillLdapConfigurations();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Handle import button click.
        /// </summary>
        private void buttonImport_Click( object sender, System.EventArgs e )
        {
            // The configuration is captured by the worker delegate below, so the selection is
            // fixed before the background work starts.
            ActiveDirectoryImportConfiguration configuration = (ActiveDirectoryImportConfiguration)this.ldapConfigurationListBox.SelectedItem;
            using (BackgroundWorkerLongProgressGui gui = new BackgroundWorkerLongProgressGui(MainHost.Current, delegate(object s, DoWorkEventArgs args)
            {
                BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)s;
                // The Cancelable callback polls the worker's CancellationPending flag each time
                // the import asks, mapping it to CancelMode.Cancelled or NotCancelled, which lets
                // the progress GUI's cancel stop the import.
                MainHost.Current.WebProject.UserManager.ImportFromActiveDirectory(configuration, new Cancelable(delegate(object a) { return bw.CancellationPending ? CancelMode.Cancelled : CancelMode.NotCancelled; }), OutputInformation.All);
            },
            delegate(object s, RunWorkerCompletedEventArgs args)
            {
                // The success message appears only when the import neither failed nor was
                // cancelled; for errors and cancellations this handler shows nothing.
                if (args.Error == null && !args.Cancelled)
                {
                    MainHost.Current.MessageBoxShow(this, Resources.Str_UIUserManagement_SuccessfullyImported, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }, ProgressCancellationMode.Cancelable))
            {
            }

            // All three lists are reloaded whatever the outcome, so imported users and groups show
            // up.
            this.InitiallyFillLists();
            PerformUpdateUI();
        }


        /// <summary>
        /// Handle list view configuration double clicking so that we have an quick access to the edit configuration form.
        /// </summary>
        private void configurationsListView_DoubleClick( object sender, System.EventArgs e )
        {
            // A double-click edits only when exactly one configuration is selected.
            PerformUpdateUI();

            if( this.buttonEditConfiguration.Enabled )
            {
                this.buttonEditConfiguration.PerformClick();
            }
        }

        #region Ldap configuration selection change

        /// <summary>
        /// Handle ldap configuration list box selection change so that we can do an update UI.
        /// </summary>
        private void ldapConfigurationListBox_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            // Selection changes in the list box drive the Import, Edit, Clone and Delete button
            // states.
            PerformUpdateUI();
        }

        #endregion

        #endregion

        #endregion

        #region Users

        #region Grid view

        /// <summary>
        /// Paints every cell of an inactive user's row red; Color.Empty keeps the default color for
        /// active users.
        /// </summary>
        private void usersGridView_RowCellStyle( object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e )
        {
            UserWrapper user = ( UserWrapper )this.usersGridView.GetRow( e.RowHandle );
            e.Appearance.ForeColor = user.User.IsActive ? Color.Empty : Color.Red;
        }

        /// <summary>
        /// Handle focused row changed.
        /// </summary>
        private void usersGridView_FocusedRowChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
        {
            // Focus changes and selection changes both refresh the button states.
            PerformUpdateUI();
        }

        /// <summary>
        /// Handle selection changed.
        /// </summary>
        private void usersGridView_SelectionChanged( object sender, DevExpress.Data.SelectionChangedEventArgs e )
        {
            PerformUpdateUI();
        }

        #endregion

        #endregion

        #region Groups

        #region Grid view

        /// <summary>
        /// Inactive groups are painted red in the same way.
        /// </summary>
        private void groupsGridView_RowCellStyle( object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e )
        {
            GroupWrapper group = ( GroupWrapper )this.groupsGridView.GetRow( e.RowHandle );
            e.Appearance.ForeColor = group.Group.IsActive ? Color.Empty : Color.Red;
        }

        /// <summary>
        /// Handle focused row changed.
        /// </summary>
        private void groupsGridView_FocusedRowChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
        {
            // Besides refreshing the button states, this rebuilds the members grid so that it
            // follows the newly focused group.
            PerformUpdateUI();
            fillGroupMembersList();
        }

        /// <summary>
        /// Handle selection changed.
        /// </summary>
        private void groupsGridView_SelectionChanged( object sender, DevExpress.Data.SelectionChangedEventArgs e )
        {
            // Selection changes also rebuild the members grid, so selecting a second group empties
            // it.
            PerformUpdateUI();
            fillGroupMembersList();
        }

        #endregion

        #region Grid members view

        /// <summary>
        /// Members follow the same red-for-inactive rule as the users grid.
        /// </summary>
        private void groupMembersGridView_RowCellStyle( object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e )
        {
            UserWrapper user = ( UserWrapper )this.groupMembersGridView.GetRow( e.RowHandle );
            e.Appearance.ForeColor = user.User.IsActive ? Color.Empty : Color.Red;
        }

        /// <summary>
        /// Handle focused row changed.
        /// </summary>
        private void groupMembersGridView_FocusedRowChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
        {
            // Member focus changes refresh the Edit, Delete and Remove-from-group button states.
            PerformUpdateUI();
        }

        /// <summary>
        /// Handle selection changed.
        /// </summary>
        private void groupMembersGridView_SelectionChanged( object sender, DevExpress.Data.SelectionChangedEventArgs e )
        {
            // Member selection changes refresh the same button states.
            PerformUpdateUI();
        }

        #endregion

        #endregion

        #endregion
    }
}
