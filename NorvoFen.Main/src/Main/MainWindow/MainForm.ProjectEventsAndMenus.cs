/*
 * Handles the main window's lifecycle, the web project's load and close events, and the menu
 * commands. After the form is shown and the license check succeeds, the handlers subscribe to the
 * project's Loaded, Closing and Closed events. A short timer then opens a startup project, or the
 * last one, behind a centred loading panel. Loaded sets up the title, page tree, keep-alive timer
 * and URL lookup on the UI thread, and Closing and Closed undo that setup. Closing the window
 * confirms external edits, waits for background work, offers to cancel build/publish, and only
 * then closes the project and saves layout state. Menu items either open modal dialogs or route a
 * command through UICommandRoutingEngine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools;
using EltaTor.WinForms;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.MiscControllers;
using EltaTor.WinForms.Persistance;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.ExternalEditing;
using NorvoFen.Main.Globals;
using NorvoFen.Main.Main.AreaSection.General;
using NorvoFen.Main.Main.AreaSection.Operations;
using NorvoFen.Main.Main.AreaSection.Operations.UserData;
using NorvoFen.Main.Main.MainWindow.Operations.EditTemplate;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Caching.LiveStatistics;
using NorvoFen.RuntimeBusinessLogic.Localization;
using NorvoFen.RuntimeBusinessLogic.TemplateWebbingConnection;
using NorvoFen.RuntimeBusinessLogic.TemplateWebbingConnection.DatabaseSources;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Login;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Specialized.General;
using SolsaRel.Specialized.MessageBox;
using SolsaRel.Specialized.NotifyBar;

namespace NorvoFen.Main.Main.MainWindow
{
	public partial class MainForm : DevExpressXtraFormBase, IExternEditNotify, IMainForm, ILicenseCheckInformer, IUICommandRoutingTarget, IMainWebEnvironmentUser, IIdleQueueProcessor
	{
		/// <summary>
		/// Runs in stages, and the build/publish and shutdown stages check e.Cancel, so an earlier
		/// "Cancel" or "No" answer leaves the window open. The wait for background work runs
		/// whatever the first question's answer was.
		/// </summary>
		private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			var externEditManager = MainHost.Current.ExternEditManager;
			// The question is asked only when an external edit manager exists and reports items
			// still being edited outside the program.
			if (externEditManager != null && externEditManager.HasEditingItems(true) == true)
			{
				// Yes reads the external changes back, No discards them, and Cancel aborts the
				// close. Button2 makes "Discard" the default answer.
				var res = MainHost.Current.MessageBoxShow(new MyMessageBoxInformation
				{
					Owner = this,
					Text = Resources.Str_UIMain_ConfirmExitExternalData,
					Caption = RuntimeBaseConfiguration.ApplicationTitle,
					Buttons = MessageBoxButtons.YesNoCancel,
					Icon = MessageBoxIcon.Question,
					DefaultButton = MessageBoxDefaultButton.Button2,
				}
				.SetButtonText(DialogResult.Yes, Resources.SR_ReadBack)
				.SetButtonText(DialogResult.No, Resources.SR_Discard)
				.SetButtonText(DialogResult.Cancel, Resources.SR_Cancel));


				// On No nothing is called here, so closing simply continues and the external
				// changes are not read back.
				if (res == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
				else if (res == DialogResult.Yes)
				{
					MainHost.Current.ExternEditManager.StopEditingItems(ExternalEditStopAction.ApplyExternal);
				}
			}

			if (!MainHost.Current.ThreadPoolManager.IsIdle) // wait for all async tasks to finish before closing the project as they might still be in action
			{
				var pars = new BackgroundWorkerLongProgressGuiParameters();
				pars.Host = MainHost.Current;
				// Waits up to one second per round until the thread pool reports idle, and
				// Thread.Sleep(0) yields between rounds. For example, three seconds of pending
				// work means about three rounds.
				pars.Worker = delegate { while (!MainHost.Current.ThreadPoolManager.WaitForIdle(TimeSpan.FromSeconds(1))) Thread.Sleep(0); };
				pars.Text = Resources.Str_BuildPublish_WaitingForBackgroundProcessingToFinish;
				// The progress window appears only when the wait lasts longer than the default
				// delay, so short waits show nothing.
				pars.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
				pars.CancellationMode = ProgressCancellationMode.ButtonCancel;
				// The body is empty: the object is only created and disposed, so any waiting
				// happens inside those two calls.
				using (var gwg = new BackgroundWorkerLongProgressGui(pars))
				{
				}
			}


			if (!e.Cancel)
			{
				// The controller can be null, so the question is asked only when it exists and
				// reports that it is busy.
				if (BuildPublishUIController != null && !BuildPublishUIController.IsIdle)
				{
					// Button2 is "No", so the default keeps processing running and the form open.
					var res = MainHost.Current.MessageBoxShow(this, Resources.SR_CancelProcessing, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (res == DialogResult.No)
					{
						e.Cancel = true;
					}
					else
					{
						// After "Yes", cancelling and waiting for the running build/publish
						// happens behind a progress window, in the same way as the wait above.
						using (var gwg = new BackgroundWorkerLongProgressGui(MainHost.Current, (s, a) => BuildPublishUIController.CancelProcessingAndWait(), Resources.MainForm_mainForm_FormClosing_Cancelling_operation, ProgressCancellationMode.ButtonCancel))
						{
						}
					}
				}

				// Checked again because a "No" in the block above may have cancelled the close.
				if (!e.Cancel)
				{
					// Listeners are told before the project is closed, so they still see an open
					// project. Window and splitter state are saved after the project is closed.
					OnMainFormReallyClosing(EventArgs.Empty);
					MainHost.Current.WebProject.Close(true, true);
					WinFormsPersistanceHelper.SaveState(this);
					DevExpressXtraFormBase.SaveState(mainFormMainSplitContainer);

					// Closes the external-edit retrieval window if one exists and clears the
					// field, so nothing later refers to the closed form.
					if (null != _externEditRetrieveForm)
					{
						_externEditRetrieveForm.Close();
						_externEditRetrieveForm = null;
					}

					_wheelSupport.Close();
				}
			}
		}

		/// <summary>
		/// Raises MainFormReallyClosing only when it has subscribers. It is called only after every
		/// confirmation has passed.
		/// </summary>
		private void OnMainFormReallyClosing(EventArgs eventArgs)
		{
			if (MainFormReallyClosing != null)
				MainFormReallyClosing.Raise(this, eventArgs);
		}

		private void goToTheSupportForumToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Passes the online command name with no argument; MainHost decides what to open.
			MainHost.Current.ExecuteOnlineCommand("SupportForum", null);
		}

		private void infoToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var af = new NorvoFen.Main.Tools.AboutForm())
				af.ShowDialog(this);
		}

		/// <summary>
		/// The order matters. If the license check fails, the method returns before the project
		/// events are subscribed and before the loading panel is shown.
		/// </summary>
		private void mainForm_Shown(object sender, EventArgs e)
		{
			enableDisableOneTimeElements();

			var app = new NorvoFen.Main.App.FirstStartPerformer();
			app.Perform();

			var loginOk = showLicenseInformation();
			if (!loginOk)
				return;


			// Subscribed before the delayed startup below opens any project, so that project's
			// Loaded event reaches webProject_Loaded.
			MainHost.Current.WebProject.Events.Loaded.Add(webProject_Loaded);
			MainHost.Current.WebProject.Events.Closed.Add(webProject_Closed);
			MainHost.Current.WebProject.Events.Closing.Add(webProject_Closing);
			// grey out the screen until everything is loaded

			NorvoFen.Main.Updating.Program.ProgramUpdateChecker.Current.CheckPerformAsyncUpdateCheck();

			// Centres the panel over the tab area in screen coordinates. For example, with the tab
			// area at left 100 and width 800 and a panel 200 wide, x = 100 + (800 - 200) / 2 =
			// 400; y is computed the same way. The point is then converted to this form's client
			// coordinates.
			var b = areaTabControl.Parent.RectangleToScreen(areaTabControl.DisplayRectangle);
			var r = loadingPanel.Parent.RectangleToScreen(loadingPanel.DisplayRectangle);
			var centerPoint = new Point(b.Left + (b.Width - r.Width) / 2, b.Top + (b.Height - r.Height) / 2);
			var desiredLoadingPoint = PointToClient(centerPoint);
			loadingPanel.Location = desiredLoadingPoint;
			loadingPanel.Visible = true;
			// hideLoadingPanel restores the default cursor.
			Cursor = Cursors.WaitCursor; // this way we see when it's ready `~)
			// perform startup stuff delayed
			new GuiTimer(GuiTimer.ShortDelay, delegate
			{

				// Returns whether startup handling already opened something. filesToOpen later
				// also becomes true when a project is opened below.
				var filesToOpen = showAndHandleStartup();
				var wasStartupOpened = filesToOpen;
				// Only the LastWebProject behaviour tries to reopen a project automatically.
				var startupBehaviour = MainHost.Current.RuntimeBaseConfiguration.StartupBehaviour;
				// if we have no project open, yet, 
				// try the last web project
				if (!wasStartupOpened)
				{
					// Get the project helper
					var webProjectHelper = new WebProjectHelper();

					// Opening last project?
					if (startupBehaviour == StartupBehaviour.LastWebProject)
					{
						// The stored path is normalised before the existence check, and the same
						// object is then used to open the project.
						var p = new ZlpFileOrDirectoryInfo(webProjectHelper.NormalizeWebProjectPath(MainHost.Current, MainHost.Current.LastWebProjectFileOrFolderPath));
						if (p.Exists)
						{
							try
							{
								// If the project demands a newer program version, the warning is
								// logged and the partly opened project is closed. filesToOpen
								// stays false, so the main controls are cleared below.
								DoOpenWebProject(new ZlpFileOrDirectoryInfo(p), false);
								filesToOpen = true;
							}
							catch (NorvoFen.RuntimeBusinessLogic.Upgrading.Web.Core.MustUpdateProgramException ex)
							{
								LogCentral.Current.LogWarn(ex);
								MainHost.Current.WebProject.Close(false, true);
							}
						}
						else if (!hasEverLoadedAProject)
						{
							// last project is gone, try any project if none was ever loaded

							foreach (var projectDirectoryInfo in MainHost.Current.ProjectsFolder.GetDirectories())
							{
								// test if it is a valid project folder
								if (!new WebProjectHelper().IsValidWebPath(MainHost.Current, new ZlpFileOrDirectoryInfo(projectDirectoryInfo)))
									continue;

								// Open it
								DoOpenWebProject(new ZlpFileOrDirectoryInfo(projectDirectoryInfo), false);

								// Reached only for the first directory that passes IsValidWebPath,
								// because the loop breaks right after. At most one project is
								// opened, in the order GetDirectories returns. If no directory
								// qualifies, filesToOpen stays false.
								hasEverLoadedAProject = true;

								filesToOpen = true;
								break;
							}
						}
					}
				}

				// With no project open, the tree, the tabs and the header are emptied.
				if (!filesToOpen) // not even last web project
				{
					clearMainControls();
				}

				// Uses wasStartupOpened rather than filesToOpen, so the check also runs after the
				// last project was reopened automatically.
				if (!wasStartupOpened)
					NorvoFen.Main.Tools.CacheLiveStatisticsForm.CheckRestoreShowForm();

				_wantHideSplash = true;
				PerformUpdateUI(null);
			}, hideLoadingPanel);
		}




		private void hideLoadingPanel()
		{
			// Acts only while the panel is visible, so repeated calls do nothing. It undoes the
			// wait cursor and panel set in mainForm_Shown.
			if (loadingPanel.Visible)
			{
				Cursor = Cursors.Default;
				loadingPanel.Visible = false;
			}
		}

		private void webProject_Loaded(object sender, EventArgs e)
		{
			// Runs asynchronously on the form's thread. The sender is the loaded WebProject.
			FormHelper.AsyncInvoke(this, new MethodInvoker(delegate
			{
				try
				{
					var externEditManager = MainHost.Current.ExternEditManager;
					if (externEditManager != null)
						externEditManager.AddNotify(this);


					// Widget projects only get the external-edit notification registered and skip
					// all window setup below.
					WebProject loadedWebProject = (WebProject)sender;
					if (!loadedWebProject.IsWidgetWebProject)
					{
						// Builds a title such as "My Site - " followed by the application title,
						// and the OEM name may then be appended.
						Text = String.Format("{0} - {1}", loadedWebProject.SettingsGeneral.Title, RuntimeBaseConfiguration.ApplicationTitle);

						Text = MainHost.CheckAppendOemName(Text);

						WebProject webProject = MainHost.Current.WebProject;

						// When this flag is set, every page is marked dirty so its code is
						// regenerated.
						if (_needInvalidateAllPageCodes)
						{
							webProject.DependencyManager.SetAllPagesDirty(); // we need this when merging all pages into one
						}

						UICommandRoutingEngine.Current.NotifyStateDirty();

						// The header panel is passed to the tree before filling, and the tree then
						// gets focus for command routing.
						pageTreeControl.SetHeader(myWebsiteHeaderBoxPanel);
						pageTreeControl.TreeView.Fill(myWebsiteHeaderBoxPanel);
						UICommandRoutingEngine.Current.SetCurrentFocusedControl(pageTreeControl);

						// The timer runs if keep-alives are wanted or cloud mode is on, but
						// keep-alives are switched on only in the first case. A 5-minute interval
						// becomes 300000 ms, and the cast to int limits it to about 24.8 days.
						if (webProject.KeepAliveManager.WantUseKeepAlives || webProject.CloudManager.IsCloudMode)
						{
							if (webProject.KeepAliveManager.WantUseKeepAlives)
							{
								webProject.KeepAliveManager.IsKeepAliveActive = true;
							}
							keepAliveTimer.Interval = (int)webProject.KeepAliveManager.KeepAliveInterval.TotalMilliseconds;
							keepAliveTimer.Start();
						}

						// Called whether or not the keep-alive timer was started.
						webProject.CloudManager.CheckWriteLock(); // the keep alive timer already makes the external write locks

						// clear preview cache
						AreaTabControl.PreviewControl.ClearPreviewCache(true);

						// fix changed page if we renamed output folder
						pageTreeControl.NotifyPageChanged();

						// The main page header panel is enabled only when the tree can show
						// simplified mode, and disabled otherwise.
						if (pageTreeControl.CanShowSimplifiedTreeMode)
						{
							SetEnableMainPageHeaderPanel();
						}
						else
						{
							SetDisableMainPageHeaderPanel();
						}

						// Filled from the current project and both preview base URLs.
						// webProject_Closing uninitializes it.
						PageUrlLookup.InitializeAndRefill(MainHost.Current.WebProject, MainHost.Current.PreviewWebServerBaseUrl, MainHost.Current.OutputPreviewWebServerBaseUrl);

						loadedWebProject.PageItemSelectionCacheManager.Refill();

						PerformUpdateUI(null);
					}
				}
				catch (Exception ex)
				{
					// Any failure in the setup is logged, the project is closed if it is loaded
					// and has a data querier, and the exception is rethrown on the UI thread.
					LogCentral.Current.LogError("Caught exception after loading web project. Closing again.", ex);

					// Possible step: wrong StructureSkins folder, we need to reload again
					var p = (WebProject)sender;
					if (p.IsLoaded && p.HasDataQuerier)
					{
						p.Close(false, true);
					}

					throw;
				}
			}));
		}

		private void commandLineProcessor_CommandLineProcessed(object sender, EventArgs e)
		{
			// Only when the command line asks to quit afterwards: the exit is marked as forced
			// before the form is closed and the application exits.
			if (ProducerCommandLineInfo.Current.QuitAfterCommands)
			{
				LogCentral.Current.LogInfo("Exiting application after processing command line commands.");
				MainHost.Current.ForcedApplicationExit = true;
				Close();
				Application.Exit();
			}
		}

		private void webProject_Closing(object sender, EventArgs e)
		{
			((WebProject)sender).CloudManager.ReleaseOwnLock(); // release cloud lock as early as possible
			FormHelper.SyncInvoke(this, new MethodInvoker(clearMainControls));

			PageUrlLookup.Uninitialize();
		}

		private void clearMainControls()
		{
			// Used both on startup without a project and when a project closes. It hides the
			// notify bars and empties the tree, the tabs and the website header text.
			NotifyBarController.HideAll(GetNotifyBarLocationInfo());

			pageTreeControl.TreeView.Clear();
			areaTabControl.Clear();

			myWebsiteHeaderBoxPanel.Text = string.Empty;
		}

		private void webProject_Closed(object sender, EventArgs e)
		{
			// Runs synchronously on the UI thread. It stops the timer and removes the notification
			// that webProject_Loaded set up, then resets the title and the header panel.
			FormHelper.SyncInvoke(this, new MethodInvoker(delegate
			{
				keepAliveTimer.Stop();

				var externEditManager = MainHost.Current.ExternEditManager;
				if (externEditManager != null)
					externEditManager.RemoveNotify(this);

				Text = RuntimeBaseConfiguration.ApplicationTitle;
				SetDisableMainPageHeaderPanel();
			}));
		}

		private void usermanagementToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShowUserManagement();
		}

		private void createNewWebprojectToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Command routing idle processing is paused while the wizard is open.
			using (new UICommandRoutingIdlePauser())
			using (var createWebproject = new NorvoFen.Main.Project.WebsiteGeneration.NewWebsiteWizardForm())
			{
				createWebproject.Initialize(LoadProject, false);
				// Reset before the dialog, so an import notice is wanted only when the wizard
				// finished with OK and reports an import.
				WantNotifyImport = false;

				if (createWebproject.ShowDialog(this) == DialogResult.OK)
				{
					WantNotifyImport = createWebproject.WasImport;
					LoadProject(this, createWebproject.ProjectFileOrFolderPath);
					// After the first start, a Welcome startup is switched to reopen the last
					// project next time.
					if (SeoReleatedStatistics.Instance.IsFirstStart && MainHost.Current.RuntimeBaseConfiguration.StartupBehaviour == StartupBehaviour.Welcome)
						MainHost.Current.RuntimeBaseConfiguration.StartupBehaviour = StartupBehaviour.LastWebProject;
				}
			}
		}

		private void licensingToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			showLicenseDialog(NorvoFen.Main.Tools.Licensing.LicensingSkinnedWizardForm.EntryPointType.Licensing, false);
		}

		private void optionsToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var optionsForm = new NorvoFen.Main.Tools.OptionsForm())
				optionsForm.ShowDialog(this);
		}

		private void editArticleStylesToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var pageItemStylesForm = new NorvoFen.Main.PageItems.Styles.PageItemStylesForm())
			{
				pageItemStylesForm.EditMode = NorvoFen.Main.PageItems.Styles.PageItemStylesForm.StyleEditMode.ArticleStyles;
				pageItemStylesForm.ShowDialog(this);
			}
		}

		private void editDatabaseStylesToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var pageItemStylesForm = new NorvoFen.Main.PageItems.Styles.PageItemStylesForm())
			{
				pageItemStylesForm.EditMode = NorvoFen.Main.PageItems.Styles.PageItemStylesForm.StyleEditMode.DatabaseStyles;
				pageItemStylesForm.ShowDialog(this);
			}
		}

		private void startTemplateEditorToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// The list is rebuilt on every opening, so old items are removed first.
			startTemplateEditorToolStripMenuItem.ItemLinks.Clear();


			var webProject = MainHost.Current.WebProject;

			var templateLayout = webProject.SettingsLayout.Layout;
			// Without a layout, one entry is listed per template link; with a layout, a single
			// entry is listed for the layout.
			if (templateLayout == null) // not a layout?
			{
				var webTemplateSettings = webProject.SettingsTemplateLink.TemplateLinks;
				if (webTemplateSettings != null)
				{
					foreach (var webTemplateSetting in webTemplateSettings)
					{
						// Keeps the text after the last backslash: "C:\Templates\Blue" gives
						// "Blue". Without a backslash, LastIndexOf returns -1, the +1 makes it 0,
						// and the full name stays.
						var templateName = webTemplateSetting.TemplateFolder.FullName.Remove(0, webTemplateSetting.TemplateFolder.FullName.LastIndexOf('\\') + 1);

						var barButtonItem = new DevExpress.XtraBars.BarButtonItem()
						{
							Caption = templateName,
							Tag = webTemplateSetting
						};
						// The click reads the template link back from the item's Tag and starts
						// the editor on that template project's XML file with a new controller.
						barButtonItem.ItemClick += (sender1, e1) =>
						{
							var barItemClicked = e1.Item;
							var tag1 = (WebSettingsTemplateLink)barItemClicked.Tag;
							var templateProject = tag1.GetTemplateProject();
							var et = new EditTemplateController(MainHost.Current.ThreadPoolManager, this);
							et.StartZpte(templateProject.XmlFilePath);
						};
						startTemplateEditorToolStripMenuItem.ItemLinks.Add(barButtonItem);
					}
				}
			}
			else // layout
			{
				var layoutName = templateLayout.Configuration.LayoutName;

				var barButtonItem = new DevExpress.XtraBars.BarButtonItem()
				{
					Caption = String.Format(Resources.MainForm_startTemplateEditorToolStripMenuItem_DropDownOpening_Layout___0__, layoutName),
					Tag = templateLayout.XmlFilePath
				};
				// Here the Tag holds the layout's XML file path, which is passed straight to the
				// editor.
				barButtonItem.ItemClick += (sender1, e1) =>
				{
					var barItemClicked = e1.Item;
					var tag1 = (string)barItemClicked.Tag;
					var et = new EditTemplateController(MainHost.Current.ThreadPoolManager, this);
					et.StartZpte(tag1);
				};
				startTemplateEditorToolStripMenuItem.ItemLinks.Add(barButtonItem);
			}

			// When there is no layout and no template links, or the links are null, one disabled
			// "no templates found" item is shown instead of an empty menu.
			if (startTemplateEditorToolStripMenuItem.ItemLinks.Count <= 0)
			{
				var barButtonItem = new DevExpress.XtraBars.BarButtonItem() { Caption = Resources.Str_UIMain_NoTemplatesFound, Enabled = false };
				startTemplateEditorToolStripMenuItem.ItemLinks.Add(barButtonItem);
			}
		}

		private void showProjectFolderToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Opens the project root folder returned by TryGetProjectRoot through the shell.
			var webProjectDir = MainHost.Current.WebProject.SettingsGeneral.TryGetProjectRoot();
			MainHost.Current.ShellExecute(webProjectDir.FullName);
		}

		private void manageImagesToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var assetManagementImagesForm = new NorvoFen.Main.Assets.Images.Main.AssetManagementImagesForm())
			{
				assetManagementImagesForm.ShowDialog(this);
			}
		}

		private void managefilesToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var assetManagementFilesForm = new NorvoFen.Main.Assets.Files.Main.AssetManagementFilesForm())
			{
				assetManagementFilesForm.ShowDialog(this);
			}
		}

		private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
		{
			// Selection changes are forwarded to the tabs only while a project is loaded.
			if (MainHost.Current.WebProject.IsLoaded)
			{
				var extendedTreeSelectionInfo = pageTreeControl.TreeView.SelectionInfo;
				AreaTabControl.SetPageTreeSelectionInfo(extendedTreeSelectionInfo);
			}
		}

		private void findToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var search = new NorvoFen.Main.Tools.SearchForm())
			{
				// The search starts from the selected project folder or page. With neither
				// selected, it starts uninitialized.
				if (PageTreeControl.TreeView.IsProjectFolderSelected)
				{
					search.InitializeWithProjectFolder(PageTreeControl.TreeView.SelectedProjectFolder);
				}
				else if (PageTreeControl.TreeView.IsPageSelected)
				{
					search.InitializeWithPage(PageTreeControl.TreeView.SelectedPage);
				}

				// Only an OK result navigates the tree to the chosen page and page item.
				if (search.ShowDialog(this) == DialogResult.OK)
				{
					TreeGotoController.Goto(search.SelectedPageID, search.SelectedPageItemID, true, false, true);
				}
			}
		}

		private void generateAndPublishWebsiteToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Each build or publish menu item only routes its command type through the routing
			// engine, which decides whether and how it runs.
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteSimple);
		}

		private void generateAndPublishWebsiteCompleteToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteComplete);
		}

		private void generateWebsiteConfigurableToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteConfigurable);
		}

		private void generateWebsiteSimpleToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteSimple);
		}

		private void generateWebsiteCompleteToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
		}

		private void generateAndPublishWebsiteConfigurableToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteConfigurable);
		}

		private void openWebsitePreviewInBrowserToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The local preview also goes through the routing engine rather than opening a browser
			// here.
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteLocalPreview);
		}
	}
}
