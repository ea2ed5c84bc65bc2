/*
 * Settings page for the extra menu of a web project: one checkbox for breadcrumb visibility, one
 * for showing the extra links, six link editors, and a language-selection checkbox.
 * FillItemToControls loads the breadcrumb flag from the project's "show_breadcrumb" global
 * attribute and hands the six link editors and two checkboxes to ExtraMenuEditForm.
 * FillControlsToItem writes them back the same way. Every change handler reports to the owning
 * form through markAsNeedRebuild, so Initialize must run before the user can edit anything.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EltaTor.Common;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ExtraMenu;

namespace NorvoFen.Main.Project.Configuration.Configure {
    public partial class ConfigureWebProjectExtraMenuContentControl : DevExpressXtraUserControlBase {
        /// <summary>
        /// Set only by Initialize; every event handler dereferences it.
        /// </summary>
        private ConfigureWebProjectForm _owner;
        public ConfigureWebProjectExtraMenuContentControl() {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode) {
                return;
            }
        }

        /// <summary>
        /// The owner is stored first because setting Checked below can raise CheckedChanged, whose
        /// handler already calls _owner.
        /// </summary>
        public void Initialize(ConfigureWebProjectForm owner) {
            _owner = owner;
            ExtraMenuController extraMenuController = new ExtraMenuController(MainHost.Instance.Project);

            // When the project cannot offer a language menu, the bottom checkbox is hidden and the
            // control shrinks by the space from its top to the bottom edge. With the designer
            // values Height 300 and Top 274, hideHeight is 26 and the new Height is 274.
            if (!extraMenuController.CanLanguageMenu) {
                int hideHeight = Height - showLanguageSelectionCheckEdit.Top;
                showLanguageSelectionCheckEdit.Visible = false;

                Height = Height - hideHeight;
                showLanguageSelectionCheckEdit.Checked = false;
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information) {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting) {
                return;
            }

            // Base processing runs only outside design mode, while the application is not exiting,
            // and when UuiController accepts the information.
            if (!UuiController.ShouldProcess(information)) {
                return;
            }
            base.DoUpdateUI(information);
        }

        public override void FillItemToControls() {
            base.FillItemToControls();
            WebProject project = MainHost.Instance.Project;
            WebAttributeManager manager = project.AttributeManager;

            // Enablement is computed from the extra-menu checkbox before ExtraMenuEditForm fills
            // it. A later change to that checkbox re-applies enablement only through its
            // CheckedChanged handler.
            enableDisableExtraMenuControls();
            // Setting Checked here can raise CheckedChanged and so mark the owner for rebuild
            // while loading.
            checkBoxBreadcrumbsVisible.Checked = ConvertHelper.ToBoolean(manager.GetGlobalAttribute("show_breadcrumb", "", true, true));
            ExtraMenuEditForm.FillMenuItemToControls(getLinkSelectButtonEdits(), checkBoxExtraMenuVisible, showLanguageSelectionCheckEdit);
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();
            WebProject project = MainHost.Instance.Project;
            WebAttributeManager manager = project.AttributeManager;

            ExtraMenuEditForm.FillControlsToMenuItem(getLinkSelectButtonEdits(), checkBoxExtraMenuVisible, showLanguageSelectionCheckEdit);
            // bool.ToString gives "True" or "False", so the stored value is "true" or "false".
            manager.SetGlobalAttributeIfModified("show_breadcrumb", checkBoxBreadcrumbsVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant(), null, null);
        }

        /// <summary>
        /// The list order is link 1 to link 6, matching the labels, and this is the order
        /// ExtraMenuEditForm receives.
        /// </summary>
        private List<ExtraMenuLinkSelectButtonEdit> getLinkSelectButtonEdits() {
            return new List<ExtraMenuLinkSelectButtonEdit> {
                name1TextBox,
                name2TextBox,
                name3TextBox,
                name4TextBox,
                name5TextBox,
                name6TextBox
            };
        }

        /// <summary>
        /// Shared by the breadcrumb and language checkboxes, so both report the breadcrumb message.
        /// </summary>
        private void checkBoxBreadcrumbNavigationVisible_CheckedChanged(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Breadcrumbs-Sichtbarkeit wurde geändert.");
        }

        private void checkBoxExtraMenuVisible_CheckedChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
            enableDisableExtraMenuControls();

            _owner.markAsNeedRebuild("Sichtbarkeit von 'Zusatz-Links anzeigen' wurde geändert.");
        }

        /// <summary>
        /// Affects every child whose TabIndex is above the extra-menu checkbox's 1. That covers the
        /// labels, the six link editors and the language checkbox (14), but not the breadcrumb
        /// checkbox (0). Any control added with a higher TabIndex falls under this rule.
        /// </summary>
        private void enableDisableExtraMenuControls() {
            foreach (Control control in Controls.Cast<Control>()
                .Where((Control control) => control.TabIndex > checkBoxExtraMenuVisible.TabIndex)) {
                control.Enabled = checkBoxExtraMenuVisible.Checked;
            }
        }

        private void name1TextBox_EditValueChanged(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 1 wurde geändert.");
        }

        private void name2TextBox_EditValueChanged(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 2 wurde geändert.");
        }

        private void name3TextBox_EditValueChanged(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 3 wurde geändert.");
        }

        private void name4TextBox_EditValueChanged(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 4 wurde geändert.");
        }

        private void name5TextBox_EditValueChanged(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 5 wurde geändert.");
        }

        private void name6TextBox_EditValueChanged(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 6 wurde geändert.");
        }

        /// <summary>
        /// Changed handlers for links 1–6 send the same message as the EditValueChanged handlers of
        /// the same editor.
        /// </summary>
        private void buttonSelectLink1_Changed(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 1 wurde geändert.");
        }

        private void buttonSelectLink2_Changed(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 2 wurde geändert.");
        }

        private void buttonSelectLink3_Changed(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 3 wurde geändert.");
        }

        private void name4TextBox_Changed(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 4 wurde geändert.");
        }

        private void name5TextBox_Changed(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 5 wurde geändert.");
        }

        private void name6TextBox_Changed(object sender, EventArgs e) {
            _owner.markAsNeedRebuild("Zusatz-Links, Name 6 wurde geändert.");
        }
    }
}
