/*
 * Handles the main window's menu, status-bar, timer, drag-and-drop, log-link and embedded-browser
 * events. Many handlers forward a command type to the shared routing engine. Others open a modal
 * dialog owned by this form and dispose it when it closes. The rest act on the current web project
 * reached through the host singleton, for example compacting its database, reloading it after a
 * backup restore or clearing its cache. Drag-enter and drop apply the same test to each dropped
 * path, so the cursor effect matches what a drop would open.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.OleDB;
using Zeta.EnterpriseLibrary.Data.Sql;

using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.Caching;
using NorvoFen.RuntimeBase.Code.Configuration;
using NorvoFen.RuntimeBase.Code.Licensing;
using NorvoFen.RuntimeBase.Code.Misc;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBase.Code.ThreadPooling;

using NorvoFen.RuntimeBase.Code.Webbing.Licensing;
using NorvoFen.RuntimeBase.Code.Webbing.Protecting;
using NorvoFen.RuntimeBase.Code.Webbing.Roles;

using NorvoFen.RuntimeGui.Code;

using NorvoFen.RuntimeBusinessLogic.Code.Data;
using NorvoFen.RuntimeBusinessLogic.Code.Editing.ActiveObjects.Optimizing;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Entities;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Images;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Objects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Objects.Entities;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects.Settings;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.RelatedContents;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Texting.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Texting.TextManagement.BasicTextManagement;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Texting.TextManagement.MultiLanguageTextManagement;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.WebTemplates;

using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.Data.ConfigurationData.ApplicationSettings.General;
using NorvoFen.Main.Code.Data.ConfigurationData.ApplicationSettings.Visuals;
using NorvoFen.Main.Code.Environment.FileSystem.BackendDll;
using NorvoFen.Main.Code.Miscellaneous;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.Code.WebProducer;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Tools;

using System.Data;

#pragma warning disable 169

namespace NorvoFen.Main.UI.Main
{
	public partial class MainForm : FormBase, IExternEditNotify, IMainForm, System.Windows.Forms.IWin32Window, ILicenseCheckInformer, IUICommandRoutingTarget
	{
		#region Events

		#region Event Handlers (File-Menu)

		private void insertFormToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The command is not run here; the routing engine dispatches InsertForm to the target
			// that handles it, the same path other triggers of this command take.
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.InsertForm);
		}

		private void webprojectStatisticsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(Tools.StatisticsForm frm=new Tools.StatisticsForm())
			{
				DialogResult result=frm.ShowDialog(this);
				// Navigation follows only when the dialog closed with OK, a target kind was chosen
				// and the ID is positive; an ID of 0 or below does nothing.
				if(DialogResult.OK==result && StatisticsForm.GotoKind.Undefined != frm.GotoObject && frm.GotoID>0)
				{
					switch(frm.GotoObject)
					{
						case StatisticsForm.GotoKind.Page:
							{
								// Page IDs go in the first argument with 0 in the second. Article
								// and database IDs both use the second slot. Any other kind
								// matches no case and does nothing.
								DeleteUsedElementForm.Goto(frm.GotoID,0);
								break;
							}
						case StatisticsForm.GotoKind.Article:
						case StatisticsForm.GotoKind.Database:
							{
								DeleteUsedElementForm.Goto(0,frm.GotoID);
								break;
							}
					}
				}
			}
		}

		private void compactDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The licence check runs before any connection is closed, so whatever it does happens
			// while the database is still in normal use.
			CheckInformHasModuleLicenseCodePageCount();

			using(new WaitCursor(this))
			{
				// Pooled connections are closed so the database file is not held open during
				// compaction. The finally block reopens them even if compaction throws. Because
				// such an exception still propagates, the success message below appears only when
				// compaction returned normally.
				ConnectionPoolGuardingConnection.CloseAll();

				try
				{
					AdoNetOleDBQuerier.CompactJetDatabase(Host.Current.WebProject.ConnectionString);
				}
				finally
				{
					ConnectionPoolGuardingConnection.OpenAll();	
				}
			}

			Host.Current.MessageBoxShow(this,
						Resources.Str_UIMain_DatabaseWasSuccessfullyCompacted,
						RuntimeBaseConfiguration.ApplicationTitle,
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
		}

		private void configureBackupToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The project root is captured before the dialog opens, because a restore closes and
			// clears the project, and the folder is needed afterwards to load it again.
			DirectoryInfo projectFolderBeforeBackupForm=Host.Current.WebProject.Settings.TryGetProjectRoot();

			using(NorvoFen.Main.UI.Backup.BackupManagementForm frm=new NorvoFen.Main.UI.Backup.BackupManagementForm())
			{
				frm.ShowDialog(this);
			
				if(frm.HasRestoredBackup)
				{
					// The order matters: the old project is closed and cleared before the same
					// folder is loaded, and the UI is notified only once loading has finished.
					Host.Current.WebProject.Close();

					Host.Current.ClearWebProject();

					Host.Current.WebProject.Load(new FileOrDirectoryInfo(projectFolderBeforeBackupForm)); // last opened project folder

					manualNotifyAfterWebProjectLoad(false);
				}
			}
		}

		private void sendProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(NorvoFen.Main.UI.Web.SendProjectForm frm=new NorvoFen.Main.UI.Web.SendProjectForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void receiveProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(NorvoFen.Main.UI.Web.ReceiveProjectForm frm=new NorvoFen.Main.UI.Web.ReceiveProjectForm())
			{
				frm.ShowDialog(this);
			}
		}

		#endregion

		#region Event Handlers (Asset-Menu)

		private void manageFormsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(NorvoFen.Main.UI.Assets.Forms.AssetManagementFormsForm frm=new NorvoFen.Main.UI.Assets.Forms.AssetManagementFormsForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void manageTextsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(NorvoFen.Main.UI.Assets.Texts.AssetManagementTextsForm frm=new NorvoFen.Main.UI.Assets.Texts.AssetManagementTextsForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void manageFoldersToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(NorvoFen.Main.UI.Assets.DynamicFolders.AssetManagementDynamicFoldersForm frm=new NorvoFen.Main.UI.Assets.DynamicFolders.AssetManagementDynamicFoldersForm())
			{
				frm.ShowDialog(this);
			}
		}

		#endregion

		#region Event Handlers (Help-Menu)

		private void visitYourNorvoFenOnlineConsoleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WebProjectSettings projectSettings=Host.Current.WebProject.Settings;
			String uid=projectSettings.NorvoFenOnlineModulesUserName;
			String pw=projectSettings.NorvoFenOnlineModulesPassword;

			// A missing account name stops the action with a warning box. The password is not
			// checked and may be empty.
			if(String.IsNullOrEmpty(uid))
			{
				throw new MessageBoxException(Resources.Str_UIMain_SpecifyAccount,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}

			String url=Host.Current.GetOnlineCommandUrl("GotoNorvoFenOnlineConsole&{NorvoFenOnlineConsoleCredentials}");
			// Each value is URL-encoded separately so that characters such as & or = cannot split
			// the query. For example, a password of a&b becomes a%26b before it replaces the
			// placeholder in the online command URL.
			String credentials=String.Format("uid={0}&pw={1}",
					ProducerPathHelper.UrlEncode(uid),
					ProducerPathHelper.UrlEncode(pw));
			url=url.Replace("{NorvoFenOnlineConsoleCredentials}",credentials);

			Host.Current.ShellExecute(url);
		}

		private void refreshViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using(new WaitCursor(this))
			{
				// The cache is cleared before the tree is refilled, so the tree reads the project
				// data again rather than cached entries.
				Host.Current.WebProject.ClearCache();
				this.pageTreeControl.TreeView.Fill();
			}
		}

		private void helpTopicsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Host.Current.ShowPdfManual();
		}

		#endregion

		#region Event Handlers (Tools-Menu)

		private void switchToIntegratedPreviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.SwitchToIntegratedPreview);
		}

		private void goBackwardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GoBackward);
		}

		private void goForwardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GoForward);
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditWebSettings();
		}

		private void managepluginsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using(NorvoFen.Main.UI.PlugIns.PlugInManageForm frm=new NorvoFen.Main.UI.PlugIns.PlugInManageForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void globalChangeLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using(NorvoFen.Main.UI.ChangeLog.GlobalChangeLogForm frm=new NorvoFen.Main.UI.ChangeLog.GlobalChangeLogForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void generatePageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
		}

		private void openDatabaseFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The database file is opened through the shell, so whatever program is associated
			// with its file type handles it.
			Host.Current.ShellExecute(Host.Current.WebProject.MicrosoftAccessWebDatabaseFilePath.FullName);
		}

		private void openActiveObjectsWebDatabaseFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Both active-objects handlers build the path from the active-objects folder and a
			// fixed file name taken from the matching settings class.
			Host.Current.ShellExecute(PathHelper.Combine(Host.Current.ActiveObjectsFolder.FullName,WebProjectSettings.FixDatabaseFileName));
		}

		private void openActiveObjectsTemplateDatabaseFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Host.Current.ShellExecute(PathHelper.Combine(Host.Current.ActiveObjectsFolder.FullName,TemplateProjectSettings.FixDatabaseFileName));
		}

		#endregion

		#region Event Handlers (Diagnostics-Related)

		private void diagnosticCenterToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(NorvoFen.Main.UI.ErrorHandling.DiagnosticCenterForm frm=new NorvoFen.Main.UI.ErrorHandling.DiagnosticCenterForm())
			{
				frm.ShowDialog(this);
			}
		}

		#endregion

		#region Event Handlers (Updates)

		private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ProgramUpdateChecker.Current.CoreCheckForUpdates(false);
		}

		#endregion

		#region Event Handlers (Support-Actions)

		private void sendFilesWithZetaUploaderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Host.Current.ExecuteOnlineCommand("CmdZetaUploader");
		}

		private void showLiveWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowWebsiteServerPreview();
		}

		private void showEditorPreviewOfCurrentPageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageLatestWorkflowPreview);
		}

		private void remoteSupportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Host.Current.ExecuteOnlineCommand("CmdRemoteSupport");
		}

		#endregion

		private void loggingControl_GlobalLinkClickedEx(object sender, RuntimeGui.UI.LinkClickedExEventArgs args)
		{
			// When the link has no URL, its visible text is used instead. If both are empty,
			// nothing happens.
			String linkUrl=args.LinkUrl;
			if(String.IsNullOrEmpty(linkUrl))
			{
				linkUrl=args.LinkText;
			}

			if(!String.IsNullOrEmpty(linkUrl))
			{
				// Links with the app: prefix are handled inside the program and never passed to
				// the shell. Only the exception context-menu form is recognised; any other app:
				// link is ignored.
				if(linkUrl.StartsWith("app:"))
				{
					if(linkUrl.StartsWith("app:ShowExceptionContextMenu("))
					{
						// For app:ShowExceptionContextMenu(42), the substring after the prefix is
						// 42), and trimming the brackets leaves 42. That ID is then looked up
						// among the exceptions the host stored for log links.
						int exceptionID=ConvertHelper.ToInt32(linkUrl.Substring("app:ShowExceptionContextMenu(".Length).Trim('(',')'));
						
						Exception ex=Host.Current.GetExceptionForStoredLinkID(exceptionID);

						UI.ErrorHandling.ExceptionContextMenuStrip contextMenu=new NorvoFen.Main.UI.ErrorHandling.ExceptionContextMenuStrip(ex);
						// The sender is cast to Control, and the menu opens at the mouse location
						// relative to it.
						contextMenu.Show((Control)sender,args.MouseLocation);
					}
				}
				else
				{
					Host.Current.ShellExecute(linkUrl);
				}
			}
		}

		#region Event Handlers (NorvoFen Backend)

		/// <summary>
		/// Handles commands raised from the embedded browser by name; unrecognised names are
		/// ignored. The layout and colour commands click the matching menu item only when it is
		/// enabled, so the browser cannot bypass the menu's enabled state.
		/// </summary>
		void extendedWebBrowserControl_StaticAppCommand(object sender, RuntimeGui.UI.ExtendedWebBrowser.AppCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "ProjectFolderLocalPreview":
				{
					ShowWebsiteLocalPreview();
					break;
				}
				case "SelectLayout":
				{
					if(selectLayoutToolStripMenuItem.Enabled)
					{
						selectLayoutToolStripMenuItem.PerformClick();
					}
					break;
				}
				case "ManageColors":
				{
					if(colorManagementToolStripMenuItem.Enabled)
					{
						colorManagementToolStripMenuItem.PerformClick();
					}
					break;
				}
			}
		}

		#endregion

		#region Event Handlers (Status)

		private void loggedInUserToolStripStatusLabel_Click(object sender, EventArgs e)
		{
			// Clicking the status label acts as the user-management menu item, and only while that
			// item is enabled.
			if(usermanagementToolStripMenuItem.Enabled)
			{
				usermanagementToolStripMenuItem.PerformClick();
			}
		}

		private void objectsCurrentlyBeingEditedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using(Workflow.Status.Editing.EditingWorkflowItemsForm frm=new NorvoFen.Main.UI.Workflow.Status.Editing.EditingWorkflowItemsForm())
			{
				frm.ShowDialog(this);
				// The page item views are refreshed after the dialog returns, whatever its result.
				this.areaTabControl.CombinedAreaLists.UpdatePageItemViews();
			}
		}

		#endregion

		#region Event Handlers (General UI)

		private void generalUITimer_Tick(object sender, System.EventArgs e)
		{
			// The timer keeps firing while adjustToolStrips returns true and switches itself off
			// the first time it returns false.
			if(!adjustToolStrips())
			{
				this.generalUITimer.Enabled=false;
			}
		}

		private void captureScreenshotToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RuntimeGui.AdvancedUI.SupportOptionsUserControl.CaptureScreenShotToClipboard(this);
		}

		#endregion

		private void application_Idle(object sender, EventArgs e)
		{
			// The Idle event fires whenever the message queue empties, so this stays a cheap
			// property check. The background label appears only in advanced GUI mode, and only
			// while the thread pool has work.
			if(RuntimeBaseConfiguration.Current.AdvancedGuiMode)
			{
				backgroundStateToolStripLabel.Visible=!Host.Current.ThreadPoolManager.IsIdle;
			}
			else
			{
				backgroundStateToolStripLabel.Visible=false;
			}
		}

		private void checkAndApplyTemplateModificationsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A CancelOperationException ends the operation quietly, with the wait cursor already
			// restored by the using block. Any other exception propagates.
			try
			{
				using(new Zeta.EnterpriseLibrary.Windows.Common.WaitCursor(this))
				{
					applyTemplateModificationsToWebProject(true);
				}
			}
			catch(CancelOperationException)
			{
				// do nothing
			}
		}

		private void colorManagementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using(NorvoFen.RuntimeMain.UI.ColorManagement.ColorManagementForm frm=new RuntimeMain.UI.ColorManagement.ColorManagementForm())
			{
				frm.ShowDialog(this);
			}
		}

		private void mainForm_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first qualifying path is opened, and the loop then stops. A path qualifies
			// if the helper accepts it as a web path or if its extension, including the leading
			// dot that Path.GetExtension returns, equals the configuration file extension,
			// ignoring case.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] data=((string[])e.Data.GetData(DataFormats.FileDrop));
				if(data!=null && data.Length>0)
				{
					foreach(string elem in data)
					{
						WebProjectHelper projectHelper=new WebProjectHelper();
						FileOrDirectoryInfo path=new FileOrDirectoryInfo(elem);
						if(projectHelper.IsValidWebPath(path) || 0==String.Compare(WebProjectSettings.FixConfigurationFileExtension,Path.GetExtension(elem),true))
						{
							doOpenWebProject(path,false);
							break;
						}
					}
				}
			}
		}

		private void mainForm_DragEnter(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] data=((string[])e.Data.GetData(DataFormats.FileDrop));
				if(data!=null && data.Length>0)
				{
					foreach(string elem in data)
					{
						WebProjectHelper projectHelper=new WebProjectHelper();
						FileOrDirectoryInfo path=new FileOrDirectoryInfo(elem);
						// This is the same test the drop handler uses, so Copy is shown only when
						// a drop would open one of the paths. Otherwise, including non-file data,
						// the effect is None.
						if(projectHelper.IsValidWebPath(path) || 0==String.Compare(WebProjectSettings.FixConfigurationFileExtension,Path.GetExtension(elem),true))
						{
							e.Effect=DragDropEffects.Copy;
							return;
						}
					}
				}
				e.Effect=DragDropEffects.None;
			}
			else
			{
				e.Effect=DragDropEffects.None;
			}
		}

		private void keepAliveTimer_Tick(object sender, EventArgs e)
		{
			// The timer can tick while no project is loaded, so keep-alive is sent only when a
			// project exists.
			if(Host.Current.WebProject!=null)
			{
				Host.Current.WebProject.ProcessKeepAlive();
			}
		}

		private void showStartupCenterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			doShowStartupCenter();
		}

		private void recommendNorvoFenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using(Main.Misc.RecommendForm frm=new NorvoFen.Main.UI.Main.Misc.RecommendForm())
			{
				frm.ShowDialog(this);
			}
		}

		#endregion

		#region Extra-Thread / Lazy Loading

		/// <summary>
		/// This callback has the thread-queue work-item signature. It only calls
		/// checkFetchAdditionalSupportMenuEntries, which therefore runs on whatever thread the
		/// queue uses for this item.
		/// </summary>
		private void cw(ThreadQueueWorkItemCallbackParameters state)
		{
			this.checkFetchAdditionalSupportMenuEntries();
		}

		#endregion
	}
}
