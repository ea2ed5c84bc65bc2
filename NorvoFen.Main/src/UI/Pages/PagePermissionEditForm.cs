/*
 * Edits one page permission object in place, as a modal dialog. Initialize must run before the
 * form loads: it stores the permission and the names of groups that already hold a permission on
 * the same page. On load, the group list is filled without those groups, the permission is copied
 * into the controls, and the OK button state is refreshed. OK copies the controls back into the
 * same object and validates it. If validation fails, the dialog stays open and the exception is
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.Pages
{
    public class PagePermissionEditForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        /// <summary>
        /// Maps a custom permission to its row in permissionsListBox; a custom permission with no
        /// entry here keeps its stored value.
        /// </summary>
        private readonly Dictionary<UserPagePermission, int> _customPageIndexes  = new Dictionary<UserPagePermission, int>();
        /// <summary>
        /// The object both read into the controls and written back on OK, so changes reach the
        /// caller without a return value.
        /// </summary>
        private WebPagePermission _permission;
        private bool _forceEntailOnNew;
        /// <summary>
        /// Stays null when no names were given, and then every group is offered.
        /// </summary>
        private List<string> _ignoreNames;

        private IContainer components;
        private MyPanelControl panelControl1;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MyComboBoxEdit userGroupComboBox;
        private MyCheckEdit entailCheckBox;
        private MyTextEdit pageTextBox;
        private MyLabelControl label1;
        private MyLabelControl label2;
        private MyLabelControl labelControl1;
        private MyCheckedListBoxControl permissionsListBox;
        private FormBottomPanel formBottomPanel1;

        public PagePermissionEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the hide list from the page's other permissions. The edited group is left out by
        /// a case-insensitive match, so an existing permission's own group stays selectable.
        /// Example: a page with "Editors" and "Guests", editing "editors", hides only "Guests".
        /// </summary>
        public void Initialize(WebPagePermission myPermission, bool forceEntailOnNew)
        {
            WebPage page = myPermission.Page;
            List<string> ignoreNames = new List<string>();
            WebPagePermissionCollection permissions = page.Permissions;
            foreach (WebPagePermission permission in permissions)
            {
                if (String.Compare(myPermission.UserGroupName, permission.UserGroupName, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    ignoreNames.Add(permission.UserGroupName);
                }
            }

            Initialize(myPermission, forceEntailOnNew, ignoreNames.ToArray());
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Current.IsExiting)
            {
                // Base handling and the OK rule run only when the controller accepts this update.
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // OK is usable only once a group is selected, so FillControlsToItem never
                    // assigns a null group through this button.
                    buttonOK.Enabled = (userGroupComboBox.SelectedItem != null);
                }
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            userGroupComboBox.Properties.Items.Clear();
            WebUserGroupCollection c = MainHost.Current.WebProject.UserManager.GetAllUserGroups();
            // A null group collection leaves the combo empty, which keeps OK disabled.
            if (c != null)
            {
                foreach (WebUserGroup userGroup in c)
                {
                    bool ok = _ignoreNames == null || !_ignoreNames.Contains(userGroup.Name);
                    if (ok)
                    {
                        userGroupComboBox.Properties.Items.Add(userGroup);
                    }
                }
            }

            // The group can only be chosen for an empty permission; an existing one keeps its
            // group locked.
            userGroupComboBox.Enabled = _permission.IsEmpty;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Matches by ID, not by object identity, because the combo holds freshly loaded group
            // objects.
            foreach (WebUserGroup userGroup in userGroupComboBox.Properties.Items)
            {
                if (userGroup.ID == _permission.UserGroupID)
                {
                    userGroupComboBox.SelectedItem = userGroup;
                    break;
                }
            }

            // With no ID match, for example a new permission, the first offered group is
            // preselected.
            if (userGroupComboBox.SelectedItem == null && userGroupComboBox.Properties.Items.Count > 0)
            {
                userGroupComboBox.SelectedIndex = 0;
            }

            WebPage page = _permission.Page;
            // Shows a placeholder text instead of failing when the permission has no page.
            pageTextBox.Text = EmptyHelper.IsNullOrEmpty(page)
                                   ? Resources.Str_UIPages_PageNotFound
                                   : page.Name;
            entailCheckBox.Checked = _permission.Entail;


            // Row order fixes the indexes 0 to 4 that FillControlsToItem reads back, so both lists
            // must change together.
            permissionsListBox.Items.Clear();
            add(Resources.Str_UIPages_CanEditPages, _permission.CanEditPage);
            add(Resources.Str_UIPages_CanEditContent, _permission.CanEditPageItems);
            add(Resources.Str_UIPages_CanRead, _permission.CanRead);
            add(Resources.Str_UIPages_IsAudience, _permission.IsAudience);
            add(Resources.Str_UIPages_CanAddSubPages, _permission.CanAddSubPages);

            // Runs after the entail value is loaded, so it overrides it; the box is also disabled
            // so the user can't clear it.
            if (_forceEntailOnNew)
            {
                entailCheckBox.Checked = true;
                entailCheckBox.Enabled = false;
            }
        }

        private void add(string title, bool check)
        {
            permissionsListBox.Items.Add(title, check);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Yields null if nothing is selected, though DoUpdateUI keeps OK disabled in that
            // case.
            _permission.UserGroup = userGroupComboBox.SelectedItem as WebUserGroup;
            _permission.Entail = entailCheckBox.Checked;

            _permission.CanEditPage = isChecked(0);
            _permission.CanEditPageItems = isChecked(1);
            _permission.CanRead = isChecked(2);
            _permission.IsAudience = isChecked(3);
            _permission.CanAddSubPages = isChecked(4);

            // ----- custom -----

            _permission.IsCustom1 = CheckGetCustomPagePermission(UserPagePermission.CustomPermission1, _permission.IsCustom1);
            _permission.IsCustom2 = CheckGetCustomPagePermission(UserPagePermission.CustomPermission2, _permission.IsCustom2);
            _permission.IsCustom3 = CheckGetCustomPagePermission(UserPagePermission.CustomPermission3, _permission.IsCustom3);
            _permission.IsCustom4 = CheckGetCustomPagePermission(UserPagePermission.CustomPermission4, _permission.IsCustom4);
            _permission.IsCustom5 = CheckGetCustomPagePermission(UserPagePermission.CustomPermission5, _permission.IsCustom5);
        }

        /// <summary>
        /// Copies the names into a private list. A null argument leaves _ignoreNames untouched.
        /// </summary>
        private void Initialize(WebPagePermission myPermission, bool myForceEntailOnNew, IEnumerable<string> myIgnoreNames)
        {
            _permission = myPermission;
            _forceEntailOnNew = myForceEntailOnNew;
            if (myIgnoreNames != null)
            {
                _ignoreNames = new List<string>(myIgnoreNames);
            }
        }

        // =======================================================================

        private bool CheckGetCustomPagePermission(UserPagePermission userPagePermission, bool storedValue)
        {
            // The checked state of the custom permission's mapped row; storedValue when it has no row.
            return _customPageIndexes.ContainsKey(userPagePermission)
                ? isChecked(_customPageIndexes[userPagePermission])
                : storedValue;
        }

        private bool isChecked(int index)
        {
            // An indeterminate row counts as unchecked.
            return permissionsListBox.GetItemCheckState(index) == CheckState.Checked;
        }

        /// <summary>
        /// Skipped in the designer, where no permission or host is available. The order matters:
        /// the lists must exist before the current values can be selected in them.
        /// </summary>
        private void PagePermissionEditForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        private void PagePermissionEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
                // Validation runs after the controls are copied back, so the permission object is
                // already changed even when validation fails.
                _permission.Validate();
            }
            catch (NorvoFen.RuntimeBase.App.ValidationException)
            {
                // Clearing the result stops the OK button's DialogResult from closing the form
                // before the exception propagates.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Row selection changes refresh the button state through the same UI update path.
        /// </summary>
        private void permissionsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void userGroupComboBox_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Items are WebUserGroup objects, so the combo shows their Name instead of the default
            // text.
            WebUserGroup o = (WebUserGroup) e.Value;
            if (o != null)
            {
                e.DisplayText = o.Name;
            }
        }

        private void userGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes whether OK is enabled for the new selection.
            PerformUpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, reading layout, fonts and captions from the form's resources. The
        /// OK and Cancel buttons are set as the form's accept and cancel buttons and carry their
        /// DialogResult values. The same code wires the load, closing, selection and display-text
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PagePermissionEditForm));
            panelControl1 = new MyPanelControl();
            permissionsListBox = new MyCheckedListBoxControl();
            userGroupComboBox = new MyComboBoxEdit();
            entailCheckBox = new MyCheckEdit();
            pageTextBox = new MyTextEdit();
            label1 = new MyLabelControl();
            label2 = new MyLabelControl();
            labelControl1 = new MyLabelControl();
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize) panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize) permissionsListBox).BeginInit();
            ((ISupportInitialize) userGroupComboBox.Properties).BeginInit();
            ((ISupportInitialize) entailCheckBox.Properties).BeginInit();
            ((ISupportInitialize) pageTextBox.Properties).BeginInit();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (Color) resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(permissionsListBox);
            panelControl1.Controls.Add(userGroupComboBox);
            panelControl1.Controls.Add(entailCheckBox);
            panelControl1.Controls.Add(pageTextBox);
            panelControl1.Controls.Add(label1);
            panelControl1.Controls.Add(label2);
            panelControl1.Controls.Add(labelControl1);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // permissionsListBox
            // 
            resources.ApplyResources(permissionsListBox, "permissionsListBox");
            permissionsListBox.Appearance.Font = (Font) resources.GetObject("permissionsListBox.Appearance.Font");
            permissionsListBox.Appearance.Options.UseFont = true;
            permissionsListBox.CheckOnClick = true;
            permissionsListBox.Name = "permissionsListBox";
            permissionsListBox.SelectedIndexChanged += permissionsListView_SelectedIndexChanged;
            // 
            // userGroupComboBox
            // 
            resources.ApplyResources(userGroupComboBox, "userGroupComboBox");
            userGroupComboBox.Name = "userGroupComboBox";
            userGroupComboBox.Properties.Appearance.Font = (Font) resources.GetObject("userGroupComboBox.Properties.Appearance.Font");
            userGroupComboBox.Properties.Appearance.Options.UseFont = true;
            userGroupComboBox.Properties.Buttons.AddRange(new EditorButton[]
                                                          {
                                                              new EditorButton((ButtonPredefines) resources.GetObject("userGroupComboBox.Properties.Buttons"))
                                                          });
            userGroupComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            userGroupComboBox.SelectedIndexChanged += userGroupComboBox_SelectedIndexChanged;
            userGroupComboBox.CustomDisplayText += userGroupComboBox_CustomDisplayText;
            // 
            // entailCheckBox
            // 
            resources.ApplyResources(entailCheckBox, "entailCheckBox");
            entailCheckBox.Name = "entailCheckBox";
            entailCheckBox.Properties.Appearance.Font = (Font) resources.GetObject("entailCheckBox.Properties.Appearance.Font");
            entailCheckBox.Properties.Appearance.Options.UseFont = true;
            entailCheckBox.Properties.AutoWidth = true;
            entailCheckBox.Properties.Caption = resources.GetString("entailCheckBox.Properties.Caption");
            // 
            // pageTextBox
            // 
            resources.ApplyResources(pageTextBox, "pageTextBox");
            pageTextBox.Bold = false;
            pageTextBox.Name = "pageTextBox";
            pageTextBox.Properties.Appearance.Font = (Font) resources.GetObject("pageTextBox.Properties.Appearance.Font");
            pageTextBox.Properties.Appearance.Options.UseFont = true;
            pageTextBox.Properties.ReadOnly = true;
            pageTextBox.TabStop = false;
            // 
            // label1
            // 
            label1.Appearance.Font = (Font) resources.GetObject("label1.Appearance.Font");
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            label2.Appearance.Font = (Font) resources.GetObject("label2.Appearance.Font");
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = (Font) resources.GetObject("labelControl1.Appearance.Font");
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = (Font) resources.GetObject("buttonOK.Appearance.Font");
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = (Font) resources.GetObject("buttonCancel.Appearance.Font");
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
            formBottomPanel1.MaximumSize = new Size(16384, 46);
            formBottomPanel1.MinimumSize = new Size(0, 46);
            formBottomPanel1.Name = "formBottomPanel1";
            // 
            // PagePermissionEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.Font = (Font) resources.GetObject("PagePermissionEditForm.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PagePermissionEditForm";
            ShowInTaskbar = false;
            FormClosing += PagePermissionEditForm_FormClosing;
            Load += PagePermissionEditForm_Load;
            ((ISupportInitialize) panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize) permissionsListBox).EndInit();
            ((ISupportInitialize) userGroupComboBox.Properties).EndInit();
            ((ISupportInitialize) entailCheckBox.Properties).EndInit();
            ((ISupportInitialize) pageTextBox.Properties).EndInit();
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
