/*
 * Builds the list of project maintenance actions shown in the options dialog's list box, and runs
 * whichever one the user picks. Fill wraps each WebProjectSimpleActionToPerform in a wrapper whose
 * ToString gives the list text. Only the first entry is added when there is no loaded project. The
 * rest depend on the publishing server, the shop settings and whether this is a manufacturer
 * installation. PerformAction runs an action in phases: an optional confirmation, a
 * foreground-before step that can stop the run, a background step under a progress GUI, then a
 * foreground-after step and a UI refresh. Lambdas pass data between these phases through captured
 * locals such as success and items.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Html.Helper;
using NorvoFen.Main.Main;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Project.Moving;
using NorvoFen.Main.Project.PublishingSettings;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.Main.Properties;
using NorvoFen.Main.ProjectSending;
using NorvoFen.Main.Tools.Options;
using NorvoFen.Main.Tools.SearchAndReplace;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.Main.WebAccess;
using EltaTor.Common;
using EltaTor.Common.IO;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Imaging;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Actions;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.DynamicModules;
using NorvoFen.RuntimeApp.AppHost;

namespace NorvoFen.Main.Tools.Options {
	internal sealed class OptionsFormActions {
		/// <summary>
		/// Both arguments are kept for the object's lifetime. The form owns every dialog an action
		/// opens, and the list box receives every entry Fill adds.
		/// </summary>
		public OptionsFormActions(OptionsForm form, ListBoxWithoutFocusRectangle listBox) {
			this._form = form;
			this._listBox = listBox;
		}

		/// <summary>
		/// Each call appends to the list box without clearing it, so calling it twice lists every
		/// action twice. wp is read once here and captured by every lambda, so the actions work on
		/// the project that was open when the list was filled.
		/// </summary>
		public void Fill() {
			WebProject wp = AppHost.MainHost.Instance.Project;

			// The first entry is added even when wp is null. Its work only resets global hint and
			// dismiss state, so it never touches the project.
			this.addActionToList(new WebProjectSimpleActionToPerform(
				wp,
				Resources.OptionsForm_initializeTab_Action01_Name,
				string.Empty,
				null,
				(a, b, c) => {
					// Clears persisted alert dismissals, the hosting-information box usage and the
					// enter-tooltip flag, so those hints can appear again.
					var bpais = new BuildPublishAlertController();
					bpais.DeleteAllPersistedDismisses();

					ProducerHostingInformationMessageBoxForm.ResetUsage();

					HtmlEditorEnterToolTipHelper.ResetEnterToolTipShownFlag();

					return
						new BackgroundThreadActionResult();
				},
				null,
				false,
				true
				));


			// Every action below reads the project's settings or data, so they are offered only
			// for a loaded, non-null project.
			if ((wp != null)
				&& wp.IsLoaded) {
				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					"Datenbank verschieben",
					string.Empty,
					null,
					(a, b, c) => {
						// The background step is empty. The real work runs in the
						// DialogCloseAction callback, which receives the main form once this
						// dialog closes.
						return
							new BackgroundThreadActionResult();
					},
					(a, b, c) => {
						// The wizard is deferred through DialogCloseAction so that it opens as a
						// modal child of the main form rather than of the options dialog, which is
						// closed on the next lines.
						this._form.DialogCloseAction = new Action<MainForm>(
							mainForm => {
								ActivationHelper.Activate(mainForm);

								// The pauser stays alive for the whole modal wizard session and is
								// disposed only after the UI refresh and the state notification.
								using (new UICommandRoutingIdlePauser()) {
									using (MoveProjectFromToSqlServerSkinnedWizardForm frm = new MoveProjectFromToSqlServerSkinnedWizardForm()) {
										frm.ShowDialog(mainForm);

										// The wizard may have changed where the project lives, so
										// the main window is refreshed and command routing is told
										// its state is stale.
										mainForm.PerformUpdateUI(null);

										UICommandRoutingEngine.Current.NotifyStateDirty();
									}
								}
							});

						this._form.DialogResult = DialogResult.OK;
						this._form.Close();
					},
					false,
					true
					));

				// ps may be null. Each action that depends on the server checks it before being
				// added.
				WebPublishingServer ps = wp.SettingsPublishing.PublishingServer;

				if ((ps != null)
					&& (ps.WebPublishingProtocol == WebPublishingProtocolType.RalvenorUploader)
					&& wp.WasEverPublished) {

					// This flag is captured by both lambdas. It becomes true only when
					// RemoveAllFromServer returns without throwing, so the after step shows the
					// success box only for a removal that completed.
					bool success = false;

					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						Resources.SR_AdvancedWebSettingsForm_Action15,
						string.Empty,
						null,
						(a, b, c) => {
							PublishingHelper.RemoveAllFromServer(ps, new SimpleWwwAddressHolder(wp.SettingsGeneral.WwwAddress));
							success = true;

							return
								new BackgroundThreadActionResult();
						},
						(a, b, c) => {
							if (success) {
								AppHost.MainHost.Instance.MessageBoxShow(
									_form,
									Resources.OptionsFormActions_DataRemovedSuccessfully,
									RuntimeBaseConfiguration.ApplicationTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk);
							}
						},
						true,
						true
						));

				}

				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					Resources.SR_AdvancedWebSettingsForm_Action16,
					string.Empty,
					null,
					(a, b, c) => {
						// The mass-symlink configuration is applied to the object returned by
						// Clone, not to StoreInformation.All itself.
						StoreInformation si = StoreInformation.All.Clone();
						si.ConfigureForMassSymlinkOperations(false);

						// The recalculations run in a fixed sequence: articles, then paragraph
						// columns, then paragraphs, then containers. Each one uses the same
						// configured store information.
						new SymlinkArticleRecalculateAllController(null, wp).RealculateAll(si);
						new SymlinkParagraphColumnRecalculateAllController(null, wp).RealculateAll(si);
						new SymlinkParagraphRecalculateAllController(null, wp).RealculateAll(si);
						new SymlinkContainerRecalculateAllController(null, wp).RealculateAll(si);

						return
							new BackgroundThreadActionResult();
					},
					(a, b, c) => {
					},
					true,
					true
					) { CancellationMode = ProgressCancellationMode.NonCancelable });

				// The requirements check is offered only when the server reports that it can be
				// checked. A null ps skips it.
				if ((ps != null) && ps.CanCheckServerRequirements()) {
					// items starts as null. The background step fills it and the after step hands
					// it to HandleResult, so it is set only if the background step ran.
					NorvoFen.RuntimeBusinessLogic.Publishing.Requirements.WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] items = null;
					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						"Serveranforderungen prüfen",
						string.Empty,
						null,
						(a, b, c) => {
							items = NorvoFen.Main.Project.PublishingSettings.HighLevelWebServerCapabilitiesTester.CheckCapabilities(wp, null);
							return new BackgroundThreadActionResult();
						},
						(a, b, c) => {
							NorvoFen.Main.Project.PublishingSettings.HighLevelWebServerCapabilitiesTester.HandleResult(items, null);
						},
						false,
						true
						));
				}

				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					Resources.SR_AdvancedWebSettingsForm_Action18Name,
					string.Empty,
					a => {
						using (ReplaceForm frm = new ReplaceForm()) {
							MainForm mainForm = (MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm;

							// A selected project folder takes precedence over a selected page. If
							// neither is selected, the replace form opens without an initial
							// scope.
							if (mainForm.PageTreeControl.TreeView.IsProjectFolderSelected) {
								frm.InitializeWithProjectFolder(mainForm.PageTreeControl.TreeView.SelectedProjectFolder);
							}
							else if (mainForm.PageTreeControl.TreeView.IsPageSelected) {
								frm.InitializeWithPage(mainForm.PageTreeControl.TreeView.SelectedPage);
							}

							// On OK, the options dialog's result is set to Cancel and the tree
							// jumps to the article the replace form reports, with both IDs taken
							// from that form.
							if (frm.ShowDialog(this._form) == DialogResult.OK) {
								this._form.DialogResult = DialogResult.Cancel;

								TreeGotoController.Goto(new SelectInfo { PageID = frm.SelectedPageID, ID = frm.SelectedArticleID, Type = AreaNodeType.Article });
							}
						}

						return new ForegroundThreadBeforeActionResult();
					},
					null,
					null,
					false,
					false
					));

				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					Resources.SR_AdvancedWebSettingsForm_Action16Name,
					string.Empty,
					a => {
						new ProjectSendingActionController().SendProject(wp, true, true);
						return new ForegroundThreadBeforeActionResult();
					},
					null,
					null,
					false,
					false
					));

				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					Resources.SR_AdvancedWebSettingsForm_Action01Name,
					string.Empty,
					null,
					(a, b, c) => {
						// The string is stored as the reason for marking every page as built.
						wp.DependencyManager.SetAllPagesBuilt("Manuelle Aktion durch Benutzer ausgelöst.");
						return new BackgroundThreadActionResult();
					},
					null,
					true,
					true
					));

				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					Resources.SR_AdvancedWebSettingsForm_Action02Name,
					string.Empty,
					null,
					(a, b, c) => {
						// PageSetDirtyMode.All together with the reason string marks every page as
						// changed, so it will be rebuilt.
						wp.DependencyManager.SetAllPagesDirty("Alle Seiten wurden explizit via Aktion vom Benutzer als geändert markiert.", PageSetDirtyMode.All);
						return new BackgroundThreadActionResult();
					},
					null,
					true,
					true
					));

				// The next two actions appear only on a manufacturer installation.
				if (LicenseManager.Instance.IsManufacturerInstallation) {
					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						Resources.SR_AdvancedWebSettingsForm_Action06Name,
						string.Empty,
						null,
						(a, b, c) => {
							// The exception is thrown inside a thread-pool work item, not in the
							// background step. That step returns immediately, and the throw
							// happens later on a pool thread.
							ThreadPoolManager.Instance.QueueWorkItem(
								"Manually throwing exception.",
								new ThreadQueueWorkItemCallback(p => {
									throw new ZpMainException(Resources.ManualException);
								}));

							return
								new BackgroundThreadActionResult();
						},
						null,
						false,
						true
						));

					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						Resources.SR_AdvancedWebSettingsForm_Action10Name,
						string.Empty,
						null,
						(a, b, c) => {
							// Both layout folder names are cleared, and Store persists the change.
							wp.SettingsLayout.LayoutFolderName = null;
							wp.SettingsLayout.VariantFolderName = null;

							wp.SettingsLayout.Store();

							return
								new BackgroundThreadActionResult();
						},
						null,
						false,
						true
						));
				}

				// All of the project's articles go through the non-breaking-space replacement in
				// one background run.
				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					Resources.SR_AdvancedWebSettingsForm_Action13Name,
					string.Empty,
					null,
					(a, b, c) => {
						new HtmlCleanupController(wp).ReplaceNbspInAllArticles();

						return
							new BackgroundThreadActionResult();
					},
					null,
					true,
					true
					));

				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					"Leere Reihen und Spalten in LiveView löschen",
					string.Empty,
					null,
					(a, b, c) => {
						// Empty containers, paragraphs and columns across the whole project are
						// deleted in one background call.
						ParagraphDeletionController.DeleteAllEmptyContainersAndParagraphsAndColumns(wp);

						return
							new BackgroundThreadActionResult();
					},
					null,
					true,
					true
					));

				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					Resources.SR_AdvancedWebSettingsForm_Action130Name,
					string.Empty,
					a => {
						// Loads the current proxy settings into the form and writes back the
						// edited proxy only when the user confirms with OK.
						using (ConfigureWebServiceProxyServerForm frm = new ConfigureWebServiceProxyServerForm()) {
							frm.IsStandalone = true;
							frm.SetProxySettings(WebServiceManager.Current.WebProxy);
							frm.CanCenterToParent = true;

							if (frm.ShowDialog(this._form) == DialogResult.OK) {
								WebServiceManager.Current.SetProxySettings(frm.WebProxy);
							}
						}

						// Continue = false makes PerformAction return false. It also skips the
						// background step, the after step and the form refresh, whichever button
						// closed the proxy form.
						return new ForegroundThreadBeforeActionResult { Continue = false };
					},
					null,
					null,
					false,
					true
					));

				if (LicenseManager.Instance.IsManufacturerInstallation) {
					// The active form's handle is read once while Fill runs, not when the action
					// executes. The packaging context later uses it as its parent window.
					IntPtr handle = AppHost.MainHost.GetIntelligentActiveForm().Handle;

					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						Resources.SR_AdvancedWebSettingsForm_Action09Name,
						string.Empty,
						a => {
							var result = new NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Actions.ForegroundThreadBeforeActionResult();

							var fd = new FolderBrowserDialog() {
								ShowNewFolderButton = false,
								SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
								Description = NorvoFen.Main.Properties.Resources.Str_UIHelper_PleaseSelectAFolder
							};
							using (fd) {
								if (fd.ShowDialog(_form) == DialogResult.OK) {
									// Tag holds the chosen path only on OK. A cancelled dialog
									// leaves it null, and the background step then does nothing.
									result.Tag = fd.SelectedPath;
								}
								return result;
							}
						},
						(result, _, __) => {
							// Builds a preparation context from the project and downloaders. The
							// upgrade module is fetched on demand through the delegate, and the
							// chosen folder is passed as the packaging target.
							if (result.Tag != null) {
								var wppcc = new WebProjectPreparationControllerContext();
								wppcc.Context = wp.Context;
								wppcc.LayoutDownloader = new LayoutDownloadController();
								wppcc.WidgetDownloader = new WidgetDownloadController();
								wppcc.BackupEnvironment = AppHost.MainHost.Instance;
								wppcc.UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade", null);
								wppcc.ParentWindowHandle = handle;
								wppcc.GetOnlineCommandUrl = RuntimeAppBaseHost.GetOnlineCommandUrl;

								new WebProjectPreparationController(wppcc).PrepareProjectsForPackagingByManufacturerToCustomer(result.Tag as string);
							}
							return new BackgroundThreadActionResult();
						},
						null,
						false,
						true
						));

					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						Resources.SR_AdvancedWebSettingsForm_Action14Name,
						string.Empty,
						a => {
							var result = new NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Actions.ForegroundThreadBeforeActionResult();

							// The folder picker starts at the project's base folder.
							var fd = new FolderBrowserDialog() {
								ShowNewFolderButton = false,
								SelectedPath = wp.BaseFolderPath.FullName,
								Description = NorvoFen.Main.Properties.Resources.Str_UIHelper_PleaseSelectAFolder
							};
							using (fd) {
								if (fd.ShowDialog(_form) == DialogResult.OK) {
									result.Tag = fd.SelectedPath;
								}
								return result;
							}
						},
						(result, _, __) => {
							if (result.Tag != null) {
								StringBuilder message = new StringBuilder();

								ImageInFolderCompressorInput imfci = new ImageInFolderCompressorInput();
								imfci.FolderPath = new ZlpDirectoryInfo(result.Tag as string);
								imfci.Message = message;
								// Lossy = false selects lossless compression. The next action is
								// the same except that it sets Lossy = true.
								imfci.Lossy = false;

								ImageCompressor.CompressImagesInFolder(imfci);
							}
							return new BackgroundThreadActionResult();
						},
						(_, result, __) => {
							// The after step reads its second argument's Tag as a message. A
							// non-empty message is raised as a ZpMainException.
							string msg = result.Tag as string;

							if (!string.IsNullOrEmpty(msg)) {
								ZpMainException ex = new ZpMainException(msg);
								throw ex;
							}
						},
						false,
						true
						));

					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						Resources.SR_AdvancedWebSettingsForm_Action14bName,
						string.Empty,
						a => {
							var result = new NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Actions.ForegroundThreadBeforeActionResult();

							var fd = new FolderBrowserDialog() {
								ShowNewFolderButton = false,
								SelectedPath = wp.BaseFolderPath.FullName,
								Description = NorvoFen.Main.Properties.Resources.Str_UIHelper_PleaseSelectAFolder
							};
							using (fd) {
								if (fd.ShowDialog(_form) == DialogResult.OK) {
									result.Tag = fd.SelectedPath;
								}
								return result;
							}
						},
						(result, _, __) => {
							if (result.Tag != null) {
								StringBuilder message = new StringBuilder();

								ImageInFolderCompressorInput imfci = new ImageInFolderCompressorInput();
								imfci.FolderPath = new ZlpDirectoryInfo(result.Tag as string);
								imfci.Message = message;
								imfci.Lossy = true;

								ImageCompressor.CompressImagesInFolder(imfci);
							}
							return new BackgroundThreadActionResult();
						},
						(_, result, __) => {
							string msg = result.Tag as string;

							if (!string.IsNullOrEmpty(msg)) {
								ZpMainException ex = new ZpMainException(msg);
								throw ex;
							}
						},
						false,
						true
						));
				}

				#region Shop

				// The shop-key action depends on WantOnlineShop. The server-key action after the
				// region is offered for any loaded project.
				ShopSettingsController ssc = new ShopSettingsController(AppHost.MainHost.Instance.ShopContext);

				if (ssc.WantOnlineShop) {
					this.addActionToList(new WebProjectSimpleActionToPerform(
						wp,
						"Neuen Shop-Zugriffsschlüssel generieren",
						string.Empty,
						a => {
							// The warning box uses No as its default button. Continue is true only
							// when the user explicitly chooses Yes, and only then does the
							// background step generate the new key.
							DialogResult result = NorvoFen.Main.AppHost.MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
								Owner = _form,
								Text = "Wenn Sie jetzt einen neuen Schlüssel generieren, sind die bisherigen Bestellungen und Kunden im Shop nicht mehr sichtbar.",
								Caption = RuntimeBaseConfiguration.ApplicationTitle,
								Buttons = MessageBoxButtons.YesNo,
								Icon = MessageBoxIcon.Warning,
								DefaultButton = MessageBoxDefaultButton.Button2
							}
							.SetButtonText(DialogResult.Yes, "Schlüssel generieren")
							.SetButtonText(DialogResult.No, Resources.SR_Cancel));

							return new ForegroundThreadBeforeActionResult { Continue = result == DialogResult.Yes };
						},
						(a, b, c) => {
							new ShopSettingsController(AppHost.MainHost.Instance.ShopContext).GenerateNewServerApiKey();

							return
								new BackgroundThreadActionResult();
						},
						null,
						false,
						true
						));
				}

				// Same confirm-then-generate flow as the shop key, but it regenerates the server
				// backend key for this project.
				this.addActionToList(new WebProjectSimpleActionToPerform(
					wp,
					"Neuen Server-Zugriffsschlüssel generieren",
					string.Empty,
					a => {
						DialogResult result = NorvoFen.Main.AppHost.MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
							Owner = _form,
							Text = "Wenn Sie jetzt einen neuen Schlüssel generieren, sind die bisherigen Server-Einstellungen (z. B. Bewertungen im Bewertungs-Widget) nicht mehr sichtbar.",
							Caption = RuntimeBaseConfiguration.ApplicationTitle,
							Buttons = MessageBoxButtons.YesNo,
							Icon = MessageBoxIcon.Warning,
							DefaultButton = MessageBoxDefaultButton.Button2
						}
						.SetButtonText(DialogResult.Yes, "Schlüssel generieren")
						.SetButtonText(DialogResult.No, Resources.SR_Cancel));

						return new ForegroundThreadBeforeActionResult { Continue = result == DialogResult.Yes };
					},
					(a, b, c) => {
						new ServerBackendSettingsController(wp, AppHost.MainHost.Instance).GenerateNewServerApiKey();

						return
							new BackgroundThreadActionResult();
					},
					null,
					false,
					true
					));

				#endregion
			}
		}

		/// <summary>
		/// Returns true only when the action ran through its after step. It returns false when the
		/// user declines the confirmation or when the foreground-before step sets Continue to
		/// false. rawAction must be a wrapper added by addActionToList, or the cast throws.
		/// </summary>
		public bool PerformAction(object rawAction) {
			var action = (WebProjectSimpleActionToPerformWrapper)rawAction;
			bool result;

			// When NeedConfirm is false the short-circuit skips the question. Otherwise only an
			// explicit Yes proceeds, and the default button is No.
			if (!action.Action.NeedConfirm || AppHost.MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
					Owner = this._form,
					Text = "Möchten Sie die ausgewählte Aktion wirklich ausführen?",
					Caption = RuntimeBaseConfiguration.ApplicationTitle,
					Buttons = MessageBoxButtons.YesNo,
					Icon = MessageBoxIcon.Question,
					DefaultButton = MessageBoxDefaultButton.Button2
				}.SetButtonText(DialogResult.Yes, Resources.SR_Perform).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
				action.Action.ExecuteForegroundBeforeAction();

				// The run stops only on an explicit false. A null ForegroundBeforeResult makes the
				// comparison false, so execution continues.
				if (action.Action.ForegroundBeforeResult?.Continue == false) {
					result = false;
				}
				else {
					if (action.Action.HasBackgroundAction) {
						BackgroundWorkerLongProgressGuiParameters bwlpgp = new BackgroundWorkerLongProgressGuiParameters();
						// Cancelling the progress GUI reaches the action through the Cancelable
						// callback. It maps the worker's CancellationPending to CancelMode.Cancel,
						// and otherwise returns Continue.
						bwlpgp.Worker = (sender, a) => {
							BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender;
							action.Action.ExecuteBackgroundAction(new Cancelable(_ => bw.CancellationPending ? CancelMode.Cancel : CancelMode.Continue));
						};
						// The progress window appears only after DefaultShowDelay and only when
						// ShowProgress asks for it. Cancelable is the fallback cancellation mode
						// when the action sets none.
						bwlpgp.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
						bwlpgp.CallAsynchronWithGui = action.Action.ShowProgress;
						bwlpgp.CancellationMode = action.Action.CancellationMode.ToEnum(ProgressCancellationMode.Cancelable);
						bwlpgp.OwnerForm = this._form;

						// The progress GUI is created and disposed with an empty body. The after
						// step and the UI refresh follow its disposal.
						using (new BackgroundWorkerLongProgressGui(bwlpgp)) {
						}
					}

					// Runs even when there is no background step. Exceptions from the after step,
					// such as the compression message, propagate out of PerformAction.
					action.Action.ExecuteForegroundAfterAction();
					this._form.PerformUpdateUI(null);

					result = true;
				}
			}
			else {
				result = false;
			}

			return result;
		}

		/// <summary>
		/// The wrapper is what the list box stores and displays. PerformAction expects exactly this
		/// type back.
		/// </summary>
		private void addActionToList(WebProjectSimpleActionToPerform actionToPerform) {
			WebProjectSimpleActionToPerformWrapper actionWrapper = new WebProjectSimpleActionToPerformWrapper(actionToPerform);
			this._listBox.Items.Add(actionWrapper);
		}

		/// <summary>
		/// Its ToString returns the action's Name, which the list box uses as the visible entry
		/// text.
		/// </summary>
		internal class WebProjectSimpleActionToPerformWrapper {
			public WebProjectSimpleActionToPerformWrapper(WebProjectSimpleActionToPerform action) {
				this.Action = action;
			}

			internal WebProjectSimpleActionToPerform Action {
				get;
			}

			public override string ToString() {
				return this.Action.Name;
			}
		}

		/// <summary>
		/// Parent for confirmation boxes and file dialogs. Actions also set its DialogResult and
		/// DialogCloseAction, and PerformAction refreshes it after a completed run.
		/// </summary>
		private readonly OptionsForm _form;
		private readonly ListBoxWithoutFocusRectangle _listBox;
	}
}
