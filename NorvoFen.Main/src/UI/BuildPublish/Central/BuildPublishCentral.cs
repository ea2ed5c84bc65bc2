/*
 * Routes the preview and build/publish UI commands to a build/publish implementation and reports
 * their enabled state. The implementation is picked from the project's
 * AlwaysShowFullBuildPublishUI setting, created lazily on first use and replaced whenever the
 * project loads or general settings are stored. Each build command checks the page-count license,
 * marks the preview as building, ensures an implementation and passes it two lambdas: one shows a
 * before alert, the other shows a success alert only when its error is null and then refreshes the
 * preview. Static helpers assemble preview paths and URLs with page-id and rnd query pairs.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.RuntimeBusinessLogic.Rendering;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Data.Caching;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.WebServer;
using NorvoFen.Main.UI.BuildPublish.StatusIndicator;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.UI.Project.Accounting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Accounting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using Zeta.EnterpriseLibrary.Common.IO;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.BuildPublish.Central
{
	public class BuildPublishCentral : IUICommandRoutingTarget
	{
		/// <summary>
		/// Null until checkConnectImplementation or one of the event handlers assigns it. The
		/// lambdas passed to it read this field when they run, not when they are created, so if a
		/// reload swaps the implementation mid-operation the alerts are shown for the new instance.
		/// </summary>
		private BuildPublishCentralImplementationBase _implementation;

		#region construction

		public BuildPublishCentral()
		{
			// MainHost.Current.WebProject is dereferenced here, so it must already be set when
			// this object is constructed.
			UICommandRoutingEngine.Current.AddTarget(this);

			MainHost.Current.WebProject.Events.Loaded.Add(new EventHandler(webProject_Loaded));

			MainHost.Current.WebProject.SettingsGeneral.ItemStored += settings_ItemStored;
		}

		#endregion

		#region IUICommandRoutingTarget Members

		/// <summary>
		/// Returns WasProcessed with isEnabled set for the ten commands handled here, and
		/// ContinueRouting with isEnabled untouched for any other. Page generation and all build
		/// commands also require the main form to report idle background work. The configurable
		/// build and every build-and-publish command further require IsWebMaster, and server
		/// preview requires a project that was published at least once.
		/// </summary>
		UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
		{
			AppCommandStateContext commonUIStateContext = MainHost.Current.CommonUIStateContext;
			// These lookups run before any command test, so the main form must be a MainForm with
			// its page tree built even for commands that are routed onward.
			ExtendedPageTreeSelectionInformation pageTreeSelectionInfo = ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.SelectionInfo;

			bool isIdle = ((MainForm)MainHost.Current.ApplicationContext.MainForm).IsBackgroundRenderingPublishingIdle;

			if (command == AppCommandTypes.ShowPageInPreview)
			{
				isEnabled = commonUIStateContext.IsWebProjectLoaded && pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.GenerateCurrentPage)
			{
				isEnabled = commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebProjectLoaded && isIdle && pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.ShowWebsiteLocalPreview)
			{
				isEnabled = commonUIStateContext.IsWebProjectLoaded;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.ShowWebsiteServerPreview)
			{
				isEnabled = commonUIStateContext.IsWebProjectLoaded && MainHost.Current.WebProject.WasEverPublished;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildWebsiteSimple)
			{
				isEnabled = isIdle && commonUIStateContext.IsWebProjectLoaded;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildWebsiteComplete)
			{
				isEnabled = isIdle && commonUIStateContext.IsWebProjectLoaded;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildWebsiteConfigurable)
			{
				isEnabled = isIdle && commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebMaster;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildAndPublishWebsiteSimple)
			{
				isEnabled = isIdle  && commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebMaster;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildAndPublishWebsiteComplete)
			{
				isEnabled = isIdle && commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebMaster;

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildAndPublishWebsiteConfigurable)
			{
				isEnabled = isIdle  && commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebMaster;

				return UICommandResultInformation.WasProcessed;
			}

			return UICommandResultInformation.ContinueRouting;
		}

		UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
		{
			// No enabled-state check is repeated here, so a command reaching this method runs even
			// if CheckCommandEnabled would have disabled it.
			if (command == AppCommandTypes.ShowPageInPreview)
			{
				this.showPageInPreview(args.Values["page"] as WebPage);

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.GenerateCurrentPage)
			{
				// A page argument wins; otherwise the page-item value is used, and if that is also
				// null detectPageIntelligent falls back to the tree selection and then to the
				// first active global page.
				WebPage page = args.Values["page"] as WebPage;

				if (page != null)
				{
					this.generateCurrentPage(page);
				}
				else
				{
					this.generateCurrentPage(args.Values["page-item"] as WebPageItem);
				}

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.ShowWebsiteLocalPreview)
			{
				showWebsiteLocalPreview();

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.ShowWebsiteServerPreview)
			{
				showWebsiteServerPreview();

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildWebsiteSimple)
			{
				this.buildWebsiteSimple();

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildWebsiteComplete)
			{
				this.buildWebsiteComplete();

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildWebsiteConfigurable)
			{
				this.buildWebsiteConfigurable();

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildAndPublishWebsiteSimple)
			{
				this.buildAndPublishWebsiteSimple();

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildAndPublishWebsiteComplete)
			{
				this.buildAndPublishWebsiteComplete();

				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.BuildAndPublishWebsiteConfigurable)
			{
				this.buildAndPublishWebsiteConfigurable();

				return UICommandResultInformation.WasProcessed;
			}

			return UICommandResultInformation.ContinueRouting;
		}

		public void DoUpdateUI(UpdateUIInformation information)
		{
		}

		void IUICommandRoutingTarget.PerformUpdateUI(object userState)
		{
		}

		Control IUICommandRoutingTarget.ObservableControl
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region protected

		private void settings_ItemStored(object sender, EventArgs e)
		{
			this.connectImplementation();
		}

		private void webProject_Loaded(object sender, EventArgs e)
		{
			this.connectImplementation();
		}

		#endregion

		#region private

		private void checkConnectImplementation()
		{
			if (_implementation == null)
			{
				this.connectImplementation();
			}
		}

		private void connectImplementation()
		{
			// A new implementation is created on every call, even when the setting has not
			// changed; true selects the full-UI variant, false the background one that enqueues
			// operations.
			if (MainHost.Current.WebProject.SettingsGeneral.AlwaysShowFullBuildPublishUI)
			{
				_implementation = new BuildPublishCentralImplementationFullUI(this);
			}
			else
			{
				_implementation = new BuildPublishCentralImplementationBackground(this);
			}
		}

		private static void makePageBrowserPreviewUrl(out string previewFileOrHttpUrl, WebPage page)
		{
			// Uses the page's own project and the browser-preview flavor, and unlike
			// makePagePreviewUrl adds no query pairs.
			previewFileOrHttpUrl = page.WebProject.CompletePaths(PreviewHelper.DefaultLocalOutputUrlUnexpanded, page, new OutputInformation(OutputFlavor.InternetBrowserPreview));
		}

		private static void makePagePreviewUrl(out string previewFilePath, out string previewHttpUrl, WebPage page)
		{
			// Both values come from MainHost's current project rather than page.WebProject. Only
			// the HTTP URL gets query pairs and the file path is left as is, so "preview.html"
			// becomes "preview.html?page-id=42&rnd=<new guid>".
			previewHttpUrl = MainHost.Current.WebProject.CompletePaths(PreviewHelper.DefaultLocalPreviewUrlUnexpanded, page, new OutputInformation(OutputFlavor.ProgrammPreview));
			previewFilePath = MainHost.Current.WebProject.CompletePaths(MainHost.Current.WebProject.SettingsOutput.LocalPreviewFilePath, page, new OutputInformation(OutputFlavor.ProgrammPreview));

			previewHttpUrl = appendPageID(page, previewHttpUrl);

			previewHttpUrl = appendRandom(previewHttpUrl);
		}

		private static string appendPageID(IWebPage page, string url)
		{
			return appendPair(url, "page-id", page.ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Always appends a fresh rnd pair, with or without an anchor; see appendAnchor.
		/// </summary>
		public static string AppendAnchor(string url, string anchorName)
		{
			appendAnchor(ref url, anchorName);

			return url;
		}

		private static void appendAnchor(ref string previewFileOrHttpUrl, string anchorName)
		{
			// With no anchor only the rnd pair is added, and any trailing '#' stays in the URL.
			if (string.IsNullOrEmpty(anchorName))
			{
				previewFileOrHttpUrl = appendRandom(previewFileOrHttpUrl);

				return;
			}

			// Trailing '#' marks are stripped from the URL before the rnd pair is added, and
			// leading ones from the anchor, so "a.html?x=1#" with "#top" yields
			// "a.html?x=1&rnd=<guid>#top" with exactly one '#'.
			previewFileOrHttpUrl = string.Format("{0}#{1}", appendRandom(previewFileOrHttpUrl.TrimEnd('#')), anchorName.TrimStart('#'));
		}

		private static string appendRandom(string url)
		{
			// A new GUID on every call means the same page yields a different URL each time.
			return appendPair(url, "rnd", Guid.NewGuid().ToString());
		}

		private static string appendPair(string url, string name, string value)
		{
			// Null or empty URLs come back unchanged, with no pair added.
			if (string.IsNullOrEmpty(url))
			{
				return url;
			}

			// Trailing '?' and '&' are trimmed first so the separator is not doubled: "p.html?"
			// becomes "p.html?rnd=…" and "p.html?a=1&" becomes "p.html?a=1&rnd=…". The choice
			// between '?' and '&' depends only on whether a '?' remains anywhere in the URL.
			url = url.TrimEnd('?', '&');

			if (url.Contains("?"))
			{
				url += string.Format("&{0}={1}", name, value);
			}
			else
			{
				url += string.Format("?{0}={1}", name, value);
			}

			return url;
		}

		private static WebPage detectPageIntelligent(WebPage page, WebPageItem pageItem)
		{
			// Fallback order: the given page, then the page owning pageItem, then the tree's
			// selected page, then the first active global page of the folder behind the first
			// child of the tree's first root node.
			if (page == null && pageItem != null)
			{
				page = pageItem.Page;
			}

			if (page == null)
			{
				page = ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.SelectedPage;
			}

			if (page == null)
			{
				// Requires the tree to have a root node with at least one child; otherwise the
				// Nodes indexer throws.
				int customPagesFolderID = ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.GetPageIDForNode(((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.Nodes[0].Nodes[0]);

				WebProjectFolder custPageFolder = MainHost.Current.WebProject.PageManager.GetProjectFolderByID(customPagesFolderID, DataCacheUsage.None);

				page = MainHost.Current.WebProject.PageManager.GetFirstGlobalPage(custPageFolder, PageRetrieveActiveMode.OnlyActive, PageRetrieveVisibilityMode.All);
			}

			return page;
		}

		private void showPageInPreview(WebPage page)
		{
			// When the preview tab is hidden nothing happens, not even generation.
			if (((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.IsPreviewVisible)
			{
				this.coreUpdateIntegratedPreview(page, null);
			}
		}

		private void coreUpdateIntegratedPreview(WebPage page, string anchorName)
		{
			string previewFilePath;
			string previewHttpUrl;

			makePagePreviewUrl(out previewFilePath, out previewHttpUrl, page);

			MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;

			// The page is regenerated when its preview file is missing or it is marked affected
			// but not yet generated; otherwise the existing file is shown at once, with no build
			// and no alerts.
			if (!ZlpIOHelper.FileExists(previewFilePath) || page.PreviewBuildState == PageBuildState.WasAffectedButNotYetGenerated)
			{
				mainForm.AreaTabControl.PreviewControl.ShowBuildStarted();

				this.checkConnectImplementation();

				_implementation.GeneratePage(page,
					new OutputInformation(OutputFlavor.ProgrammPreviewGeneration),
					() =>
					{
						new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeGeneratePreview);
					},
					(error) =>
					{
						// On failure the rendering error view replaces the preview; the file is
						// shown only after a successful generation.
						if (error == null)
						{
							new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessGeneratePreview);

							mainForm.AreaTabControl.PreviewControl.ShowFile(previewFilePath, previewHttpUrl, false, anchorName);
						}
						else
						{
							mainForm.AreaTabControl.PreviewControl.ShowRenderingError(page);
						}
					});
			}
			else
			{
				mainForm.AreaTabControl.PreviewControl.ShowFile(previewFilePath, previewHttpUrl, false, anchorName);
			}

		}

		private void generateCurrentPage(WebPageItem pageItem)
		{
			// Unlike the build commands, both page generators run their whole body inside
			// FormHelper.SyncInvoke on the main form.
			FormHelper.SyncInvoke(MainHost.Current.ApplicationContext.MainForm,
				(MethodInvoker)delegate()
				{
					MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;

					mainForm.CheckInformHasModuleLicenseCodePageCount();

					mainForm.AreaTabControl.PreviewControl.ShowBuildStarted();

					this.checkConnectImplementation();

					// pageItem may be null, in which case detectPageIntelligent chooses the page
					// from the tree.
					_implementation.GeneratePage(detectPageIntelligent(null, pageItem), 
						new OutputInformation(OutputFlavor.ProgrammPreviewGeneration),
						() =>
						{
							new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeGeneratePage);
						}, 
						(error) =>
						{
							if (error == null)
							{
								new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessGeneratePage);
							}

							// Runs whether or not generation failed, passing the anchor made from
							// pageItem, while the page overload below passes an empty string.
							mainForm.AreaTabControl.CheckDoUpdatePreview(RenderingHelper.MakeAnchor(pageItem));
						});
				});
		}

		private void generateCurrentPage(WebPage page)
		{
			FormHelper.SyncInvoke(MainHost.Current.ApplicationContext.MainForm,
				(MethodInvoker)delegate()
				{
					((MainForm)MainHost.Current.ApplicationContext.MainForm).CheckInformHasModuleLicenseCodePageCount();

					((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.PreviewControl.ShowBuildStarted();

					this.checkConnectImplementation();

					_implementation.GeneratePage(page, 
						new OutputInformation(OutputFlavor.ProgrammPreviewGeneration),
						() =>
						{
							new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeGeneratePage);
						},
						(error) =>
						{
							if (error == null)
							{
								new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessGeneratePage);
							}

							((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(String.Empty);
						});
				});
		}

		private static void openCurrentPageInBrowser()
		{
			MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;

			mainForm.CheckInformHasModuleLicenseCodePageCount();

			string url;
			// The tree selection is passed as the page, so the fallbacks in detectPageIntelligent
			// apply when nothing is selected.
			makePageBrowserPreviewUrl(out url, detectPageIntelligent(mainForm.PageTreeControl.TreeView.SelectedPage, null));

			MainHost.Current.ShellExecute(url);
		}

		private static void showWebsiteLocalPreview()
		{
			openCurrentPageInBrowser();
		}

		private static void showWebsiteServerPreview()
		{
			// An invalid address raises a MessageBoxException with an OK button and an asterisk
			// icon instead of opening anything.
			if (WebProjectSettingsGeneral.IsValidWwwAddress(MainHost.Current.WebProject.SettingsGeneral.WwwAddress))
			{
				MainHost.Current.ShellExecute(MainHost.Current.WebProject.SettingsGeneral.WwwAddress);
			}
			else
			{
				throw new MessageBoxException(Properties.Resources.BuildPublishCentral_showWebsiteServerPreview_Please_enter_a_WWW_address_for_your_website_in_the__Set_up_website_appearance__dialog_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// The build commands share one order: license check, build-started display, implementation
		/// lookup, then the call. The preview refresh with null runs after success or failure.
		/// </summary>
		private void buildWebsiteSimple()
		{
			((MainForm)MainHost.Current.ApplicationContext.MainForm).CheckInformHasModuleLicenseCodePageCount();

			((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.PreviewControl.ShowBuildStarted();

			this.checkConnectImplementation();

			_implementation.BuildWebsiteSimple(
				() =>
				{
					new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeBuildWebsiteSimple);
				},
				(error) =>
				{
					if (error == null)
					{
						new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessBuildWebsiteSimple);
					}

					((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null);
				});
		}

		private void buildWebsiteComplete()
		{
			((MainForm)MainHost.Current.ApplicationContext.MainForm).CheckInformHasModuleLicenseCodePageCount();

			((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.PreviewControl.ShowBuildStarted();

			this.checkConnectImplementation();

			_implementation.BuildWebsiteComplete(
				() =>
				{
					new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeBuildWebsiteComplete);
				}, 
				(error) =>
				{
					if (error == null)
					{
						new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessBuildWebsiteComplete);
					}

					((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null);
				});
		}

		private void buildWebsiteConfigurable()
		{
			((MainForm)MainHost.Current.ApplicationContext.MainForm).CheckInformHasModuleLicenseCodePageCount();

			((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.PreviewControl.ShowBuildStarted();

			this.checkConnectImplementation();

			_implementation.BuildWebsiteConfigurable(
				() =>
				{
					new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeBuildWebsiteConfigurable);
				}, 
				(error) =>
				{
					if (error == null)
					{
						new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessBuildWebsiteConfigurable);
					}

					((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null);
				});
		}

		private void buildAndPublishWebsiteSimple()
		{
			((MainForm)MainHost.Current.ApplicationContext.MainForm).CheckInformHasModuleLicenseCodePageCount();

			// Runs before the build-started display, so a cancelled login throws
			// CancelOperationException before the preview changes or any operation is started.
			ensurePublishSettingsPresent();

			((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.PreviewControl.ShowBuildStarted();

			this.checkConnectImplementation();

			_implementation.BuildAndPublishWebsiteSimple(
				() =>
				{
					new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeBuildAndPublishWebsiteSimple);
				},
				(error) =>
				{
					if (error == null)
					{
						new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteSimple);
					}

					((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null);
				});
		}

		private void buildAndPublishWebsiteComplete()
		{
			((MainForm)MainHost.Current.ApplicationContext.MainForm).CheckInformHasModuleLicenseCodePageCount();

			ensurePublishSettingsPresent();

			((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.PreviewControl.ShowBuildStarted();

			this.checkConnectImplementation();

			_implementation.BuildAndPublishWebsiteComplete(
				() =>
				{
					new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeBuildAndPublishWebsiteComplete);
				}, 
				(error) =>
				{
					if (error == null)
					{
						new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteComplete);
					}

					((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null);
				});
		}

		private void buildAndPublishWebsiteConfigurable()
		{
			((MainForm)MainHost.Current.ApplicationContext.MainForm).CheckInformHasModuleLicenseCodePageCount();

			ensurePublishSettingsPresent();

			((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.PreviewControl.ShowBuildStarted();

			this.checkConnectImplementation();

			_implementation.BuildAndPublishWebsiteConfigurable(
				() =>
				{
					new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.BeforeBuildAndPublishWebsiteConfigurable);
				}, 
				(error) =>
				{
					if (error == null)
					{
						new BuildPublishAlertController().CheckShowAlert(_implementation, BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteConfigurable);
					}

					((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null);
				});
		}

		private static void ensurePublishSettingsPresent()
		{
			// The login dialog is shown only in non-blocking GUI mode, with a primary publishing
			// server of the protocol tested below and login settings that fail the syntax check;
			// in any other case this method returns at once.
			if (MainHost.Current.IsNonblockingGui)
			{
				WebPublishingServer publishingServer = MainHost.Current.WebProject.SettingsPublishing.PrimaryPublishingServer;

				if (publishingServer != null)
				{
					if (publishingServer.WebPublishingProtocol == WebPublishingProtocolType.ZetaExtran)
					{
						bool isSyntacticallyValid = NorvoFenOnlineModulesLoginController.IsSyntacticallyCorrect(MainHost.Current.WebProject.SettingsGeneral);

						if (!isSyntacticallyValid)
						{
							using (OnlineModulesLoginForm dlg = new OnlineModulesLoginForm())
							{
								DialogResult result = dlg.ShowDialog(MainHost.Current.ApplicationContext.MainForm);

								// Only Cancel aborts; any other dialog result continues, even if
								// the settings would still fail the syntax check.
								if (result == DialogResult.Cancel)
								{
									throw new CancelOperationException(NorvoFen.Main.Properties.Resources.BuildPublishCentral_ensurePublishSettingsPresent_User_has_cancelled_log_in_process_);
								}
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
