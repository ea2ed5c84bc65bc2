/*
 * Lets the user view and edit three boolean Active Directory import settings of the owning edit
 * form's SelectedObject through check boxes. Initialize must run before either fill method, since
 * both dereference _owner.SelectedObject. FillItemToControls copies the three values into the
 * check boxes, and FillControlsToItem writes their states back, each after the base handling.
 */
#region Using directives

using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

#endregion

namespace NorvoFen.Main.UserManagement.Import {
	/// <summary>
	/// Zusammenfassung für ActiveDirectoryImportOptionsContentControl.
	/// </summary>
	public partial class ActiveDirectoryImportOptionsContentControl : DevExpressXtraUserControlBase {
		private ActiveDirectoryImportConfigurationEditForm _owner;

		private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit connectUsersWithGroupsCheckBox;
		private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit deactivateNotFoundUsersCheckBox;
		private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit disconnectUsersFromNonMemberGroupsCheckBox;

		public ActiveDirectoryImportOptionsContentControl() {
			InitializeComponent();
		}

		/// <summary>
		/// Until this is called _owner is null, so calling either fill method earlier throws.
		/// </summary>
		public void Initialize(ActiveDirectoryImportConfigurationEditForm owner) {
			_owner = owner;
		}

		/// <summary>
		/// Update requests are dropped in design mode, while the host is exiting, or when
		/// UuiController.ShouldProcess returns false; only otherwise does the base handling run.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information) {
			if (DesignModeHelper.IsDesignMode) {
				return;
			}

			if (MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) {
				return;
			}

			base.DoUpdateUI(information);
		}

		public override void FillItemToControls() {
			base.FillItemToControls();

			connectUsersWithGroupsCheckBox.Checked = _owner.SelectedObject.ConnectUsersWithGroups;
			disconnectUsersFromNonMemberGroupsCheckBox.Checked = _owner.SelectedObject.DisconnectUsersFromNonMemberGroups;
			deactivateNotFoundUsersCheckBox.Checked = _owner.SelectedObject.DeactivateNotFoundUsers;
		}

		public override void FillControlsToItem() {
			base.FillControlsToItem();

			_owner.SelectedObject.ConnectUsersWithGroups = connectUsersWithGroupsCheckBox.Checked;
			_owner.SelectedObject.DisconnectUsersFromNonMemberGroups = disconnectUsersFromNonMemberGroupsCheckBox.Checked;
			_owner.SelectedObject.DeactivateNotFoundUsers = deactivateNotFoundUsersCheckBox.Checked;
		}
	}
}
