/*
 * Opens the layout designer dialog for a web project and, when the user confirms, applies the
 * chosen layout and variant in a non-cancellable background progress window. ConfigureLayout first
 * checks that the project allows layout changes. It then pauses UI command routing and developer
 * mode for the whole session and asks the user what to do if the configured layout is missing. The
 * project is pushed before the dialog, and Pop is called on cancel or on any exception, but not
 * after a confirmed change. On confirmation the worker clears caches, stores the new layout
 * settings and calls HighLevelApplyTemplateModificationsToWebProject, which copies template assets
 * and rebuilds the preview if it is visible.
 */
using System;
using ZetaLongPaths;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.DeveloperMode;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.PageContent.Articles.Styles.Overview;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using Core = NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using JetBrains.Annotations;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Form
{
	internal static class LayoutEditingUIController
	{

		/// <summary>
		/// Result of checkAskLayoutNotFound; it decides whether the dialog opens at all, whether
		/// layout selection starts expanded, and whether a backup is made before applying.
		/// </summary>
		private enum LayoutNotFoundWhatToDo
		{
			LayoutWasFoundDoNothing,
			LayoutNotFoundCancel,
			LayoutNotFoundSelectNewOne
		}

		public static void ConfigureLayout([NotNull] WebProject webProject, [CanBeNull] LayoutConfigurationInformation information = null)
		{
			if (webProject.SettingsGeneral.AllowChangingOfLayout)
			{
				// Both pausers are disposed on every exit path, including the early return on
				// cancel, so the paused state never outlives this call.
				using (new UICommandRoutingIdlePauser())
				{
					using (new DeveloperModePauser())
					{
						// The worker lambda later captures cont, so the backup decision follows
						// this answer.
						LayoutNotFoundWhatToDo cont = checkAskLayoutNotFound(webProject);
						switch (cont)
						{
							case LayoutNotFoundWhatToDo.LayoutWasFoundDoNothing:
								break;
							case LayoutNotFoundWhatToDo.LayoutNotFoundCancel:
								return;
							case LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne:
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}

						{
							Core.Layout layout = webProject.GetLayout();
							LayoutVariant variant = webProject.GetVariant(true);
							// The layout is looked up again after the prompt; a null layout is
							// tolerated only when the user chose to select a new one, otherwise an
							// error naming the configured folder is thrown.
							if (layout == null && cont != LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne)
							{
								throw new ZpMainException(string.Format(Resources.LayoutWithNameNotFound, webProject.SettingsLayout.LayoutFolderName));
							}

							LayoutDownloadUIController.CheckDownloadLayout(webProject, layout, null, false);

							{
								WebProjectPusherPopper webProjectPusherPopper = new WebProjectPusherPopper(webProject);
								// Push happens outside the try, so a failing Push is not followed
								// by a Pop.
								webProjectPusherPopper.Push();
								try
								{
									string beforeLayoutName;
									using (LayoutDesignerMainForm layoutDesignerMainForm = new LayoutDesignerMainForm())
									{
										// Captured before the dialog can change anything, so it
										// reflects the old layout; it stays null when no layout
										// was found.
										beforeLayoutName = layout?.FolderNameIntelligent;
										layoutDesignerMainForm.Initialize(new LayoutDesignerMainFormInformation
										{
											WebProject = webProject,
											Layout = layout,
											Variant = variant,
											InitiallyExpandLayoutSelection = cont == LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne
										}, information);


										WebNotificationsController.Instance.AsyncNotifyEvent("layoutEditing", MainHost.Instance.Project, null);
										if (layoutDesignerMainForm.ShowDialog(MainHost.Instance.ApplicationContext.MainForm) == System.Windows.Forms.DialogResult.OK)
										{
											WebNotificationsController.Instance.AsyncNotifyEvent("layoutEdited", MainHost.Instance.Project, null);

											Core.Layout newLayout = layoutDesignerMainForm.GetNewLayout();
											LayoutVariant newVariant = layoutDesignerMainForm.GetNewVariant();
											string afterLayoutName = newLayout.FolderNameIntelligent;

											BackgroundWorkerLongProgressGuiParameters progressGuiParameters = new BackgroundWorkerLongProgressGuiParameters
											{
												Worker = (_, w) =>
												{
													// The worker runs off the UI thread, so the
													// application culture is applied before Resources
													// strings are read for progress text.
													MainHost.Instance.ApplyCulture();

													BackgroundWorkerLongProgress worker = (BackgroundWorkerLongProgress)_;

													if (cont == LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne)
													{
														// create layout change backup
														worker.ReportProgress(0, Resources.CreatingBackup);
														// The backup runs only when a missing layout was
														// replaced, and it runs before any settings change.
														// It works on a duplicate of the project and
														// includes media, templates and the current layout,
														// but not the output folder, and it does not
														// publish.
														WebProject clone = webProject.SimpleDuplicate();
														CoreBackupController backupController = new CoreBackupController(
															clone,
															MainHost.Instance,
															MainHost.Instance,
															MainHost.Instance,
															MainHost.Instance.LayoutAndVariantLocator,
															new ZipFileBackupTargetWriter(
																MainHost.Instance,
																clone,
																false,
																null));

														ProjectBackupSettings projectBackupSettings = new ProjectBackupSettings(clone, MainHost.Instance);
														backupController.CreateBackup(new CoreBackupInformation
														{
															Progress = worker.GetCancelable(),
															BackupDestinationFolderPath = projectBackupSettings.DestinationFolderPath,
															CloudLocationUniqueNames = projectBackupSettings.CloudLocationUniqueNames,
															DownloadOnlineData = false,
															IncludeMedia = true,
															IncludeTemplates = true,
															IncludeOutputFolder = false,
															IncludeCurrentLayout = true,
															WantPublishToWebServer = false
														});
													}


													worker.ReportProgress(0, Resources.ApplyingNewLayout);

													// All caches and lifetime storages are cleared
													// before the new settings are stored, so no cached
													// state from the old layout survives.
													RenderFileOperationManager.ClearCacheAll(webProject);
													PublishFileOperationManager.ClearCacheAll(webProject);
													webProject.ClearInMemoryCache();
													webProject.ClearLifetimeStorages();
													// If the old name was "Alpha" and the new one is
													// "Beta", this is true: output and preview folders
													// are cleaned and all assets are copied again. If
													// the name is unchanged, only the folders are left
													// alone and allAssetsToo is false.
													bool isDifferentLayout = !beforeLayoutName.EqualsNoCase(afterLayoutName);
													if (isDifferentLayout)
													{
														RenderFileHelper.CleanOutputFolder(webProject);
														RenderFileHelper.CleanPreviewFolder(webProject);
													}

													webProject.SettingsLayout.LayoutFolderName = newLayout.FolderNameIntelligent;
													webProject.SettingsLayout.VariantFolderName = newVariant?.FolderNameIntelligent;
													// Stored only after both the layout and the variant
													// name are set; a null newVariant stores a null
													// variant name.
													webProject.SettingsLayout.Store();

													HighLevelApplyTemplateModificationsToWebProject(webProject, isDifferentLayout, "Layout wurde bearbeitet.");

													// Developer mode is re-evaluated for the newly
													// applied layout.
													DeveloperModeMainManager.Instance.IntelligentActivateAppropriateMode(false);
												},
												ProgressChanged = (_, w) =>
												{
													// Only non-empty string user states update the text;
													// any other state leaves the current text.
													string reportText = w.UserState as string;
													if (!string.IsNullOrEmpty(reportText))
													{
														BackgroundWorkerLongProgress worker = (BackgroundWorkerLongProgress)_;
														worker.SetProgressText(reportText);
													}
												},
												RunWorkerCompleted = (a, b) =>
												{
													// refresh the article styles if open
													ArticleStylesForm.RefreshIfOpen();
												},
												CancellationMode = ProgressCancellationMode.NonCancellable,

												Text = Resources.ApplyingNewLayout
											};

											// The block is empty; all the work is driven by
											// constructing and disposing the progress GUI.
											using (new BackgroundWorkerLongProgressGui(progressGuiParameters))
											{
											}
										}
										else
										{
											// Cancel
											webProjectPusherPopper.Pop();
										}

										// Runs after both the OK and the cancel path, while the
										// form is still alive.
										layoutDesignerMainForm.CleanupTemporaryFiles();
									}
								}
								catch (Exception)
								{
									webProjectPusherPopper.Pop();
									throw;
								}
							}
						}
					}
				}
			}
			else
			{
				// When layout changes are not allowed, only a warning is shown and nothing else
				// happens.
				MainHost.Instance.MessageBoxShow(MainHost.Instance.ApplicationContext.MainForm, Resources.LayoutSelectionForbidden, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Shows a dialog only when the configured layout cannot be found.
		/// </summary>
		static LayoutNotFoundWhatToDo checkAskLayoutNotFound(WebProject webProject)
		{
			if (webProject.GetLayout() == null)
			{
				// Layout not found
				DialogResult dialogResult = MainHost.Instance
						.MessageBoxShow(new MyMessageBoxInformation
						{
							Owner = MainHost.GetIntelligentActiveForm(),
							Text = Resources.LayoutEditingUIController_CheckAskLayoutNotFound,
							Caption = RuntimeBaseConfiguration.ApplicationTitle,
							Buttons = MessageBoxButtons.YesNo,
							Icon = MessageBoxIcon.Warning,
							DefaultButton = MessageBoxDefaultButton.Button1
						}
							.SetButtonText(DialogResult.Yes, Resources.ButtonSelectDifferentLayout)
							.SetButtonText(DialogResult.No, Resources.CancelButton)
						);

				// Yes maps to selecting a new layout; No or any other dialog result maps to
				// cancel.
				return dialogResult == DialogResult.Yes ? LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne : LayoutNotFoundWhatToDo.LayoutNotFoundCancel;
			}
			else
			{
				// Layout found, nothing to do
				return LayoutNotFoundWhatToDo.LayoutWasFoundDoNothing;
			}
		}

		/// <summary>
		/// Forces template assets to be copied, with allAssetsToo forwarded, and rebuilds the
		/// preview of the current page only when the preview tab is visible.
		/// </summary>
		public static void HighLevelApplyTemplateModificationsToWebProject(WebProject webProject, bool allAssetsToo, [NotNull] string reason)
		{
			// publish platform assets (stylesheets, scripts)
			LayoutController.HighLevelForceAllTemplateAssetsCopied(webProject, true, allAssetsToo, reason);

			// update preview
			MainForm mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
			if (mainForm.AreaTabControl.IsPreviewVisible)
			{
				// The page is detected now, before the build command runs, and the finishing
				// callback reuses it.
				WebPage page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
					new UICommandArgs()
						.SetValue("outputFlavor", OutputFlavor.Preview)
						.SetValue("withResources", true)
						.SetValue("finishedAction", new Action(() =>
						{
							// Runs after the build finishes and refreshes the preview, passing
							// whether the page wants PHP.
							mainForm.AreaTabControl.CheckDoUpdatePreview(null,
								page.WantPhp());
						})
					)
				);
			}
		}
	}
}
