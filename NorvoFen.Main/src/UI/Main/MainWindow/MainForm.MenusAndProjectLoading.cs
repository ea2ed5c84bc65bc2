/*
 * Handles the main window's ribbon and menu items, the log link clicks, browser app commands,
 * drag-and-drop and timer ticks. Most handlers pass a command type to the shared
 * UICommandRoutingEngine.Current, while others open a modal dialog and afterwards refresh the UI
 * with PerformUpdateUI and, for some, mark routing state dirty. Every way of opening a project
 * ends in DoOpenWebProject. LoadProject either takes a given path or asks the user for one.
 * DoOpenWebProject swaps the host's current project while idle processing is paused, then records
 * the path as last used and adds it to the recent-files menu. Shared state lives on
 * MainHost.Current, which the idle handler and the keep-alive timer also read.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Diagnostics;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Common.Net.Xml;
using Zeta.EnterpriseLibrary.Tools.Licensing;
using Zeta.EnterpriseLibrary.Windows.Common;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.ExternalEditing;
using NorvoFen.Main.Code.ScriptExecution;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.CommandBus;
using NorvoFen.RuntimeBusinessLogic.Assets.Skins;

using NorvoFen.Main.UI.LayoutDesigner.AbsolutePositionDivEditing;
using NorvoFen.Main.UI.LayoutDesigner.Core;
using NorvoFen.Main.UI.Main.AreaSection.Preview;
using NorvoFen.Main.UI.LayoutDesigner.Main;
using NorvoFen.RuntimeBusinessLogic.Logging;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.Assets.Skins.Display;
using NorvoFen.RuntimeGui.Assets.Skins.Edit;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.Base;

using NorvoFen.RuntimeBusinessLogic.Webbing.Information;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ExternalSynchronization;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.ContentImportExport;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.UI.Assets.Attributes;
using NorvoFen.Main.UI.Backup;
using NorvoFen.Main.UI.Assets.FormsNew.Main;
using NorvoFen.Main.UI.Attributes;
using NorvoFen.Main.UI.Assets.DynamicFolders;
using NorvoFen.Main.UI.Main.PageSection;

using NorvoFen.Main.UI.Project;
using NorvoFen.Main.UI.Project.Checking;
using NorvoFen.Main.UI.Project.Create;
using NorvoFen.Main.UI.Project.Info;
using NorvoFen.Main.UI.Project.Import;
using NorvoFen.Main.UI.Project.Moving;
using NorvoFen.Main.UI.Project.Report;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.Tools.Portable;
using NorvoFen.Main.Code.AppConfiguration;

using NorvoFen.RuntimeGui.ZetaRichTextbox;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.ToolSet;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing;

using NorvoFen.Main.UI.Assets;
using NorvoFen.Main.UI.LayoutDesigner.AreaHleConfiguration;
using NorvoFen.Main.UI.Main.AreaSection;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Checking;

namespace NorvoFen.Main.UI.Main.MainWindow
{
	public partial class MainForm
		: DevExpressXtraFormBase
		, IExternEditNotify
		, IMainForm
		, IWin32Window, 
		ILicenseCheckInformer,
		IUICommandRoutingTarget,
		IMainWebEnvironmentUser
	{
		#region Create & Publish & Validate & Misc

		private void generateAndPublishWebsiteToolStripButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteSimple);
		}

		private void generateAndPublishWebsiteCompleteToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteComplete);
		}

		private void generateWebsiteConfigurableToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteConfigurable);
		}

		private void generateWebsiteSimpleToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteSimple);
		}

		private void generateWebsiteCompleteToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
		}

		private void generateAndPublishWebsiteConfigurableToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteConfigurable);
		}

		private void openWebsitePreviewInBrowserToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteLocalPreview);
		}

		private void validateHyperlinksToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Abort is the result that triggers navigation here: when the wizard closes with
			// Abort, the editor jumps to the page and page item that the wizard exposes.
			using (var frm = new NorvoFen.Main.UI.Tools.CheckHyperlinksSkinnedWizardForm())
			{
				if (frm.ShowDialog(this) == DialogResult.Abort)
				{
					DeleteUsedElementForm.Goto(frm.PageID, frm.PageItemID);
				}
			}
		}

		#endregion Create & Publish & Validate & Misc

		private void configureBackupToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
            BackupUIController.ConfigureBackups(this);
		}

		private void manageFormsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new AssetManagementFormsNewForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void manageFoldersToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new AssetManagementDynamicFoldersForm())
			{
				frm.ShowDialog(this);
			}
		}

		/// <summary>
		/// The cache is cleared before the tree is refilled so that the tree reads fresh project
		/// data; pending template changes are applied last. The wait cursor lasts until the using
		/// block ends, even if a step throws.
		/// </summary>
		private void refreshViewToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (WaitCursor wc = new WaitCursor(this, WaitCursorOption.PreserveCursorPos))
			{
				MainHost.Current.WebProject.ClearCache();
				this.pageTreeControl.SetHeader(myWebsiteHeaderBoxPanel);
				this.pageTreeControl.TreeView.Fill(myWebsiteHeaderBoxPanel);
				LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject();
			}
		}

		private void helpTopicsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.ShowPdfManual();
		}

		private void checkForUpdatesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ProgramUpdateChecker.Current.CoreCheckForUpdates(false);
		}

		private void showLiveWebsiteToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteServerPreview);
		}

		private void settingsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			EditWebSettings();
		}

		private void generatePageToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
		}

		private void checkAndApplyTemplateModificationsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
            using (WaitCursor wc = new WaitCursor(this))
            {
                LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject();
            }
		}

		private void remoteSupportToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.ExecuteOnlineCommand("RemoteSupport");
		}

        /// <summary>
        /// Static handler for link clicks in the logging control. The sender must be a Control
        /// because it is cast for the context menu.
        /// </summary>
        private static void loggingControl_GlobalLinkClickedEx(
            object sender,
            LinkClickedExEventArgs args)
        {
            // LinkUrl is preferred, and LinkText is the fallback when LinkUrl is null or empty; if
            // both are empty, nothing happens.
            string url = String.IsNullOrEmpty(args.LinkUrl) ? args.LinkText : args.LinkUrl;
            if (String.IsNullOrEmpty(url) == false)
            {
                const string APP_CMDLINK_ExceptionContextMenu = "app:ShowExceptionContextMenu(";

                // Links starting with "app:" are internal commands and are never passed to the
                // shell; an "app:" link with any other command name is silently ignored.
                if (url.StartsWith("app:"))
                {
                    if (url.StartsWith(APP_CMDLINK_ExceptionContextMenu))
                    {
                        // The prefix already includes "(", so for
                        // "app:ShowExceptionContextMenu(12345)" the substring is "12345)", the
                        // trim removes ")", and the hash code becomes 12345.
                        int hashCode = ConvertHelper.ToInt32(url
                            .Substring(APP_CMDLINK_ExceptionContextMenu.Length)
                            .Trim(new char[] { '(', ')' }));

                        ExceptionContextMenuHelper.ShowMenu(hashCode, (Control)sender, args.MouseLocation);
                    }
                }
                else
                {
                    // Any link without the "app:" prefix, such as a web URL or a file path, is
                    // handed to the shell to open.
                    MainHost.Current.ShellExecute(url);
                }
            }
        }

		/// <summary>
		/// Handles named commands raised by the embedded browser; only the two known names are
		/// marked handled.
		/// </summary>
		private void extendedWebBrowserControl_StaticAppCommand(object sender, AppCommandEventArgs e)
		{
			switch (e.CommandName)
			{
				case "ProjectFolderLocalPreview":
				    {
						UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteLocalPreview);
				        e.Handled = true;
					}
					break;

				case "OnlineDocumentation":
					{
						// Simulates a click on the help item instead of calling the manual
						// directly, so the browser command behaves the same as the menu entry.
						helpTopicsToolStripMenuItem.PerformClick();
						e.Handled = true;
					}
					break;

				default:
					// Any command name not listed above throws, so each new browser command needs
					// its own case here.
					throw new Exception(string.Format(
						"Unknown application command from browser: '{0}'.", e.CommandName));
			}
		}

		/// <summary>
		/// Runs whenever the application goes idle, so it must stay cheap. Nothing is updated while
		/// the routing engine pauses idle processing, for example during DoOpenWebProject.
		/// </summary>
		private void application_Idle(object sender, EventArgs e)
		{
			if (UICommandRoutingEngine.Current.PauseAllIdleProcessing == false)
			{
				if (MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode)
				{
					// The background-activity label is shown only in advanced GUI mode and only
					// while the thread pool manager reports work in progress.
					backgroundStateToolStripLabel.Visibility = MainHost.Current.ThreadPoolManager.IsIdle
						? BarItemVisibility.Never
						: BarItemVisibility.Always;
				}
				else
				{
					backgroundStateToolStripLabel.Visibility = BarItemVisibility.Never;
				}
			}
		}

		/// <summary>
		/// Opens at most one project per drop: the first entry that is a valid web project location
		/// or ends in ".zpweb" (in any letter case) is loaded, and the loop stops there.
		/// </summary>
		private void mainForm_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				var data = (string[])e.Data.GetData(DataFormats.FileDrop);
				if ((data != null)
				    && (data.Length > 0))
				{
					foreach (string file in data)
					{
						bool isValidLocation = (new WebProjectHelper()).IsValidWebPath(
							MainHost.Current, new FileOrDirectoryInfo(file));

						if (isValidLocation || (string.Compare(".zpweb", ZlpPathHelper.GetExtension(file), StringComparison.OrdinalIgnoreCase) == 0))
						{
							// false means the load is not treated as coming from the command line.
							DoOpenWebProject(new FileOrDirectoryInfo(file), false);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same test as mainForm_DragDrop, so both must be kept in sync; otherwise the
		/// cursor could allow a drop that loads nothing.
		/// </summary>
		private void mainForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				var data = (string[])e.Data.GetData(DataFormats.FileDrop);
				if ((data != null)
				    && (data.Length > 0))
				{
					foreach (string file in data)
					{
						bool isValidLocation = (new WebProjectHelper()).IsValidWebPath(
							MainHost.Current, new FileOrDirectoryInfo(file));

						if (isValidLocation ||
							(string.Compare(".zpweb", ZlpPathHelper.GetExtension(file), StringComparison.OrdinalIgnoreCase) == 0))
						{
							// Copy is shown as soon as one dropped entry qualifies; the rest are
							// not checked.
							e.Effect = DragDropEffects.Copy;
							return;
						}
					}
				}
				
				// Reached when the file list is null, empty or has no usable entry.
				e.Effect = DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Keeps the open project alive on each timer tick and skips the call when no project is
		/// set.
		/// </summary>
		private void keepAliveTimer_Tick(object sender, EventArgs e)
		{
			if (MainHost.Current.WebProject != null)
			{
				MainHost.Current.WebProject.ProcessKeepAlive();
			}
		}

		private void recommendNorvoFenToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new RecommendForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void becomeAffiliateNorvoFenToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.ExecuteOnlineCommand("Affiliate");
		}

		private void buttonCreateBackup_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.CreateBackup);
		}

		private void buttonConfigurePublishing_ItemClick(object sender, ItemClickEventArgs e)
		{
			configurePublishing();
		}

		/// <summary>
		/// The UI is refreshed and routing state marked dirty after the dialog closes, whatever its
		/// result, because edits in the dialog may change command availability.
		/// </summary>
		private void buttonEditAttributes_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new GlobalAttributesEditForm())
			{
				frm.ShowDialog(this);
				PerformUpdateUI(null);
				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		/// <summary>
		/// Same refresh sequence as the attributes editor, since moving the project's storage can
		/// change the state of every command.
		/// </summary>
		private void buttonMoveDatabase_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new MoveProjectFromToSqlServerSkinnedWizardForm())
			{
				frm.ShowDialog(this);
				PerformUpdateUI(null);
				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		private void buttonConfigureProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			ConfigureWebProject();
		}

		/// <summary>
		/// Only the UI is refreshed afterwards; routing state is not marked dirty here.
		/// </summary>
		private void buttonMakePortable_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new MakePortablePackageSkinnedWizardForm())
			{
				frm.ShowDialog(this);
				PerformUpdateUI(null);
			}
		}

		private void editlayoutToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			LayoutEditingUIController.ConfigureLayout();
		}

		/// <summary>
		/// The dialog is seeded with the selected project folder, or else the selected page; if
		/// neither is selected, it opens without either initializer being called.
		/// </summary>
		private void buttonReplace_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new ReplaceForm())
			{
				if (this.PageTreeControl.TreeView.IsProjectFolderSelected)
				{
					frm.InitializeWithProjectFolder(this.PageTreeControl.TreeView.SelectedProjectFolder);
				}
				else if (this.PageTreeControl.TreeView.IsPageSelected)
				{
					frm.InitializeWithPage(this.PageTreeControl.TreeView.SelectedPage);
				}

				// On OK the editor navigates to the page and page item chosen in the dialog.
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
                    DeleteUsedElementForm.Goto(frm.SelectedPageID, frm.SelectedPageItemID);
				}
			}
		}

		/// <summary>
		/// The restore callback loads the restored path through LoadProject. A non-empty path opens
		/// directly, while a null or empty one would bring up the project picker.
		/// </summary>
		private void buttonRestoreBackup_ItemClick(object sender, ItemClickEventArgs e)
		{
			BackupUIController.RestoreBackup(this, delegate(FileOrDirectoryInfo filePath)
				{
					LoadProject(this, filePath);
				});
		}

		private void buttonImportWebsite_ItemClick(object sender, ItemClickEventArgs e)
		{
		    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ImportWebsite);
		}

		private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.ExecuteOnlineCommand("Support");
		}

		private void buttonExportBranch_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var frm = new ExportContentForm())
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
				    var info = frm.GetExportInformation();

					// The worker delegate captures the export settings and reads
					// MainHost.Current.WebProject when it runs; cancellation is handled on the
					// background worker.
					var backgroundWorkerParams = new BackgroundWorkerLongProgressGuiParameters
					                             	{
					                             		CancellationMode = ProgressCancellationMode.OnBackgroundWorker,
					                             		Host = MainHost.Current,
					                             		OwnerForm = this,
					                             		Worker = delegate
					                             		         	{
																		 new ContentExportController(MainHost.Current.WebProject).Export(info);
					                             		         	}
					                             	};

					using (new BackgroundWorkerLongProgressGui(backgroundWorkerParams))
					{
					}

					// After the progress object is disposed, the destination folder is opened in
					// the shell so the user can see the exported files.
					MainHost.Current.ShellExecute(info.DestinationFolderPath);
					
					PerformUpdateUI(null);
				}
			}
		}

		private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.ExecuteOnlineCommand("WatchVideo");
		}

		private void buttonBrowseOpenWebProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			LoadProject(this, null);
		}

		/// <summary>
		/// Adds the opened path to the recent-files menu; it is called only after a successful
		/// load.
		/// </summary>
		private void notifyWebProjectOpened(FileOrDirectoryInfo fullPath)
		{
			_mruMenu.AddFile(fullPath);
		}

		/// <summary>
		/// Only records the path in _fileOrFolderPathToLoad; nothing is loaded here.
		/// </summary>
		public void Initialize(FileOrDirectoryInfo fileOrFolderPathToLoad)
		{
			_fileOrFolderPathToLoad = fileOrFolderPathToLoad;
		}

		/// <summary>
		/// Returns true once a load has been started and false when the user cancels the picker.
		/// The owner must be a Form, because it is cast for the picker dialog.
		/// </summary>
		public bool LoadProject(IWin32Window owner, FileOrDirectoryInfo fileOrFolderPath)
		{
			if ((fileOrFolderPath == null)
			    || string.IsNullOrEmpty(fileOrFolderPath.FullName))
			{
				// A null path or an empty FullName opens the picker in the host's projects folder.
				string initialFolder = MainHost.Current.ProjectsFolder.FullName;

				var helper = new SelectWebProjectHelper((Form)owner, initialFolder);
				if (helper.ShowDialog() == DialogResult.OK)
				{
					DoOpenWebProject(new FileOrDirectoryInfo(helper.FolderPath), false);
					PerformUpdateUI(null);
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
                // The given path is wrapped in a new FileOrDirectoryInfo before loading.
                DoOpenWebProject(new FileOrDirectoryInfo(fileOrFolderPath), false);
				return true;
			}
		}

	    /// <summary>
	    /// The steps must run in this order: the current project is closed and the host's project
	    /// cleared before the new one loads, and the load notification runs before the path is
	    /// recorded. If Load throws, the last-used path and the recent-files menu stay unchanged.
	    /// The idle pauser is disposed even on failure, so idle processing resumes.
	    /// </summary>
	    internal void DoOpenWebProject(FileOrDirectoryInfo fileOrFolderPath, bool handleCommandLine)
		{
			using (new UICommandRoutingIdlePauser())
			{
				MainHost.Current.WebProject.Close(false);
				MainHost.Current.ClearWebProject();
				MainHost.Current.WebProject.Load(fileOrFolderPath);
			    ManualNotifyAfterWebProjectLoad(handleCommandLine);

				MainHost.Current.LastWebProjectFileOrFolderPath = fileOrFolderPath;

				notifyWebProjectOpened(fileOrFolderPath);
			}
		}

		private void buttonClearMruList_ItemClick(object sender, ItemClickEventArgs e)
		{
			_mruMenu.Clear();
		}

		/// <summary>
		/// The clear-list entry appears only when exactly Shift or exactly Control is held, because
		/// the test uses equality: Shift plus Control together does not count. The list must also
		/// have at least one entry.
		/// </summary>
		private void buttonOpen_GetItemData(object sender, System.EventArgs e)
		{
			var enableQuickMru =
				((Control.ModifierKeys == (Keys.Shift)) ||
				(Control.ModifierKeys == Keys.Control)) &&
				(MainHost.Current.MruController.GetCount() > 0);

			buttonClearMruList.Visibility = enableQuickMru
				? BarItemVisibility.Always
				: BarItemVisibility.Never;
		}

		private void buttonTraining_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainHost.Current.ExecuteOnlineCommand("Training");
		}

		private void buttonLiveEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The live-edit button is passed along, so the controller can reflect the toggled
			// state on it.
			PreviewInlineEditingSwitchingController.ToggleInlineEditing(buttonLiveEdit);
		}

		private void ribbon_SelectedPageChanged(object sender, EventArgs e)
		{
			// Switching ribbon pages refreshes the UI so that items on the newly shown page
			// reflect the current state.
			PerformUpdateUI(null);
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; 
		/// otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal; the base class is called
			// in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose
	}
}
