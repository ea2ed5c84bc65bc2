/*
 * Drives the main window's idle-time behaviour: it recomputes which ribbon buttons and menu items
 * are visible or enabled, routes hotkeys to commands, accepts dropped project folders and files,
 * and runs queued work when the message loop goes idle. DoUpdateUI reads one recalculated
 * AppCommandStateContext plus the build/publish controller's idle flag, then applies them to every
 * control in a single guarded pass. HandleKey calls PerformUpdateUI before acting, so that it can
 * test the Enabled flags that pass has just set. The idle handler, the keep-alive timer and the
 * idle queue all stop while the command routing engine pauses idle processing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Project.Settings.InternalLists;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.Updating.Cumulated;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Database;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.LicensingV16;

namespace NorvoFen.Main.Main.MainWindow.Core
{
	public partial class MainForm : DevExpressXtraFormBase, IUICommandRoutingTarget, IIdleQueueProcessor
	{
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips the whole pass when it is already running, during disposal, design mode or
			// application exit, or when the controller declines this request. Without the
			// re-entrancy check, a control that triggers another update would recurse into this
			// method.
			if ( _componentsInitialized
				&& !_isInsideUpdateUI
				&& !this.Disposing && !this.IsDisposed
				&& !this.DesignMode
				&& !MainHost.Instance.IsExiting
				&& this.UuiController.ShouldProcess( information ) )
			{
				// Set before the base call, so that controls calling back into DoUpdateUI during
				// the pass return at the guard instead of nesting.
				_isInsideUpdateUI = true;
				try
				{
					// Controls can add itself to the DoUpdateUI
					base.DoUpdateUI( information );

					// The page tree gets the same information before any ribbon state is changed.
					PageTreeControl.DoUpdateUI( information );

					var project = MainHost.Instance.Project;
					var shopContext = MainHost.Instance.ShopContext;
					// A missing controller counts as not idle here, so every control gated on
					// backgroundIdle stays disabled. IsBackgroundRenderingPublishingIdle treats a
					// missing controller the opposite way.
					bool backgroundIdle = ( BuildPublishUIController != null ) && (BuildPublishUIController.IsIdle);

					AppCommandStateContext uisc = MainHost.Instance.CommonUIStateContext;
					// Recalculated once, before any flag is read, so all the assignments below see
					// one consistent snapshot of project, role and editing state.
					uisc.Recalc();

					// The shop ribbon page appears only when all three hold: a project is loaded,
					// its shop settings want an online shop, and the user is shop master. A fresh
					// ShopSettingsController is built for each setting that is read.
					bool isShopLoaded = uisc.IsWebProjectLoaded && new ShopSettingsController( shopContext ).WantOnlineShop && uisc.IsShopMaster;
					shopRibbonPage.Visible = isShopLoaded;
					buttonShopArticles.SetVisible( isShopLoaded );
					buttonShopArticleAttributes.SetVisible( uisc.IsWebProjectLoaded && new ShopSettingsController( shopContext ).WantOnlineShopAttributes);
					buttonShopLegalEntities.SetVisible( uisc.IsWebProjectLoaded && !new ShopSettingsController(shopContext).CalculatedUseSimpleOnlineShop);

					licensingToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges;
					buttonWebsites.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.InlineEditingAllowsChanges;

					buttonConfigurePublishing.Enabled = backgroundIdle && uisc.IsWebProjectLoaded;
					buttonCheckServerRequirements.Enabled = backgroundIdle && uisc.IsWebProjectLoaded;

					buttonRecycler.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded;
					validateHyperlinksToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded;

					// Wireframe buttons follow two separate rules: they are shown whenever a
					// project is loaded, but enabled only while editing is allowed and nothing is
					// building or publishing.
					wireframeButtons.ForEach( b => b.SetVisible( uisc.IsWebProjectLoaded ) );
					wireframeButtons.ForEach( b => b.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded && backgroundIdle );

					buttonEditAttributes.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded;
					buttonShopConfiguration.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded && uisc.IsShopMaster;
					buttonCreateBackup.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.CreateBackup );

					barSubItem2.Enabled = uisc.InlineEditingAllowsChanges;
					buttonSnapshotsMenu.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded;
					buttonSnapshots.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded;

					generatePageToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.BuildWebsiteCurrentPage );
					findToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded;
					buttonEditLayout.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.ConfigureLayout );
					// Visibility adds role and project rules on top of the enabled state: web
					// master, and a project whose general settings allow the layout to change.
					buttonEditLayout.SetVisible( uisc.IsWebProjectLoaded && uisc.IsWebMaster && project.SettingsGeneral.AllowChangingOfLayout );
					// A chained assignment gives the configurable-build menu item and both
					// generate buttons the same computed value.
					generateWebsiteConfigurableToolStripMenuItem.Enabled = buttonGenerateMenu.Enabled = generateWebsiteButton.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.BuildWebsiteConfigurable );
					buttonPublishMenu.Enabled = generateAndPublishWebsiteSimpleToolStripMenuItem3.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.BuildAndPublishWebsiteSimple );
					generateWebsiteCompleteToolStripMenuItem.Enabled = backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.BuildWebsiteComplete );
					generateAndPublishWebsiteCompleteToolStripMenuItem.Enabled = backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.BuildAndPublishWebsiteComplete );
					buttonPrint.Enabled = backgroundIdle && uisc.IsWebProjectLoaded;
					// Visibility depends only on whether the routing engine enables printing,
					// while Enabled follows the idle and project state.
					buttonPrint.SetVisible( UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.PrintWebsite ) );
					generateAndPublishWebsiteConfigurableToolStripMenuItem.Enabled = backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.BuildAndPublishWebsiteConfigurable );
					openWebsitePreviewInBrowserToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowWebsiteLocalPreview);
					showLiveWebsiteToolStripMenuItem.SetVisible( uisc.IsWebProjectLoaded && project.WasEverPublished );
					showLiveWebsiteToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.ShowWebsiteServerPreview );
					buttonConfigureProject.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.ConfigureWebProject );
					settingsToolStripMenuItem.Enabled = buttonInternalLists.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled( AppCommandTypes.EditWebSettings );
					usermanagementToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowUserManagement);
					// The item is hidden whenever it is disabled, so users without the command
					// never see it.
					usermanagementToolStripMenuItem.SetVisible(usermanagementToolStripMenuItem.Enabled);
					buttonExportBranch.Enabled = uisc.IsWebProjectLoaded && LicenseManager.Instance.IsManufacturerInstallation;
					// Shown to a web master on a manufacturer installation, or when the project's
					// layout exists and is not in the shared-layout scope. GetLayout(false) is
					// called twice, once for the null test and once for Scope.
					buttonShowLayoutFolder.SetVisible( uisc.IsWebProjectLoaded && uisc.IsWebMaster && ( LicenseManager.Instance.IsManufacturerInstallation || (project.GetLayout( false ) != null && project.GetLayout( false ).Scope != FolderScope.SharedLayout ) ) );
					buttonExportArticleGroup.SetVisible( uisc.IsWebProjectLoaded && uisc.IsWebMaster );
					buttonWebsiteExtended.Enabled = uisc.IsWebProjectLoaded;
					buttomColumnMode.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded;
					buttonReminders.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded;
					showProjectFolderToolStripMenuItem.Enabled = uisc.IsWebProjectLoaded;
					configureBackupToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded && uisc.IsAdministrator;
					
					editArticleStylesToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded && uisc.IsWebMaster;
					editArticleStylesToolStripMenuItem.SetVisible(editArticleStylesToolStripMenuItem.Enabled);

					designerBarSubItem.SetVisible( uisc.InlineEditingAllowsChanges && uisc.IsWebMaster );
					buttonDeveloperMode.Enabled = uisc.IsWebProjectLoaded && uisc.IsWebMaster;
					editArticleStylesToolStripMenuItem.Enabled = uisc.IsWebProjectLoaded && uisc.IsWebMaster;
					checkAndApplyTemplateModificationsToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && uisc.IsWebProjectLoaded && uisc.IsWebMaster;
					buttonCreateNewLayout.Enabled = uisc.IsWebProjectLoaded && uisc.IsWebMaster;

					manageImagesToolStripMenuItem.Enabled = uisc.IsWebProjectLoaded;
					managefilesToolStripMenuItem.Enabled = uisc.IsWebProjectLoaded;

					refreshViewToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && uisc.IsWebProjectLoaded;
					// Options stay available with no project loaded. Once a project is open, only
					// a web master may use them.
					optionsToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && backgroundIdle && (!uisc.IsWebProjectLoaded || uisc.IsWebMaster);

					// Disabled while a manual update check is running, so that a second check
					// cannot be started on top of it.
					checkForUpdatesToolStripMenuItem.Enabled = uisc.InlineEditingAllowsChanges && !_isRunningUpdateCheck;

					// These assignments come after the earlier rules, so for buttons set twice,
					// such as buttonShopConfiguration and buttonShopArticles, this shop-and-idle
					// value is what stays for the pass.
					bool shopNonBuilding = backgroundIdle && isShopLoaded;
					buttonShopArticles.Enabled = shopNonBuilding;
					buttonShopConfiguration.Enabled = shopNonBuilding;
					buttonShopDiscounts.Enabled = shopNonBuilding;
					buttonShopTexts.Enabled = shopNonBuilding;
					buttonShopDashboard.Enabled = shopNonBuilding;
					buttonShopLegalEntities.Enabled = shopNonBuilding;
					buttonShopArticleAttributes.Enabled = shopNonBuilding;
					buttonShopExportExcel.Enabled = shopNonBuilding;
					buttonShopExportFull.Enabled = shopNonBuilding;
					buttonShopExtended.Enabled = shopNonBuilding;
					buttonShopValidate.Enabled = shopNonBuilding;

					// The fill-shop button is offered only while the shop is not loaded, which is
					// the reverse of the other shop buttons.
					buttonShopFill.SetVisible( uisc.InlineEditingAllowsChanges && backgroundIdle && !isShopLoaded );

					// ReSharper disable once PossibleNullReferenceException
					buttomColumnMode.Links[0].BeginGroup = isShopLoaded;

					treeFooterPanel.SetVisible( uisc.IsWebProjectLoaded && uisc.InlineEditingAllowsChanges );
				}
				finally
				{
					// Cleared in finally, so an exception thrown during the pass does not block
					// every later update.
					_isInsideUpdateUI = false;
				}
			}
		}

		/// <summary>
		/// Returns true when the key was consumed and false when the caller should handle it
		/// normally.
		/// </summary>
		private bool HandleKey( Keys keyData )
		{
			switch ( keyData )
			{
				case Keys.F7:
					{

						// Refreshes control state synchronously, so the Enabled test below
						// reflects the current project and background state rather than a stale
						// pass.
						this.PerformUpdateUI( null );
						if ( generateAndPublishWebsiteSimpleToolStripMenuItem3.Enabled )
						{
							// Publishing runs only if the user answers Yes to the
							// notify-before-publish prompt. The command then receives "did-notify"
							// = true in its arguments.
							if ( PublishNotifyBeforeController.NotifyBeforeManualPublish( this ) == DialogResult.Yes )
							{
								UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.BuildAndPublishWebsiteSimple, new UICommandArgs().SetValue( "did-notify", true ) );
							}
						}
						// F7 counts as handled even when publishing was disabled or the prompt was
						// declined.
						return true;
					}
				case Keys.Control | Keys.C:
					UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.Copy );
					return true;
				case Keys.Control | Keys.X:
					UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.Cut );
					return true;
				case Keys.Control | Keys.V:
					UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.Paste );
					return true;
				case Keys.Control | Keys.Shift | Keys.V:
					UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.PasteLink );
					return true;
				case Keys.Control | Keys.U:
					UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.ShowHtmlSource );
					return true;
				case Keys.Control | Keys.Shift | Keys.C:
					UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.ConfigureWebProjectCssStyles );
					return true;
				case Keys.Alt | Keys.Control | Keys.L:
					// The internal lists form is modal and owned by the main window, and it is
					// disposed once it closes.
					using ( var form = new InternalListsAndQueuesForm() )
						form.ShowDialog( this );
					return true;
				case Keys.Control | Keys.Shift | Keys.O:
					{
						// Uses the same refresh-then-check pattern as F7, so the hotkey obeys the
						// same rules as the websites button.
						this.PerformUpdateUI( null );
						if ( buttonWebsites.Enabled )
						{
							showWebsiteNewOrLoadDialog(true);
						}
						return true;
					}
			}
			return false;
		}

		private void mainForm_DragDrop( object sender, DragEventArgs e )
		{
			if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
			{
				string[] files = (string[])e.Data.GetData( DataFormats.FileDrop );
				// Opens only the first dropped entry that is a valid web project path or has a
				// .zpproject extension, compared case-insensitively. The break ignores any further
				// qualifying files.
				if ( files != null && files.Length > 0 )
					foreach ( var file in files )
						if ( new WebProjectHelper().IsValidWebPath( new ZlpFileOrDirectoryInfo( file ) )  
							|| string.Compare( ".zpproject", ZlpPathHelper.GetExtension( file ), StringComparison.OrdinalIgnoreCase ) == 0 )
						{
							this.doOpenWebProject( this, new ZlpFileOrDirectoryInfo( file ), false, false, null );
							break;
						}
			}
		}

		private void mainForm_DragEnter( object sender, DragEventArgs e )
		{
			if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
			{
				string[] files = (string[])e.Data.GetData( DataFormats.FileDrop );
				// Uses the same test as the drop handler: the copy cursor appears if any dropped
				// entry qualifies, otherwise the drop is refused. Both predicates must change
				// together.
				if ( files != null && files.Length > 0 && files.Any( @file => new WebProjectHelper().IsValidWebPath( new ZlpFileOrDirectoryInfo( @file ) ) || string.Compare( ".zpproject", ZlpPathHelper.GetExtension( @file ), StringComparison.OrdinalIgnoreCase ) == 0 ) )
					e.Effect = DragDropEffects.Copy;
				else
					e.Effect = DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <value>true, wenn es KEINE Hintergrund-Rendering und KEIN Veröffentlichen gerade eben gibt.</value>
		public bool IsBackgroundRenderingPublishingIdle
		{
			// Reports idle when no build/publish controller exists at all.
			get { return BuildPublishUIController == null || BuildPublishUIController.IsIdle; }
		}

		void IIdleQueueProcessor.Enqueue( IdleQueueAction action )
		{
			// The list is created on first use. Actions are appended and later taken from the
			// front, so they run in the order they were enqueued.
			if ( _idleQueue == null ) _idleQueue = new List<IdleQueueAction>();
			_idleQueue.Add( action );
		}

		private void application_Idle( object sender, EventArgs e )
		{
			// Runs on every idle event while the flag is set, not just once.
			if (_wantHideSplash)
			{
				SplashScreenHider.HideSplashScreen();
			}

			if ( !UICommandRoutingEngine.Current.PauseAllIdleProcessing )
			{
				// The flush is attempted only when the project has a data querier. Any exception
				// is logged as a warning and swallowed, so the rest of the idle work still runs.
				if ( MainHost.Instance?.Project?.HasDataQuerier == true )
				{
					try
					{
						SqlCeHelper.CheckRegularilyFlush( MainHost.Instance?.Project?.DataQuerier );
					}
					catch (Exception ex)
					{
						LogCentral.Current.Warn(ex, "Ignoriere Ausnahme in MainForm.application_Idle().");
					}
				}

				if ( _idleQueue != null && _idleQueue.Count > 0 )
				{
					// At most one queued action runs per idle event, which keeps each idle slice
					// short. It is removed before it is invoked, so a failing action is not
					// retried on the next idle.
					IdleQueueAction action = _idleQueue[ 0 ];
					_idleQueue.RemoveAt( 0 );
					// Null entries are dropped silently. Real actions are posted asynchronously,
					// so they run after this handler returns rather than inside the idle event.
					if (action != null)
						FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Async, new Action(() => action.Invoke()));
				}
				else
				{
					// The timed web-server notification query is checked only when the idle queue
					// is empty, so queued work takes priority.
					WebNotificationsController.Instance.CheckEnqueueTimedWebServerQuery();
				}
			}
		}

		private void keepAliveTimer_Tick( object sender, EventArgs e )
		{
			WebProject project = MainHost.Instance.Project;
			if ( !UICommandRoutingEngine.Current.PauseAllIdleProcessing )
				if ( project != null )
				{
					// Keep-alive, cloud lock and project lock are processed in this order on every
					// tick, but only while a project exists and idle processing is not paused.
					project.KeepAliveManager.ProcessKeepAlive();
					project.CloudManager.ProcessCloudLock();
					project.ProjectLockManager.ProcessProjectLock();
				}
		}

		private void ManuallyRunCumulatedBackgroundUpdate()
		{
			// Both checks run before any worker starts. If there is no internet connection, or the
			// web server is unavailable, the method stops before the update begins.
			InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected( "Für die Update-Prüfung müssen Sie mit dem Internet verbunden sein.", true, false );
			InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable( "Für die Update-Prüfung müssen Sie mit dem Internet verbunden sein.", true, false );

			WebProject project = MainHost.Instance.Project;
			// With no project loaded, projectFolder is null, and it is passed on as null to the
			// update action.
			var projectFolder = project.IsLoaded ? new ZlpFileOrDirectoryInfo( project.BaseFolderPath ) : null;
			// Written by the worker and read in the completion callback. If the worker never
			// assigns it, no message is shown.
			FinishedCumulatedUpdateInfo finishInfo = null;
			coreStartCumulatedBackgroundUpdate( () =>
			{
				BackgroundWorkerLongProgressGuiParameters pars = new BackgroundWorkerLongProgressGuiParameters();
				pars.OwnerForm = this;
				pars.CancellationMode = ProgressCancellationMode.NoCancellation;
				pars.Worker = ( sender, _ ) =>
				{
					System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;
					// Applies the application culture on the worker thread before the update
					// action runs, because thread culture does not carry over from the UI thread.
					MainHost.Instance.ApplyCulture();
					finishInfo = getManuallyCumulatedUpdateAction( projectFolder, true, worker.GetCancelable() )();
				};
				pars.RunWorkerCompleted = (_, __) =>

				{
					// The "latest version" message appears only when the update finished and
					// reported that it changed nothing.
					if ( finishInfo != null && !finishInfo.DidUpdateSomething )
					{
						MainHost.Instance.MessageBoxShow
						( 
							MainHost.GetIntelligentActiveForm(),
							Properties.Resources.Str_ProgramUpdateChecker_HavingLatestVersion, 
							RuntimeBaseConfiguration.ApplicationTitle,
							MessageBoxButtons.OK,
							MessageBoxIcon.Information,
							MessageBoxDefaultButton.Button1
						);
					}
				};
				pars.Text = "Prüfe auf Updates…";
				// The block is empty, so all work tied to the progress GUI happens in its
				// constructor and its Dispose.
				using ( new BackgroundWorkerLongProgressGui( pars ) )
				{
				}
			} );
		}

		private static void highLevelCheckDownloadLayout()
		{
			// Does nothing when the project's layout is complete. Otherwise it ensures the proxy
			// connection with an internet-required message, then starts the layout download for
			// the current project.
			if ( IncompleteLayoutHelper.IsLayoutIncomplete( MainHost.Instance.Project ) )
			{
				ProxyEnsurer.EnsureProxyConnected( "Für den Layout-Download müssen Sie mit dem Internet verbunden sein.", true );
				LayoutDownloadUIController.CheckDownloadLayout( MainHost.Instance.Project, null, true );
			}
		}
	}
}
