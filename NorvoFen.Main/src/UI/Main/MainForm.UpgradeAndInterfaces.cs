/*
 * Runs the main window's project lifecycle: when a web project opens it upgrades the project
 * databases and logs a user in, and it reopens projects from the recently used list. It also
 * reapplies template changes and answers three routed UI commands. The license checks abort the
 * calling operation by throwing once page or active object counts pass their limits. Opening
 * always follows the order close, clear, load, notify, then record the path. webProject_CheckOpen
 * is subscribed in mainForm_Load, so every later load goes through upgrade and login. Closing asks
 * about externally edited items before it closes the project and saves the window state.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using BigMansStuff.LocusEffects;

using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;

using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.Template;
using NorvoFen.Main.Code.Web;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.UI.Web;
using NorvoFen.Main.UI.Desktop;

using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.IO;
using NorvoFen.RuntimeBase.Code.Model;

using NorvoFen.RuntimeBusinessLogic.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Edit.UserAccess;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using NorvoFen.RuntimeBusinessLogic.Code.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Entities;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.UserManagement;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Views;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;

using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.MruMenu;
using NorvoFen.RuntimeGui.Code.UserToolsMenu;
using NorvoFen.RuntimeGui.Code.UserVars;
using NorvoFen.RuntimeGui.Code.UI;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeGui.UI.Progress;
using NorvoFen.Main.UI.Main;
using NorvoFen.Main.UI.Main.AreaSection.General;
using NorvoFen.Main.UI.Main.AreaSection.Files;

namespace NorvoFen.Main.UI.Main
{
	public partial class MainForm : FormBase, IExternEditNotify, IMainForm, ILicenseCheckInformer, IUICommandRoutingTarget
	{
		#region Helper
		/// <summary>
		/// Runs the same converter pattern four times in a fixed order: the given web project, each
		/// of its linked template projects, then the smart objects web project and the smart
		/// objects template project. Each converter reports through NeedUpgradeDatabase whether
		/// work is needed. Only then is a worker that calls UpgradeDatabase handed to the progress
		/// GUI with cancellation disabled, and that project's settings are stored. force goes
		/// unchanged to every converter.
		/// </summary>
		private void checkUpgradeAllProjects(WebProject webProject, bool force)
		{
			// The wait cursor covers all four upgrades and the optional command line step, and is
			// restored when the using block disposes it.
			using (WaitCursor wc = new WaitCursor(this))
			{
				#region Upgrade Web Project
				{
					DoWorkEventHandler upgradeWorker = null;
					using (WebProjectUpgradeConverter conv = new WebProjectUpgradeConverter(webProject, force))
					{
						if (conv.NeedUpgradeDatabase == true)
						{
							if (upgradeWorker == null)
							{
								// The lambda captures conv, so it can only do its work while the
								// converter's using block is still open; the progress GUI is
								// created and disposed inside that block.
								upgradeWorker = (sender, e) =>
								{
									conv.UpgradeDatabase();
								};
							}

							// The using body is empty, so everything the progress GUI does with
							// the worker happens in its construction and disposal.
							using (BackgroundWorkerLongProgressGui gui = new BackgroundWorkerLongProgressGui(upgradeWorker, Properties.Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText, BackgroundWorkerLongProgressGui.CancellationMode.DisableCancellation))
							{
							}
							// Stored here only after an upgrade ran; the Store at the end of the
							// method saves the web project's settings in every case.
							webProject.Settings.Store();
						}
					}
				}
				#endregion

				#region Upgrade Template Projects
				{
					// When TemplateLinks is null, no template project is checked; each link
					// otherwise gets its own converter and its own settings store.
					NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebSettingsTemplateLink[] links = webProject.Settings.TemplateLinks;
					if (links != null)
					{
						foreach (var item in links)
						{
							var templateProject = item.TemplateProject;
							{
								DoWorkEventHandler upgradeWorker = null;
								using (TemplateProjectUpgradeConverter conv = new TemplateProjectUpgradeConverter(templateProject, force))
								{
									if (conv.NeedUpgradeDatabase == true)
									{
										if (upgradeWorker == null)
										{
											upgradeWorker = (sender, e) =>
											{
												conv.UpgradeDatabase();
											};
										}

										using (BackgroundWorkerLongProgressGui gui = new BackgroundWorkerLongProgressGui(upgradeWorker, Properties.Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText, BackgroundWorkerLongProgressGui.CancellationMode.DisableCancellation))
										{
										}
										templateProject.Settings.Store();
									}
								}
							}
						}
					}
				}
				#endregion

				#region Upgrade Smart Objects Web Project
				{
					// This block and the next take the smart objects projects from
					// Host.Current.WebProject, not from the webProject argument.
					WebProject smartObjectsWebProject = Host.Current.WebProject.SmartObjectsWebProject;
					{
						DoWorkEventHandler upgradeWorker = null;
						using (WebProjectUpgradeConverter conv = new WebProjectUpgradeConverter(smartObjectsWebProject, force))
						{
							if (conv.NeedUpgradeDatabase == true)
							{
								if (upgradeWorker == null)
								{
									upgradeWorker = (sender, e) =>
									{
										conv.UpgradeDatabase();
									};
								}

								using (BackgroundWorkerLongProgressGui gui = new BackgroundWorkerLongProgressGui(upgradeWorker, Properties.Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText, BackgroundWorkerLongProgressGui.CancellationMode.DisableCancellation))
								{
								}
								smartObjectsWebProject.Settings.Store();
							}
						}
					}
				}
				#endregion

				#region Upgrade Smart Objects Template Project
				{
					TemplateProject smartObjectsTemplateProject = Host.Current.WebProject.TemplateProjectsManager.SmartObjectsTemplateProject;
					{
						DoWorkEventHandler upgradeWorker = null;
						using (TemplateProjectUpgradeConverter conv = new TemplateProjectUpgradeConverter(smartObjectsTemplateProject, force))
						{
							if (conv.NeedUpgradeDatabase == true)
							{
								if (upgradeWorker == null)
								{
									upgradeWorker = (sender, e) =>
									{
										conv.UpgradeDatabase();
									};
								}

								using (BackgroundWorkerLongProgressGui gui = new BackgroundWorkerLongProgressGui(upgradeWorker, Properties.Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText, BackgroundWorkerLongProgressGui.CancellationMode.DisableCancellation))
								{
								}
								smartObjectsTemplateProject.Settings.Store();
							}
						}
					}
				}
				#endregion

				// Runs only after all upgrades, so creating database views through the command
				// line processor works on databases that are already upgraded.
				if (ProducerCommandLineInfo.Current.WantCreateDatabaseViews == true)
				{
					CommandLineProcessor processor = new CommandLineProcessor(this);
					processor.ProcessCommand(CommandLineCommands.CreateDatabaseViews);
				}

				// Stored unconditionally, so webProject's settings are saved even when no
				// converter needed an upgrade.
				webProject.Settings.Store();
			}
		}

		/// <summary>
		/// The current project is closed before the host's reference is cleared, so it shuts down
		/// while still reachable. The path and the recently used list are updated only after Load
		/// and the notification return, so a load that throws leaves both untouched.
		/// </summary>
		private void doOpenWebProject(FileOrDirectoryInfo fileOrFolderPath, bool handleCommandLine)
		{
			Host.Current.WebProject.Close();

			Host.Current.ClearWebProject();

			Host.Current.WebProject.Load(fileOrFolderPath);

			manualNotifyAfterWebProjectLoad(handleCommandLine);

			Host.Current.LastWebProjectFileOrFolderPath = fileOrFolderPath;
			// The new entry is persisted right away, not only at exit.
			_mruMenu.AddFile(fileOrFolderPath.FullName);
			_mruMenu.SaveToStorage();
		}
		

		#region WndProc Handling

		/// <exclude />
		protected override void WndProc(ref Message m)
		{
			// The base handling runs first; only WM_ACTIVATEAPP is then forwarded to the host,
			// with the whole message.
			base.WndProc(ref m);

			if (m.Msg == WM_ACTIVATEAPP)
			{
				Host.Current.NotifyActivateApp(m);
			}
		}
		#endregion

		/// <summary>
		/// The layout is copied only when the project's settings allow it, but the linked template
		/// projects are converted either way.
		/// </summary>
		internal static void ApplyLayoutToCurrentWebProject()
		{
			if (Host.Current.WebProject.Settings.AllowChangingOfLayout)
			{
				NorvoFen.DesktopDesigner.UI.Layouts.SelectLayoutForm.ApplyLayoutToCurrentWebProject();
			}
			updateAllTemplateProjects();
		}


		private static void updateAllTemplateProjects()
		{
			foreach (var item in Host.Current.WebProject.Settings.TemplateLinks)
			{
				// Each link is converted by its template project's database file path; the false
				// argument is passed through unchanged.
				OptionsForm.DoConvertTemplateProject(item.TemplateProject.DatabaseFilePath, false);
			}
		}
		/// <summary>
		/// On desktop installations the layout is applied first when the caller asks for it and the
		/// settings allow it. Modified template files are then checked, and modified template
		/// assets are marked for the current version. The application cache is cleared, and only
		/// then is the preview regenerated. That last step happens only when the preview tab is
		/// visible, so the regenerated page is built after the cache was emptied.
		/// </summary>
		private void applyTemplateModificationsToWebProject(bool copyLayoutIfApplicable)
		{
			if (Host.Current.IsDesktopInstallation)
			{
				if (copyLayoutIfApplicable)
				{
					if (Host.Current.WebProject.Settings.AllowChangingOfLayout)
					{
						ApplyLayoutToCurrentWebProject();
					}
				}
			}

			var dm = Host.Current.WebProject.DependencyManager;
			dm.CheckForModifiedTemplateFiles();

			// The render manager exists only for the marking step and is disposed right after it.
			using (var m = new RenderFileOperationManager(Host.Current.WebProject, VersioningVersion.Current))
			{
				m.DetectAndMarkModifiedTemplateAssets();
			}

			Host.Current.ApplicationCacheManager.ClearAll();

			if (Host.Current.IsDesktopInstallation)
			{
				if (this.AreaTabControl.IsPreviewVisible)
				{
					pageTreeControl.GenerateCurrentPage();
					AreaTabControl.CheckDoUpdatePreview();
				}
			}

		}
		#endregion

		#region IExternEditNotify Members

		/// <exclude />
		public void OnStartEditingItem(WebArticle item, FileInfo path)
		{
		}

		/// <exclude />
		public void OnStartEditingItem(WebImageAsset item, FileInfo path)
		{
		}

		/// <exclude />
		public void OnExternalModifiedItem(WebArticle item, FileInfo path)
		{
		}
		/// <exclude />
		public void OnExternalModifiedItem(WebImageAsset item, FileInfo path)
		{
		}
		/// <exclude />
		public void OnExternalModifiedItems(ExternalEditModifyItem[] items)
		{
			// Of these callbacks, only the bulk modification one shows UI; it opens the extern
			// edit form with false and the modified items.
			ShowExternEditForm(false, items);
		}
		/// <exclude />
		public void OnStopEditingItem(WebArticle item, FileInfo path, ExternalEditStopAction action)
		{
			// When editing an article stops, the page tree is told its page changed; stopping an
			// image asset edit triggers no refresh.
			pageTreeControl.NotifyPageChanged();
		}
		/// <exclude />
		public void OnStopEditingItem(WebImageAsset item, FileInfo path, ExternalEditStopAction action)
		{
		}
		#endregion


		#region IUICommandRoutingTarget Members

		/// <summary>
		/// Three commands are matched by reference identity; for each, isEnabled is set and
		/// WasProcessed returned. Any other command returns ContinueRouting with isEnabled
		/// untouched, so later routing targets decide. Example: a webmaster who is not an
		/// administrator gets EditWebSettings enabled but ShowUserManagement disabled.
		/// </summary>
		public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
		{
			AppCommandStateContext state = Host.Current.CommonUIStateContext;

			if (ReferenceEquals(command, AppCommandTypes.ReadBackExternallyEditedArticle))
			{
				// ExternEditManager is null-checked first, so short-circuiting never calls
				// HasEditingItems on null.
				isEnabled = state.IsWebProjectLoaded
					&& Host.Current.ExternEditManager != null
					&& Host.Current.ExternEditManager.HasEditingItems(false);
				return UICommandResultInformation.WasProcessed;
			}
			else if (ReferenceEquals(command, AppCommandTypes.EditWebSettings))
			{
				isEnabled = state.IsWebProjectLoaded
					&& state.IsWebMaster;
				return UICommandResultInformation.WasProcessed;
			}
			else if (ReferenceEquals(command, AppCommandTypes.ShowUserManagement))
			{
				isEnabled = state.IsWebProjectLoaded
					&& state.IsProfessionalVersion
					&& state.IsAdministrator;
				return UICommandResultInformation.WasProcessed;
			}

			return UICommandResultInformation.ContinueRouting;
		}

		public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
		{
			if (ReferenceEquals(command, AppCommandTypes.ReadBackExternallyEditedArticle))
			{
				// The read-back command is carried out by simulating a click, so it runs whatever
				// that menu item's Click handler does.
				readbackExternallyEditedArticleToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			else if (ReferenceEquals(command, AppCommandTypes.EditWebSettings))
			{
				EditWebSettings();
				return UICommandResultInformation.WasProcessed;
			}
			else if (ReferenceEquals(command, AppCommandTypes.ShowUserManagement))
			{
				ShowUserManagement();
				return UICommandResultInformation.WasProcessed;
			}
			return UICommandResultInformation.ContinueRouting;
		}

		/// <summary>
		/// The observable control is the control which could be filled 
		/// with observable items.
		/// </summary>
		public Control ObservableControl
		{
			// The form itself is the observable control.
			get { return this; }
		}
		#endregion

		#region ILicenseCheckInformer Members
		/// <exclude />
		public void CheckInformHasModuleLicenseCodeActiveObjectCount()
		{
			// Checked only when the SmartObjectsEnabled code is present. The used active objects
			// of the current version are counted: a count of 4 returns normally, while 5 or more
			// shows the modal limit dialog and then throws LicensingException to abort the caller.
			if (LicensingManager.Current.HasLicenseCode(LicenseCodes.SmartObjectsEnabled) == true)
			{
				int count = Host.Current.WebProject.PageItemManager.GetTotalNumberOfUsedActiveObjects(VersioningVersion.Current);
				if (count >= 5)
				{
					using (NorvoFen.Main.UI.Desktop.FreewareLimitReachedForm form = new NorvoFen.Main.UI.Desktop.FreewareLimitReachedForm())
					{
						form.ShowDialog(this);
					}
					throw new LicensingException();
				}
			}
		}

		/// <exclude />
		public void CheckInformHasModuleLicenseCodePageCount()
		{
			// Delegates with zero additional pages.
			CheckInformHasModuleLicenseCodePageCount(0);
		}

		/// <exclude />
		public void CheckInformHasModuleLicenseCodePageCount(int addPagesCount)
		{
			// The whole check runs only when the MultiUserEdit code is present, and counts only
			// active pages regardless of dirty state. The comparison is strict: with a maximum of
			// 10, a count of 10 passes and 11 fails. The SmartObjectsEnabled code decides which
			// limit dialog is shown; both paths throw LicensingException after the dialog closes.
			if (LicensingManager.Current.HasLicenseCode(LicenseCodes.MultiUserEdit) == true)
			{
				int count = Host.Current.WebProject.PageManager.GetTotalNumberOfPages(PageRetrieveActiveMode.OnlyActive, PageRetrieveDirtyMode.IgnoreDirtyConstraint);
				if (LicensingManager.Current.HasLicenseCode(LicenseCodes.SmartObjectsEnabled) == true)
				{
					if (count > LicensingManager.Current.MaximumAllowedNumberOfPages)
					{
						using (NorvoFen.Main.UI.Desktop.FreewareLimitReachedForm form = new NorvoFen.Main.UI.Desktop.FreewareLimitReachedForm())
						{
							form.ShowDialog(this);
						}
						throw new LicensingException();
					}
				}
				else if (count > LicensingManager.Current.MaximumAllowedNumberOfPages)
				{
					using (NorvoFen.Main.UI.Desktop.DesktopLimitReachedForm form = new NorvoFen.Main.UI.Desktop.DesktopLimitReachedForm())
					{
						form.ShowDialog(this);
					}
					throw new LicensingException();
				}
			}
		}
		#endregion

		#region Event Handler

		private void mruMenu_Clicked(object sender, MruMenuClickedEventArgs e)
		{
			// An existing entry is moved to the top, then opened with the same close, clear, load,
			// notify order as doOpenWebProject. Command line handling is off here, and the list is
			// not saved at this point.
			if (e.Path.Exists)
			{
				_mruMenu.SetFirstFile(e.Number);

				Host.Current.WebProject.Close();
				Host.Current.ClearWebProject();

				Host.Current.WebProject.Load(e.Path);

				manualNotifyAfterWebProjectLoad(false);
				Host.Current.LastWebProjectFileOrFolderPath = e.Path;
				return;
			}
			// A missing project shows a warning and removes that entry by its number.
			Host.Current.MessageBoxShow(this, Properties.Resources.Str_UIMain_WebProjectNotFound, RuntimeBaseConfiguration.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			_mruMenu.RemoveFile(e.Number);
			return;
		}

		private void userToolsMenu_Clicked(object sender, UserToolsStripMenuClickedEventArgs e)
		{
			// The tool's path goes straight to the host's shell execution.
			Host.Current.ShellExecute(e.Path);
		}

		#region Designer Host

		private object contextMenuExtenderMainExtrasMenu_NeedContext()
		{
			// Both context providers supply no context object.
			return null;
		}

		private object contextMenuExtenderMainWebsiteWorkflowMenu_NeedContext()
		{
			return null;
		}
		#endregion

		private void mainForm_Load(object sender, EventArgs e)
		{
			// The window's state is restored without keeping its ratio, with 95 as the suggested
			// zoom, and then the splitter's state. CenterToScreen afterwards recenters the
			// restored window.
			RestoreInformation restoreInfo = new RestoreInformation();
			restoreInfo.RespectWindowRatio = false;
			restoreInfo.SuggestZoomPercent = 95;
			PersistanceHelper.RestoreState(this, restoreInfo);
			PersistanceHelper.RestoreState(mainFormMainSplitContainer);

			CenterToScreen();

			locusEffectsProvider.Initialize();

			// From here on, every project load raises webProject_CheckOpen, which runs the
			// upgrades and the login.
			Host.Current.WebProject.CheckOpen += new WebProjectCheckOpenEventHandler(webProject_CheckOpen);

			// Color management is offered only on manufacturer installations.
			if (!Host.Current.IsManufacturerInstallation)
			{
				colorManagementToolStripMenuItem.Visible = false;
			}
		}

		private void webProject_CheckOpen(object sender, WebProjectCheckOpenEventArgs e)
		{
			// The body runs through FormHelper.SyncInvoke with this form. After the upgrades, the
			// login attempts run in order: a command line user, then the auto logon user, then the
			// login dialog. Each lambda return ends the handler with a user set.
			FormHelper.SyncInvoke(this, new MethodInvoker(()=>
				{
					WebProject webProject = sender as WebProject;
					checkUpgradeAllProjects(webProject, false);

					// A login happens only when no current user is set; otherwise the handler ends
					// after the upgrades.
					if (string.IsNullOrEmpty(webProject.Settings.CurrentUserSamName))
					{
						// Check command line user and password
						if (!string.IsNullOrEmpty(ProducerCommandLineInfo.Current.UserName))
						{
							// The user must exist and pass CanLogin with the command line
							// password.
							var wu = webProject.UserManager.GetUserBySamName(ProducerCommandLineInfo.Current.UserName, UserRetrieveActiveMode.IgnoreActiveContraint);
							if (!DBObjectBase.IsNullOrEmpty(wu) && wu.CanLogin(ProducerCommandLineInfo.Current.Password))
							{
								webProject.Settings.CurrentUserSamName = ProducerCommandLineInfo.Current.UserName;
								return;
							}
							// This throw is outside any try, so a failed command line login leaves
							// the handler with no fallback to the dialog.
							throw new ApplicationException(Properties.Resources.Str_UIMain_LoginFailed);
						}

						// If user management is disabled check if we are allowed to use auto logon user name
						if (webProject.Settings.UserManagementDisabled || Host.Current.IsDesktopInstallation)
						{
							// The exception thrown in the else branch is caught below, so control
							// falls through to the login dialog. What lasts is that
							// UserManagementDisabled was reset to false and stored.
							try
							{
								var user = webProject.UserManager.GetUserBySamName(webProject.Settings.AutoLogonUserName, UserRetrieveActiveMode.IgnoreActiveContraint);
								if (user != null && !user.IsEmpty)
								{
									webProject.Settings.CurrentUserSamName = webProject.Settings.AutoLogonUserName;
									return;
								}
								else
								{
									webProject.Settings.UserManagementDisabled = false;
									webProject.Settings.Store();

									throw new ApplicationException(string.Format(Properties.Resources.Str_UIMain_AutomaticLoginFailed, webProject.Settings.AutoLogonUserName));
								}
							}
							catch (Exception)
							{ 
								// Use login screen below
							}
						}

						// The splash is hidden before the modal login dialog appears.
						Host.Current.HideSplash();
						using (WebProjectLoginForm form = new WebProjectLoginForm(webProject))
						{
							// The callback looks up the user and checks the password typed into
							// the form. AdditionalHint is set on success and on failure, so the
							// hint from CanLogin reaches the form either way.
							form.CheckPassword += new CheckPasswordValidHandler(
								(string userName) =>
								{
									var wu = webProject.UserManager.GetUserBySamName(userName, UserRetrieveActiveMode.IgnoreActiveContraint);
									string additionalHint = string.Empty;
									if (!DBObjectBase.IsNullOrEmpty(wu) && wu.CanLogin(form.Password, out additionalHint))
									{
										form.AdditionalHint = additionalHint;
										return true;
									}
									else
									{
										form.AdditionalHint = additionalHint;
										return false;
									}
								});
							if (form.ShowDialog(this) == DialogResult.OK)
							{
								// After OK, the user is fetched again and its SamName stored, so
								// the name comes from the user manager rather than the typed text.
								var wu = webProject.UserManager.GetUserBySamName(form.UserName, UserRetrieveActiveMode.IgnoreActiveContraint);
								webProject.Settings.CurrentUserSamName = wu.SamName;
							}
							else
							{
								// Canceling the dialog aborts the open with a message box
								// exception.
								throw new MessageBoxException(Properties.Resources.Str_UIMain_LogonFailedUserCanceled, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
						}
					}
				}));
		}

		private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With items still being edited externally, the user is asked Yes/No/Cancel, with No
			// as the default. Cancel stops closing; Yes closes only if the extern edit form
			// returns OK; No closes without reading anything back.
			if (Host.Current.ExternEditManager != null && Host.Current.ExternEditManager.HasEditingItems(true))
			{
				DialogResult dlgResult = Host.Current.MessageBoxShow(this, Properties.Resources.Str_UIMain_ConfirmExitExternalData, RuntimeBaseConfiguration.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (dlgResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
				else if (dlgResult == DialogResult.Yes)
				{
					if (ShowExternEditForm(true) != DialogResult.OK)
					{
						e.Cancel = true;
					}
				}
			}
			// Everything below runs only when the close goes ahead: the freeware notice, closing
			// the project, saving the window and splitter state, and closing the retrieve form.
			if (e.Cancel == false)
			{
				FreewarePleaseBeFairForm.CheckShow(this);
				Host.Current.WebProject.Close();
				PersistanceHelper.SaveState(this);
				PersistanceHelper.SaveState(mainFormMainSplitContainer);

				if (_externEditRetrieveForm != null)
				{
					_externEditRetrieveForm.Close();
					// The field is cleared so no closed form stays referenced.
					_externEditRetrieveForm = null;
				}
			}
		}

		private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, so exiting from the menu goes through the same
			// confirmation.
			this.Close();
		}

		private void visitTheNorvoFenWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The host receives only the command name, here for the home page and below for
			// support.
			Host.Current.ExecuteOnlineCommand("CmdHome");
		}

		private void goToTheSupportForumToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Host.Current.ExecuteOnlineCommand("CmdSupport");
		}

		private void infoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The about box is modal to this form and disposed when it closes.
			using (AboutForm form = new AboutForm())
			{
				form.ShowDialog(this);
			}
		}
		#endregion
	}
}
