/*
 * Part of the main window that opens modal dialogs and applies their results to the current web
 * project and its page items and assets. Most methods follow one pattern: show a form, act only on
 * DialogResult.OK, then call UICommandRoutingEngine.NotifyStateDirty so command states are
 * re-evaluated. Workflow methods (release, reject, forward) show one comment form for a whole
 * collection and apply its comment to each member. Shared state lives in fields:
 * _externEditRetrieveForm is a single reused non-modal window, _needInvalidateAllPageCodes is set
 * by the licensing loop, and _needAdjustToolStrips lets adjustToolStrips be retried until the tool
 * strips stay put.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;
using System.Media;

using Zeta.EnterpriseLibrary;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Tools.Xml;
using Zeta.EnterpriseLibrary.Windows.Resources;
using Zeta.EnterpriseLibrary.Tools.WinForm;
using Zeta.EnterpriseLibrary.Windows.Docking.Win2000.Docking;
using Zeta.EnterpriseLibrary.Windows.Docking.Win2000.Win32;
using Zeta.EnterpriseLibrary.Tools.WinForm.Model;

using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.App.ProcessControl;
using NorvoFen.RuntimeBase.Code.Expando;
using NorvoFen.RuntimeBase.Code.Interface;
using NorvoFen.RuntimeBase.Code.Model.I18N;

using NorvoFen.RuntimeBusinessLogic.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Expando;
using NorvoFen.RuntimeBusinessLogic.Code.IO;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.PageTasks;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.TemplateEngine;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.UsersAndRoles;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.AppHostServices;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Managers;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.WorkflowStoreBehaviours;

using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.Helpers;
using NorvoFen.RuntimeGui.Code.MruMenu;
using NorvoFen.RuntimeGui.Code.UserToolsMenu;
using NorvoFen.RuntimeGui.Code.ProjectIO;
using NorvoFen.RuntimeGui.UI.Plugging;
using NorvoFen.RuntimeGui.UI.Progress;
using NorvoFen.RuntimeGui.UI.Helpers;
using NorvoFen.RuntimeGui.UI.Project;
using NorvoFen.RuntimeGui.UI.Workspaces;
using NorvoFen.RuntimeGui.UI.Workspaces.TemplateFiles;
using NorvoFen.RuntimeGui.UI.Desktop;
using NorvoFen.RuntimeGui.UI.Desktop.Plugging;
using NorvoFen.RuntimeGui.UI.MessageDialogs;

using NorvoFen.Main.Properties;
using NorvoFen.Main.UI;
using NorvoFen.Main.UI.Main;
using NorvoFen.Main.UI.Desktop;
using NorvoFen.Main.UI.UserManagement;
using NorvoFen.Main.UI.Main.MainMenu;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.UI.PageItems;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.Main.UI.BuildPublish.Complex;
using NorvoFen.Main.UI.Workspaces;
using NorvoFen.Main.UI.Dialogs;
using NorvoFen.Main.UI.Plugging;
using NorvoFen.Main.UI.Web.Settings;
using NorvoFen.Main.UI.Web.Maintenance;
using NorvoFen.Main.UI.Workflow.Comments;
using NorvoFen.Main.UI.Web.Corrections.Search;
using NorvoFen.Main.UI.Web.Corrections.Replacements;

using NorvoFen.RuntimeMain;
using NorvoFen.RuntimeMain.UI.AppHostServices;

using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.Code.Workspaces;

using NorvoFen.PlugInConnector.Experts;

using JaldeRix;

using BigMansStuff.LocusEffects;

using SgmlReaderDll;

using TellaRa;

namespace NorvoFen.Main.UI.Main {
	public partial class MainForm : FormBase, IExternEditNotify, IMainForm, ILicenseCheckInformer, IUICommandRoutingTarget {
		/// <summary>
		/// Runs the license page-count check before anything else, then shows the simple
		/// build/publish form with both parameter objects set to VersioningVersion.Replace. The
		/// callback given to the second Initialize configures them for a build and a publish,
		/// passing false to the publish step. The preview check runs only after the form and the
		/// wait cursor have been disposed.
		/// </summary>
		public void BuildAndPublishWebsiteSimple() {
			this.CheckInformHasModuleLicenseCodePageCount();
			using (WaitCursor waitCursor = new WaitCursor(this)) {
				using (SimpleBuildPublishForm simpleForm = new SimpleBuildPublishForm()) {
					var buildParameters = new SimpleBuildParameterInfo(VersioningVersion.Replace, this);
					var publishParameters = new SimplePublishParameterInfo(VersioningVersion.Replace);
					simpleForm.Initialize(buildParameters, publishParameters);
					simpleForm.Initialize(
						delegate() {
							buildParameters.AutoConfigureForBuild();
							publishParameters.AutoConfigureForPublish(false);
						});
					simpleForm.ShowDialog(this);
				}
			}
			AreaTabControl.CheckDoUpdatePreview();
		}

		/// <summary>
		/// Same sequence as BuildAndPublishWebsiteSimple; the only difference is that the callback
		/// configures both parameter objects for a full rebuild and republish.
		/// </summary>
		public void RebuildAndRepublishWebsiteSimple() {
			this.CheckInformHasModuleLicenseCodePageCount();
			using (WaitCursor waitCursor = new WaitCursor(this)) {
				using (SimpleBuildPublishForm simpleForm = new SimpleBuildPublishForm()) {
					var buildParameters = new SimpleBuildParameterInfo(VersioningVersion.Replace, this);
					var publishParameters = new SimplePublishParameterInfo(VersioningVersion.Replace);
					simpleForm.Initialize(buildParameters, publishParameters);
					simpleForm.Initialize(
						delegate() {
							buildParameters.AutoConfigureForRebuild();
							publishParameters.AutoConfigureForRepublish(false);
						});
					simpleForm.ShowDialog(this);
				}
			}
			AreaTabControl.CheckDoUpdatePreview();
		}

		/// <summary>
		/// Local preview is routed through the command engine, while server preview opens the
		/// project's configured WwwAddress through the shell.
		/// </summary>
		public void ShowWebsiteLocalPreview() {
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteLocalPreview);
		}

		public void ShowWebsiteServerPreview() {
			Host.Current.ShellExecute(Host.Current.WebProject.Settings.WwwAddress);
		}

		/// <summary>
		/// Settings are loaded first so the form starts from the stored values. On OK they are
		/// stored and the user tools menu is rebuilt; on any other result they are loaded again, so
		/// the in-memory settings return to the stored state. Command state is marked dirty in both
		/// cases.
		/// </summary>
		public void EditWebSettings() {
			Host.Current.WebProject.Settings.Load();
			using (var webSettingsForm = new WebSettingsForm()) {
				if (webSettingsForm.ShowDialog(this) == DialogResult.OK) {
					Host.Current.WebProject.Settings.Store();
					_userToolsMenu.Initialize();
				} else {
					Host.Current.WebProject.Settings.Load();
				}
			}
			UICommandRoutingEngine.Current.NotifyStateDirty();
		}

		/// <summary>
		/// Command state is marked dirty after the dialog closes, whatever the user chose.
		/// </summary>
		public void ShowUserManagement() {
			using (var userManagementForm = new UserManagementForm()) {
				userManagementForm.ShowDialog(this);
				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		#region IExternEditNotify Implementation

		/// <summary>
		/// Passes null items; in modal mode the items are fetched from the manager anyway, and in
		/// non-modal mode null keeps the window's current contents.
		/// </summary>
		public DialogResult ShowExternEditForm(bool modal) {
			return this.ShowExternEditForm(modal, null);
		}

		/// <summary>
		/// Modal mode closes and forgets any open non-modal window, so only one retrieve window is
		/// ever shown at a time, and it returns OK without a dialog when there is nothing to
		/// retrieve. Non-modal mode lazily creates one shared window, keeps it in
		/// _externEditRetrieveForm, and always returns OK.
		/// </summary>
		public DialogResult ShowExternEditForm(bool modal, ExternalEditModifyItem[] items) {
			if (modal) {
				if (_externEditRetrieveForm != null) {
					_externEditRetrieveForm.Close();
					_externEditRetrieveForm = null;
				}
				// The items argument is replaced here, so in modal mode whatever the caller passed
				// is ignored.
				items = Host.Current.ExternEditManager.GetRealModifyItems();
				if (items == null || items.Length <= 0) {
					return DialogResult.OK;
				}
				using (var er = new ExternEditRetrieveForm()) {
					er.Fill(items);
					// Die Auswahl ist erstmal prophylaktisch auf alle gesetzt
					er.SelectAllItems();
					return er.ShowDialog(this);
				}
			} else {
				if (_externEditRetrieveForm == null) {
					_externEditRetrieveForm = new ExternEditRetrieveForm();
				}
				// Falls wir was neues reingeben würden ...
				if (items != null && items.Length > 0) {
					_externEditRetrieveForm.Fill(items);
					// Die Auswahl ist erstmal prophylaktisch auf alle gesetzt
					_externEditRetrieveForm.SelectAllItems();
				}
				// Centers only a hidden window, so a window the user has already moved keeps its
				// position when it is shown again.
				if (!_externEditRetrieveForm.Visible) {
					_externEditRetrieveForm.CenterToParent();
				}
				_externEditRetrieveForm.Show(this);
				_externEditRetrieveForm.Activate();
				return DialogResult.OK;
			}
		}

		#endregion IExternEditNotify Implementation

		/// <summary>
		/// The dialog edits a clone, so a cancel leaves the original item untouched. On OK the
		/// clone is copied back into the original before DecideAndStore runs on the original.
		/// Articles get ArticleEditForm, and every other item type goes to DatabaseEditForm.
		/// </summary>
		public DialogResult EditPageItem(WebPageItem pageItem) {
			WebPageItem modPageItem;
			// The object returned by the access check is disposed when the method leaves,
			// including through either return inside the block.
			using (var technicalLock = Host.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem)) {
				modPageItem = pageItem.Clone() as WebPageItem;
				if (pageItem.Type == PageItemType.Article) {
					using (var form = new ArticleEditForm()) {
						form.PageItem = modPageItem as WebArticle;
						DialogResult dialogResult = form.ShowDialog(this.FindForm());
						if (dialogResult == DialogResult.OK) {
							// Copy first: DecideAndStore is given the original item, which only
							// holds the edits after this CopyFrom.
							pageItem.CopyFrom(modPageItem);
							form.DecideAndStore(pageItem);
						}
						return dialogResult;
					}
				} else {
					using (var form = new DatabaseEditForm()) {
						form.PageItem = modPageItem as WebDatabase;
						DialogResult dialogResult = form.ShowDialog(this.FindForm());
						if (dialogResult == DialogResult.OK) {
							pageItem.CopyFrom(modPageItem);
							form.DecideAndStore(pageItem);
						}
						return dialogResult;
					}
				}
			}
		}

		/// <summary>
		/// Runs the upgrade check for the currently loaded web project.
		/// </summary>
		public void CheckUpgradeAllProjects(bool force) {
			checkUpgradeAllProjects(Host.Current.WebProject, force);
		}

		/// <summary>
		/// On OK every page item is stored and released with the same comment. On cancel nothing is
		/// changed and the cancel result is returned to the caller.
		/// </summary>
		public DialogResult ReleasePageItems(WebPageItemCollection pageItems) {
			using (var form = new ReleaseCommentForm()) {
				form.Initialize(pageItems);
				DialogResult dialogResult = form.ShowDialog(this);
				if (dialogResult == DialogResult.OK) {
					foreach (WebPageItem webPageItem in pageItems) {
						webPageItem.StoreAndRelease(form.ReleaseComment);
					}
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// Same as ReleasePageItems but each item is stored and rejected with the reject comment.
		/// </summary>
		public DialogResult RejectPageItems(WebPageItemCollection pageItems) {
			using (var form = new RejectCommentForm()) {
				form.Initialize(pageItems);
				DialogResult dialogResult = form.ShowDialog(this);
				if (dialogResult == DialogResult.OK) {
					foreach (WebPageItem webPageItem in pageItems) {
						webPageItem.StoreAndReject(form.RejectComment);
					}
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// When the form asks for immediate release, each item is released with a "MinorChange" =
		/// true option instead of being forwarded; otherwise each is stored and forwarded with the
		/// comment.
		/// </summary>
		public DialogResult ForwardPageItems(WebPageItemCollection pageItems) {
			using (var form = new ForwardCommentForm()) {
				form.Initialize(pageItems);
				DialogResult dialogResult = form.ShowDialog(this);
				if (dialogResult == DialogResult.OK) {
					foreach (WebPageItem webPageItem in pageItems) {
						if (form.WantReleaseImmediately) {
							webPageItem.StoreAndRelease(form.ForwardComment, (new DictionaryBuilder()).Set("MinorChange", true).Get());
						} else {
							webPageItem.StoreAndForward(form.ForwardComment);
						}
					}
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// Unlike page items, assets already in WorkflowState.Published are skipped and only the
		/// rest are released.
		/// </summary>
		public DialogResult ReleaseAssets(WebAssetCollection assets) {
			using (var form = new ReleaseCommentForm()) {
				form.Initialize(assets);
				DialogResult dialogResult = form.ShowDialog(this);
				if (dialogResult == DialogResult.OK) {
					foreach (WebAsset asset in assets) {
						if (asset.WorkflowState != WorkflowState.Published) {
							asset.StoreAndRelease(form.ReleaseComment);
						}
					}
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// Assets in WorkflowState.Released are skipped. Every other asset is stored and rejected.
		/// </summary>
		public DialogResult RejectAssets(WebAssetCollection assets) {
			using (var form = new RejectCommentForm()) {
				form.Initialize(assets);
				DialogResult dialogResult = form.ShowDialog(this);
				if (dialogResult == DialogResult.OK) {
					foreach (WebAsset asset in assets) {
						if (asset.WorkflowState != WorkflowState.Released) {
							asset.StoreAndReject(form.RejectComment);
						}
					}
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// Immediate release applies to every asset whatever its state. Plain forwarding skips
		/// assets already in WorkflowState.Forwarded.
		/// </summary>
		public DialogResult ForwardAssets(WebAssetCollection assets) {
			using (var form = new ForwardCommentForm()) {
				form.Initialize(assets);
				DialogResult dialogResult = form.ShowDialog(this);
				if (dialogResult == DialogResult.OK) {
					foreach (WebAsset asset in assets) {
						if (form.WantReleaseImmediately) {
							asset.StoreAndRelease(form.ForwardComment, (new DictionaryBuilder()).Set("MinorChange", true).Get());
						} else if (asset.WorkflowState != WorkflowState.Forwarded) {
							asset.StoreAndForward(form.ForwardComment);
						}
					}
				}
				return dialogResult;
			}
		}

		public MainPageTreeUserControl PageTreeControl {
			get {
				return pageTreeControl;
			}
		}

		public AreaSection.General.MainTabUserControl AreaTabControl {
			get {
				return areaTabControl;
			}
		}

		public string[] MruFilePaths {
			get {
				return _mruMenu.GetFiles();
			}
		}

		public LocusEffectsProvider LocusEffectsProvider {
			get {
				return locusEffectsProvider;
			}
		}

		/// <summary>
		/// Shows or hides the status-bar progress bar directly; there is no counting of nested
		/// callers.
		/// </summary>
		public bool IsProgressIndicatorVisible {
			get {
				return progressingToolStripProgressBar.Visible;
			}
			set {
				progressingToolStripProgressBar.Visible = value;
			}
		}

		/// <summary>
		/// Reads and writes the first status-strip item. Setting null or empty shows the "ready"
		/// resource text, so the getter then returns that text, not an empty string.
		/// </summary>
		public string StatusBarMainText {
			get {
				return statusStrip.Items[0].Text;
			}
			set {
				if (String.IsNullOrEmpty(value)) {
					statusStrip.Items[0].Text = Resources.Str_UIAssets_Ready;
				} else {
					statusStrip.Items[0].Text = value;
				}
			}
		}

		/// <summary>
		/// With handleCommandLine true, the work is handed to a CommandLineProcessor whose
		/// completion event is wired up before processing starts, and the backup prompt is not
		/// reached. Otherwise a scheduled backup is offered only when the GUI is not non-blocking,
		/// a backup is due and the current user is an administrator. The question defaults to the
		/// second button.
		/// </summary>
		private void manualNotifyAfterWebProjectLoad(bool handleCommandLine) {
			if (handleCommandLine) {
				var prc = new CommandLineProcessor(this);
				prc.CommandLineProcessed += new EventHandler(commandLineProcessor_CommandLineProcessed);
				prc.ProcessCommandLine();
			} else {
				if (!Host.Current.IsNonblockingGui && Host.Current.WebProject.BackupManager.ShouldCreateScheduledBackupNow) {
					if (Host.Current.WebProject.Settings.CurrentUser.IsAdministrator) {
						DialogResult dialogResult = Host.Current.MessageBoxShow(this, Resources.SR_MainForm_manualNotifyAfterWebProjectLoad_DoYouWantToStartTheBackupNow, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if (dialogResult == DialogResult.Yes) {
							// Backup starten

							bool success = false;

							// success is set only after CreateScheduledBackup returns normally.
							// The cancel callback returns CancelMode.Forced once the worker has a
							// pending cancellation. A CancelOperationException thrown inside the
							// work delegate is swallowed there, which leaves success false. The
							// completion handler rethrows any other error and clears success on
							// any error or cancellation. The using block's body is empty, and
							// success is read only after the progress object has been disposed.
							using (var bglProgress = new BackgroundWorkerLongProgressGui(
								delegate(object sender, DoWorkEventArgs e) {
									var sendingBw = (BackgroundWorker)sender;
									try {
										var bm = Host.Current.WebProject.BackupManager;
										var c = new Cancelable(delegate(object arg) {
											if (sendingBw.CancellationPending) {
												return CancelMode.Forced;
											}
											return CancelMode.None;
										});
										bm.CreateScheduledBackup(c);
										success = true;
									} catch (CancelOperationException) {
									}
								}, 
								delegate(object s, RunWorkerCompletedEventArgs args) {
									if (args.Error != null && !(args.Error is CancelOperationException)) {
										throw args.Error;
									}
									if (args.Error != null || args.Cancelled) {
										success = false;
									}
								},
								Resources.Str_UIBackup_BackupIsBeingCreated)) {
							}

							// The success message is shown only when the backup completed. A
							// cancelled backup closes quietly.
							if (success) {
								Host.Current.MessageBoxShow(this, Resources.Str_UIBackup_SuccessfullyCreatedBackup, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Loops while the Nag license code is present, so one accepted dialog that does not remove
		/// it leads to another dialog. Each accepted dialog sets _needInvalidateAllPageCodes, and
		/// any cancel ends the application through ExitApplicationException.
		/// </summary>
		private void showLicenseInformation() {
			while (LicensingManager.Current.HasLicenseCode(LicenseCodes.Nag)) {
				if (showLicenseDialog()) {
					_needInvalidateAllPageCodes = true;
				} else {
					throw new ExitApplicationException(Resources.Str_UIMain_UserCanceledLicensing);
				}
			}
		}

		/// <summary>
		/// Desktop installations get DesktopLicenseForm and all others get LicenseForm. Only OK
		/// marks command state dirty and returns true.
		/// </summary>
		private bool showLicenseDialog() {
			if (Host.Current.IsDesktopInstallation) {
				using (DesktopLicenseForm form = new DesktopLicenseForm()) {
					if (form.ShowDialog(this) == DialogResult.OK) {
						UICommandRoutingEngine.Current.NotifyStateDirty();
						return true;
					} else {
						return false;
					}
				}
			} else {
				using (LicenseForm form = new LicenseForm()) {
					if (form.ShowDialog(this) == DialogResult.OK) {
						UICommandRoutingEngine.Current.NotifyStateDirty();
						return true;
					} else {
						return false;
					}
				}
			}
		}



		/// <summary>
		/// Places the primary strip at (3, 0) and the secondary strip directly below it at (3,
		/// primary height). The flag stays set if either strip moved during this call or did not
		/// end where requested, and it is returned so the caller can try again. Example: with a
		/// primary height of 25 and the strips already at (3,0) and (3,25), nothing moves and the
		/// flag becomes false.
		/// </summary>
		private bool adjustToolStrips() {
			if (_needAdjustToolStrips) {
				Point primaryPoint = primaryToolStrip.Location;
				Point secondaryPoint = secondaryToolStrip.Location;

				var point1 = new Point(3, 0);
				var point2 = new Point(3, primaryToolStrip.Height);
				// BoundsSpecified.Location makes SetBounds ignore the zero width and height.
				primaryToolStrip.SetBounds(point1.X, point1.Y, 0, 0, BoundsSpecified.Location);
				secondaryToolStrip.SetBounds(point2.X, point2.Y, 0, 0, BoundsSpecified.Location);

				Point primaryPoint2 = primaryToolStrip.Location;
				Point secondaryPoint2 = secondaryToolStrip.Location;

				_needAdjustToolStrips = (
					primaryPoint != primaryPoint2
					|| secondaryPoint != secondaryPoint2
					|| point1 != primaryPoint2
					|| point2 != secondaryPoint2);
			}
			return _needAdjustToolStrips;
		}

		/// <summary>
		/// A command-line path is used only if it exists; it is then normalized and marked as
		/// specified. The project is opened when the resulting folder exists, and the current web
		/// project is closed otherwise. The splash is hidden on both paths, and the return value
		/// reports whether the command line named a project.
		/// </summary>
		private bool showAndHandleStartup() {
			var helper = new WebProjectHelper();
			var commandLineFolder = new FileOrDirectoryInfo(String.Empty);
			var specified = false;
			if (ProducerCommandLineInfo.Current.WebFileOrFolderPath.Exists) {
				commandLineFolder = new FileOrDirectoryInfo(helper.NormalizeWebProjectPath(ProducerCommandLineInfo.Current.WebFileOrFolderPath));
				specified = true;
			}

			if (commandLineFolder.Exists) {
				doOpenWebProject(commandLineFolder, specified);
			} else {
				Host.Current.WebProject.Close();
			}

			Host.Current.HideSplash();
			return specified;
		}
	}
}
