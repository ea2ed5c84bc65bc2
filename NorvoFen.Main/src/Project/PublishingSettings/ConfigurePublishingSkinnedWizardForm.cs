/*
 * Runs a multi-page dialog that edits the project's publishing server. At load it clones the
 * stored server into one working object, and every protocol page validates its input and writes
 * into that shared object. A connection test then decides between the error page and the success
 * page. The Next and Previous handlers pick the target page from the current page and the
 * chooser's protocol. SelectedTabPageChanging validates the page being left and initializes the
 * page being entered once, and SelectedTabPageChanged starts the test, while DoUpdateUI sets the
 * footer buttons for each page. storeObjectAndExit writes the server and address back to the
 * project, marks all pages dirty, regenerates copy jobs and stores the settings; it runs on
 * closing from the success page or when the user chooses to store after a failed test.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing.ProducerHosting;
using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting.Rendering;
using NorvoFen.RuntimeGui.MiscControls;
using Logger = EltaTor.Logging.Logger;
using EltaTor.Common;

namespace NorvoFen.Main.Project.PublishingSettings
{
	/// <summary>
	/// The form itself is the IWwwAddressHolder handed to each page, so pages read and write the
	/// web address through this form rather than through the project settings.
	/// </summary>
	public class ConfigurePublishingSkinnedWizardForm : DevExpressXtraFormBase, IWwwAddressHolder
	{
		/// <summary>
		/// Stays null until the test page has been entered once; the error page's Previous branch
		/// navigates to whatever it holds.
		/// </summary>
		DevExpress.XtraTab.XtraTabPage _cameFromToTest;
		/// <summary>
		/// The single server object that every page writes into and that the test runs against;
		/// storeObjectAndExit assigns this object to the project.
		/// </summary>
		WebPublishingServer _currentConfiguredWebPublishingServer;
		MyHyperLinkEdit     _hyperLinkEdit1;
		MyHyperLinkEdit     _hyperLinkEdit2;
		/// <summary>
		/// Null when the project had no server; otherwise InitiallyFillLists makes the working
		/// server this same object reference, so page edits show through both fields.
		/// </summary>
		WebPublishingServer _initialWebPublishingServer;
		/// <summary>
		/// Computed once at load; besides choosing the first-run start page, it makes Previous on
		/// FTP1 return to FTP0 instead of the chooser.
		/// </summary>
		bool                _isOnlyTordaLorConfigured;
		/// <summary>
		/// Set by Next and cleared by Previous and by the footer links; SelectedTabPageChanging
		/// validates the page being left only while it is true.
		/// </summary>
		bool                _validationEnabled;
		/// <summary>
		/// Set once the chooser page has been shown; DoUpdateUI uses it to decide whether Previous
		/// is visible on the FileCopy, hosting and PHP entry pages.
		/// </summary>
		bool                _wasEverOnChoosePage;
		/// <summary>
		/// Page contents that already received the server, the address holder and their Initialize
		/// call; checkInitializePage checks it so each content is initialized at most once per
		/// dialog.
		/// </summary>
		readonly List<IWspWizardPageContent> _initializedPages = new List<IWspWizardPageContent>();

		/// <summary>
		/// Stays null in design mode; at runtime the TestingFinished handler may replace its text
		/// with a warning.
		/// </summary>
		readonly WizardSuccessUserControlSimple _successControl;

		private IContainer components = null;
		private MyWizardTabControl wizardControl;
		private MyWizardTabPage wizardPageChooseProtocol;
		private MyWizardTabPage wizardPageConfigurationFTP1;
		private MyWizardTabPage wizardPageConfigurationTest;
		private MyWizardTabPage wizardPageError;
		private MyWizardTabPage wizardPageSuccess;
		private MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private MyWizardTopHeaderPanelControl wizardTopPanel;
		private WSPProtocolChooserDetailPageControl wspProtocolChooserDetailPageControl;
		private WSPConnectionDetailsFtpPage wspConnectionDetailsFTPPage;
		private MyWizardTabPage wizardPageConfigurationFTP2;
		private MyWizardTabPage wizardPageConfigurationFTP3;
		private MyWizardTabPage wizardPageConfigurationSFTP1;
		private MyWizardTabPage wizardPageConfigurationFileCopy;
		private WSPConnectionDetailsAdvancedFTPPage1 wspConnectionDetailsFTPAdvancedPage1;
		private WSPConnectionDetailsAdvancedFTPPage2 wspConnectionDetailsFTPAdvancedPage2;
		private WSPConnectionDetailsAdvancedSFTPPage1 wspConnectionDetailsSFTPAdvancedPage1;
		private WSPConnectionDetailsFileCopyPage wspConnectionDetailsFileCopyPage;
		private MyWizardTabPage wizardPageConfigurationZPHosting;
		private WSPConnectionDetailsProducerHostingPage wspConnectionDetailsProducerHostingPage;
		private WSPConnectionDetailsPhpFileTransferPage wspConnectionDetailsPhpFileTransferPage;
		private WSPConnectionTestPage wspConnectionTestPage;
		private MyWizardTabPage wizardPageConfigurationFTP0;
		private WSPConnectionDetailsAskFtpOrNoFtpPage wspConnectionDetailsAskFtpOrNoFtpPage;
		private WSPConnectionErrorPage wspConnectionErrorPage;
		private MyWizardTabPage wizardPageConfigurationPhpFileTransfer;
		FormTopHorizontalLine formTopHorizontalLine;
		private MyWizardTabPage wizardPageConfigurationSFTP2;
		private WSPConnectionDetailsAdvancedSFTPPage2 wspConnectionDetailsSFTPAdvancedPage2;

		/// <summary>
		/// InitializeComponent must run first, because the handlers attached below refer to
		/// controls it creates.
		/// </summary>
		public ConfigurePublishingSkinnedWizardForm()
			{
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode)
				{
				// The success control is only built at runtime, because the designer has no
				// project or host.
				_successControl = WizardSuccessUserControlSimple.PutInto(wizardPageSuccess, "Erfolgreich konfiguriert");
				// The link exists only in the warning text set by ChangeText, so this handler is
				// reached only after a passed test whose capability check failed.
				_successControl.LinkClicked += (a, b)
					=> HighLevelWebServerCapabilitiesTester.HandleResult(wspConnectionTestPage.CapabilitiesResult, this);

				// When the test ends, the wizard moves to the error or success page. A passed
				// connection whose capability check failed still counts as success, but with a
				// warning text.
				wspConnectionTestPage.TestingFinished += delegate
					{
					// Setting the page goes through SelectedTabPageChanging; for the error page
					// that handler connects the failure message and the two callbacks.
					wizardControl.SelectedTabPage = wspConnectionTestPage.TestFailed ? wizardPageError : wizardPageSuccess;

					// 서버 요구사항(archive extraction 등)이 만족하지 못한 경우 성공 페이지 텍스트만 변경
					if (!wspConnectionTestPage.TestFailed)
						if (!wspConnectionTestPage.CapabilitiesResult.IsSuccessful())
							{
							_successControl.ChangeText("Erfolgreich konfiguriert.\r\n\r\n" + "<b>⚠️ Serveranforderungen <a href=erroneous>nicht erfüllt</a>.</b>");
							}
					};
				}
			}

		/// <summary>
		/// This reads MainHost on every access, so it always follows the currently open project.
		/// </summary>
		static WebProject webProject => MainHost.Instance.Project;

		/// <summary>
		/// Read at load to compute _isOnlyTordaLorConfigured and written in storeObjectAndExit;
		/// being static, it always works on the project MainHost currently holds.
		/// </summary>
		static bool didManuallyChooseProtocolBefore
			{
			// The flag lives in the project's dynamic settings and is read back through
			// ConvertHelper.
			get => ConvertHelper.ToBoolean(webProject.SettingsDynamic["didManuallyChoosePublishProtocol"]);
			set => webProject.SettingsDynamic["didManuallyChoosePublishProtocol"] = value;
			}

		/// <summary>
		/// Only forwards to the FTP entry page control; no navigation or other state of this form
		/// is touched.
		/// </summary>
		public void CheckShowFtpFolderChooser()
			{
			wspConnectionDetailsFTPPage.CheckShowFtpFolderChooser();
			}

		/// <summary>
		/// The link is created on first use and added to the footer, centered vertically. For an
		/// inner height of 40 and a link height of 20, Top is (40 - 20) / 2 = 10.
		/// </summary>
		MyHyperLinkEdit hyperLinkEdit1
			{
			get
				{
				// Created lazily on first access, so even setting Visible or ForeColor adds the
				// link to the footer panel.
				if (_hyperLinkEdit1 == null)
					{
					this._hyperLinkEdit1 = new MyHyperLinkEdit();
					myWizardFooterPanelControl1.InnerPanel.Controls.Add(this._hyperLinkEdit1);
					this._hyperLinkEdit1.BackColor = System.Drawing.Color.Transparent;
					this._hyperLinkEdit1.Left = 10;
					this._hyperLinkEdit1.Top = (myWizardFooterPanelControl1.InnerPanel.ClientSize.Height - _hyperLinkEdit1.Height) / 2;
					this._hyperLinkEdit1.Text = "LINK1";
					// The handler navigates to the page stored in Tag, so Tag must hold a tab page
					// before the link is clicked.
					this._hyperLinkEdit1.OpenLink += this.hyperLinkEdit1_OpenLink;
					}
				return _hyperLinkEdit1;
				}
			}

		/// <summary>
		/// Same lazy creation as hyperLinkEdit1, placed at Left 20 and wired to its own click
		/// handler.
		/// </summary>
		MyHyperLinkEdit hyperLinkEdit2
			{
			get
				{
				if (_hyperLinkEdit2 == null)
					{
					this._hyperLinkEdit2 = new MyHyperLinkEdit();
					myWizardFooterPanelControl1.InnerPanel.Controls.Add(this._hyperLinkEdit2);
					this._hyperLinkEdit2.BackColor = System.Drawing.Color.Transparent;
					this._hyperLinkEdit2.Left = 20;
					this._hyperLinkEdit2.Top = (myWizardFooterPanelControl1.InnerPanel.ClientSize.Height - _hyperLinkEdit2.Height) / 2;
					this._hyperLinkEdit2.Text = "LINK2";
					this._hyperLinkEdit2.OpenLink += this.hyperLinkEdit2_OpenLink;
					}
				return _hyperLinkEdit2;
				}
			}

		/// <summary>
		/// Filled from the project at load, cleared on the first-run path, edited by the pages
		/// through the holder, and written back to the project only in storeObjectAndExit.
		/// </summary>
		string IWwwAddressHolder.WwwAddress { get; set; }

		/// <summary>
		/// Decides the start page: the FTP0 question page on first run, otherwise the entry page
		/// for the configured protocol. Selecting a page raises the page-change events, which
		/// initialize that page, so the working server has to exist before the selection happens.
		/// </summary>
		protected override void InitiallyFillLists()
			{
			base.InitiallyFillLists();

			//현在 관리中於 공개 서버를 읽읍니다.
			_initialWebPublishingServer = webProject.SettingsPublishing.PublishingServer?.Clone(webProject);
			_currentConfiguredWebPublishingServer = _initialWebPublishingServer;
			// && binds tighter than ||, so this is true when no server is configured, or when the
			// server uses ZpHosting and the user never picked a protocol by hand.
			_isOnlyTordaLorConfigured   = _currentConfiguredWebPublishingServer == null || _currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.ZpHosting && !didManuallyChooseProtocolBefore;
			// Pages always need a server object to write into, so a missing one starts out as
			// plain FTP.
			if (_currentConfiguredWebPublishingServer == null) _currentConfiguredWebPublishingServer = new WebPublishingServer(webProject) { WebPublishingProtocol = WebPublishingProtocolType.Ftp };

			// プロジェクトの web アドレスを読み込みます。
			((IWwwAddressHolder)this).WwwAddress = webProject.SettingsGeneral.WwwAddress;

			// 조건付: 설명 페이지를 생략합니다.
			if (_isOnlyTordaLorConfigured && !webProject.SettingsPublishing.DidEverShowPublishDialogSuccessfully)
				{
				// The protocol is forced to FTP even if a hosting server was stored, and the
				// address is cleared so the user enters it anew.
				_currentConfiguredWebPublishingServer.WebPublishingProtocol = WebPublishingProtocolType.Ftp;
				((IWwwAddressHolder)this).WwwAddress                        = null;
				wizardControl.SelectedTabPage = wizardPageConfigurationFTP0;
				// Reading hyperLinkEdit2 creates it here, while hyperLinkEdit1 is not created at
				// all on this path.
				hyperLinkEdit2.ForeColor      = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
				}
			else
				{
				// For FTP variants this also relabels the shared pages, and an unknown protocol
				// throws before any page is shown.
				wizardControl.SelectedTabPage = getEntryConfigurationPageForProtocol(_currentConfiguredWebPublishingServer.WebPublishingProtocol);
				hyperLinkEdit1.Text           = Properties.Resources.NewConfiguration;
				hyperLinkEdit1.Visible        = true;
				// This link leads back to the chooser to start a new configuration.
				hyperLinkEdit1.Tag            = wizardPageChooseProtocol;
				hyperLinkEdit1.ForeColor      = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
				// Only the new-configuration link is offered on this path.
				hyperLinkEdit2.Visible        = false;
				hyperLinkEdit2.ForeColor      = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
				}

			// 新載入 프로토콜 선택기 페이지 컨트롤
			wspProtocolChooserDetailPageControl.CurrentWebPublishingServer = _initialWebPublishingServer;
			}

		/// <summary>
		/// Example: Sftp returns FTP1 retitled "SFTP", while FileCopy returns its own page and
		/// leaves the FTP page titles as they were.
		/// </summary>
		XtraTabPage getEntryConfigurationPageForProtocol(WebPublishingProtocolType protocol)
			{
			switch (protocol)
				{
				case WebPublishingProtocolType.Ftp:
					// FTP1 to FTP3 are shared by FTP, FTPS and SFTP, so their titles are relabeled
					// for the chosen protocol each time.
					wizardPageConfigurationFTP1.Text = "FTP";
					wizardPageConfigurationFTP2.Text = "FTP, erweitert";
					wizardPageConfigurationFTP3.Text = "FTP, erweitert";
					return wizardPageConfigurationFTP1;

				case WebPublishingProtocolType.FtpOverSsl:
					wizardPageConfigurationFTP1.Text = "FTP mit SSL";
					wizardPageConfigurationFTP2.Text = "FTP mit SSL, erweitert";
					wizardPageConfigurationFTP3.Text = "FTP mit SSL, erweitert";
					return wizardPageConfigurationFTP1;

				case WebPublishingProtocolType.Sftp:
					wizardPageConfigurationFTP1.Text = "SFTP";
					wizardPageConfigurationFTP2.Text = "SFTP, erweitert";
					wizardPageConfigurationFTP3.Text = "SFTP, erweitert";
					return wizardPageConfigurationFTP1;

				case WebPublishingProtocolType.FileCopy:
					return wizardPageConfigurationFileCopy;

				case WebPublishingProtocolType.ZpHosting:
					return wizardPageConfigurationZPHosting;

				case WebPublishingProtocolType.PhpFileTransfer:
					return wizardPageConfigurationPhpFileTransfer;

				default:
					// Every protocol must map to an entry page. An unknown value stops the wizard
					// here.
					throw new ArgumentOutOfRangeException(nameof(protocol), protocol, "Unbekanntes Protokoll.");
				}
			}

		/// <summary>
		/// Skips in the designer, while the application exits, and when the controller declines the
		/// update; otherwise resets the footer and applies each page's button rules.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
			{
			if (DesignModeHelper.IsDesignMode) return;
			if (MainHost.Instance.IsExiting) return;
			if (!UuiController.ShouldProcess(information)) return;

			base.DoUpdateUI(information);

			// ResetButtons runs first, so each branch below only changes what differs from the
			// reset state.
			wizardControl.ResetButtons();

			wizardTopPanel.Visible = MyWizardExtensions.WantShowTopWizardPanel(wizardControl.SelectedTabPage);

			// SelectedTabPageChanging passes the target page as UserState, so the buttons are set
			// for the page being entered before the selection actually switches.
			XtraTabPage currentTabPage = information.UserState as XtraTabPage ?? wizardControl.SelectedTabPage;
			if (currentTabPage == wizardPageChooseProtocol)
				{
				// The chooser is the first page, so Previous is hidden there.
				wizardControl.PreviousButton.Visible = false;
				wizardControl.NextButton.Enabled     = true;
				}
			else if (currentTabPage == wizardPageConfigurationFTP0)
				{
				wizardControl.PreviousButton.Visible = _wasEverOnChoosePage;
				wizardControl.PreviousButton.Visible = false;
				// Next is hidden on FTP0; leaving it is up to its content, which can raise
				// OtherProtocolClick.
				wizardControl.NextButton.Visible     = false;
				}
			else if (currentTabPage == wizardPageConfigurationFTP1)
				{
				wizardControl.PreviousButton.Visible = true;
				wizardControl.NextButton.Enabled     = true;
				}
			else if (currentTabPage == wizardPageConfigurationFTP2)
				{
				wizardControl.PreviousButton.Enabled = true;
				wizardControl.NextButton.Enabled     = true;
				}
			else if (currentTabPage == wizardPageConfigurationFTP3)
				{
				wizardControl.PreviousButton.Enabled = true;
				wizardControl.NextButton.Enabled     = true;
				}
			else if (currentTabPage == wizardPageConfigurationSFTP1)
				{
				wizardControl.PreviousButton.Enabled = true;
				wizardControl.NextButton.Enabled     = true;
				}
			else if (currentTabPage == wizardPageConfigurationSFTP2)
				{
				wizardControl.PreviousButton.Enabled = true;
				wizardControl.NextButton.Enabled     = true;
				}
			else if (currentTabPage == wizardPageConfigurationFileCopy)
				{
				// Previous on these pages leads to the chooser, so it is shown only after the
				// chooser was visited in this dialog.
				wizardControl.PreviousButton.Visible = _wasEverOnChoosePage;
				}
			else if (currentTabPage == wizardPageConfigurationZPHosting)
				{
				wizardControl.PreviousButton.Visible = _wasEverOnChoosePage;
				}
			else if (currentTabPage == wizardPageConfigurationPhpFileTransfer)
				{
				wizardControl.PreviousButton.Visible = _wasEverOnChoosePage;
				}
			else if (currentTabPage == wizardPageConfigurationTest)
				{
				// Both navigation buttons are hidden during the test; when it ends, the
				// TestingFinished handler switches to the error or success page.
				wizardControl.PreviousButton.Visible = false;
				wizardControl.NextButton.Visible     = false;
				}
			else if (currentTabPage == wizardPageError)
				{
				wizardControl.PreviousButton.Enabled = true;
				// From the error page the only way on is Previous, back to the page recorded in
				// _cameFromToTest.
				wizardControl.NextButton.Enabled     = false;
				}
			else if (currentTabPage == wizardPageSuccess)
				{
				wizardControl.PreviousButton.Visible = false;
				wizardControl.NextButton.Visible     = false;
				// Cancel is relabeled Close here; its click handler stores the configuration when
				// the success page is current.
				wizardControl.CancelButton.Text      = Properties.Resources.Close;
				}
			else throw new ZpMainException();
			}

		/// <summary>
		/// The new server and address are assigned first, so the dirty marking, job generation and
		/// storing below all see the new settings.
		/// </summary>
		void storeObjectAndExit()
			{
			webProject.SettingsPublishing.PublishingServer = _currentConfiguredWebPublishingServer;
			webProject.SettingsGeneral.WwwAddress          = ((IWwwAddressHolder)this).WwwAddress;

			// The stored flag is replaced by whether the user changed the protocol in this
			// session.
			didManuallyChooseProtocolBefore = wspProtocolChooserDetailPageControl.DidManuallyChangeProtocol;

			// Webコンテンツの生成をしなおす。
			var wurdg = new UrlRewritingRenderingGenerator(webProject, null, null, null);
			// The latest build date is reset to DateTime.MinValue on this generator.
			wurdg.LatestBuildDate = DateTime.MinValue;

			// 全てのページを何をしてもリビルドさせなくてはならない
			webProject.DependencyManager.SetAllPagesDirty("Veröffentlichungs-Konfigurations-Assistent wurde erfolgreich abgeschlossen.",
			                                                 PageSetDirtyMode.Modified | PageSetDirtyMode.PublishSettingChanged);

			// やらなくちゃならない仕事もリフレッシュ
			RenderFileOperationManager renderFileOperationManager = new RenderFileOperationManager(MainHost.Instance, webProject, StoreInformation.All);
			// Copy jobs are generated against the new server and each one is stored.
			renderFileOperationManager.GenerateTodoJobCopyAll().ForEach(j => j.Store());

			// ここまでくれば概ね完了
			webProject.SettingsGeneral.Store();
			// The publishing settings now hold the new server, and they are stored before the
			// asynchronous fetch below reads its hosting subdomain.
			webProject.SettingsPublishing.Store();

			// ホスティングサーバーの情報を非同期で取得します。
			new ProducerHostingServerInformationFetcher(webProject).FetchAsynchronously(ZetaAsync.AsynchronousMode.ThreadPool, webProject.SettingsPublishing.PublishingServer.ProducerHostingSettings.DesiredSubdomain);

			DialogResult = DialogResult.OK;
			Close();
			}


		/// <summary>
		/// Requires each page to have at least one child control, the first being its content;
		/// pages whose first child is not IWspWizardPageContent are left alone.
		/// </summary>
		static void checkUpdatePage(Control wizardPage)
			{
			// ページが IWspWizardPageContent であれば、UI を更新するよう指示する。
			if (wizardPage.Controls[0] is not IWspWizardPageContent iwizardPageContent) return;
			iwizardPageContent.PerformUpdateUI();
			}

		/// <summary>
		/// Direction is judged by comparing the pages' TabIndex values, not their order in the tab
		/// list; a change with no previous page is always allowed.
		/// </summary>
		static bool checkCanNext(TabPageChangedEventArgs args)
			{
			// 前へ進む場合、前のページに次へ進んでよいか確認する。
			if (args.PrevPage != null && args.PrevPage.TabIndex < args.Page.TabIndex)
				{
				// Pages whose content does not implement IWspWizardPageContent never block moving
				// on.
				if (args.PrevPage.Controls[0] is not IWspWizardPageContent iwizardPageContent) return true;
				return iwizardPageContent.OnWantNext();
				}
			return true;
			}

		/// <summary>
		/// 지정된 Wizard 페이지의 콘텐츠를 초기화하는 방법을 설명합니다.
		/// 초기화되면 UI 업데이트가 수행됩니다.
		/// </summary>
		/// <param name="wizardPage">관련된 Wizard 페이지</param>
		/// <seealso cref="checkUpdatePage" />
		/// <seealso cref="IWspWizardPageContent.Initialize" />
		void checkInitializePage(Control wizardPage)
			{
			// まだ初期化されていない IWspWizardPageContent のページだけを初期化する。
			if (wizardPage.Controls[0] is not IWspWizardPageContent iwizardPageContent
				|| _initializedPages.Contains(iwizardPageContent)
				) return;

			// The content is recorded before Initialize runs, so a page change triggered during
			// Initialize does not initialize the same content a second time.
			_initializedPages.Add(iwizardPageContent);
			// Every page gets the same server object, so values one page writes are seen by later
			// pages and by the test.
			iwizardPageContent.PublishingServer = _currentConfiguredWebPublishingServer;
			iwizardPageContent.WwwAddressHolder = this;
			// Initialize runs after PublishingServer and WwwAddressHolder are set, so the page can
			// read both while filling its controls.
			iwizardPageContent.Initialize();
			iwizardPageContent.PerformUpdateUI();
			}

		private void ConfigurePublishingWizardForm_Load(object sender, EventArgs e)
			{
			CenterToParent();

			// Lists are filled before controls so the start page and working server exist before
			// any page reads them.
			InitiallyFillLists();
			FillItemToControls();
			// The first button layout is applied only after the start page and the controls are
			// filled.
			base.PerformUpdateUI();
			}

		private void ConfigurePublishingWizardForm_FormClosing(object sender, FormClosingEventArgs e)
			{
			// While the test is running, a user close is refused and DialogResult is reset so the
			// dialog stays open.
			if (e.CloseReason == CloseReason.UserClosing)
				{
				if (wizardControl.SelectedTabPage == wizardPageConfigurationTest && wspConnectionTestPage.IsWorking)
					{
					e.Cancel     = true;
					DialogResult = DialogResult.None;
					return;
					}
				}

			// For any other close reason during a running test, the background worker is asked to
			// stop before the form goes away.
			if (wizardControl.SelectedTabPage == wizardPageConfigurationTest && wspConnectionTestPage.IsWorking)
				{
				wspConnectionTestPage.CheckStopCreateBackupBackgroundWorker();
				}
			}

		/// <summary>
		/// Handed to the test page as a callback; it uses no wizard state and works on MainHost's
		/// current project, the same one webProject returns.
		/// </summary>
		static void markAsRebuild()
			{
			var wp = MainHost.Instance.Project;

			// The project is marked never published, the first successful showing is recorded, and
			// a full rebuild is requested.
			wp.MarkAsNeverPublished();
			wp.SettingsPublishing.DidEverShowPublishDialogSuccessfully = true;
			RebuildHelper.SetWebProjectRebuildAll(wp, StoreInformation.All);
			}

		private void hyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
			{
			// Handled is set so the editor does not try to open the link text itself.
			e.Handled                = true;
			_validationEnabled       = false;
			// Tag holds the page the link leads to. The links skip validation, as Previous does.
			wizardControl.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)((Control)sender).Tag;
			}

		private void hyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e)
			{
			e.Handled                = true;
			_validationEnabled       = false;
			wizardControl.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)((Control)sender).Tag;
			}

		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
			{
			if (wizardControl.SelectedTabPage == wizardPageConfigurationTest)
				{
				// Cancel on the test page needs confirmation. No sets DialogResult to None so the
				// dialog stays open, and Yes stops the running test.
				if (MainHost.Instance.MessageBoxShow(this, Properties.Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
					wspConnectionTestPage.CheckStopCreateBackupBackgroundWorker();
					}
				else
					{
					DialogResult = DialogResult.None;
					}
				}
			else if (wizardControl.SelectedTabPage == wizardPageSuccess)
				{
				// Closing from the success page stores the configuration, so Cancel there acts as
				// finish.
				storeObjectAndExit();
				DialogResult = DialogResult.OK;
				Close();
				}
			}

		/// <summary>
		/// Exposes the chooser's current selection, the same value the Next handlers branch on for
		/// the FTP, FTPS and SFTP pages.
		/// </summary>
		public WebPublishingProtocolType SelectedPublishingProtocol => wspProtocolChooserDetailPageControl.SelectedPublishingProtocol;

		private void wizardControl_NextButtonClick(object sender, EventArgs e)
			{
			// Enables validation of the page being left for the page change that this handler
			// triggers.
			_validationEnabled = true;

			DevExpress.XtraTab.XtraTabPage curPage = wizardControl.SelectedTabPage;
			if (curPage == wizardPageChooseProtocol)
				{
				// The entry page and the working server's protocol both come from the chooser's
				// current selection.
				var pageToSelect = getEntryConfigurationPageForProtocol(wspProtocolChooserDetailPageControl.SelectedPublishingProtocol);
				_currentConfiguredWebPublishingServer.WebPublishingProtocol = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol;
				wizardControl.SelectedTabPage                               = pageToSelect;
				}
			else if (curPage == wizardPageConfigurationFTP0)
				{
				wizardControl.SelectedTabPage = wizardPageConfigurationFTP1;
				}
			else if (curPage == wizardPageConfigurationFTP1)
				{
				// Example: with Sftp chosen and advanced options ticked, Next goes to SFTP1; with
				// them unticked it goes straight to the test page.
				if (wspConnectionDetailsFTPPage.ConfigureAdvancedOptions)
					{
					// 準備完了 入力라면 前端은 간단한 입력면이 됩니다.
					wizardControl.SelectedTabPage = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol switch
						{
						WebPublishingProtocolType.Ftp => wizardPageConfigurationFTP2,
						WebPublishingProtocolType.FtpOverSsl => wizardPageConfigurationFTP2,
						WebPublishingProtocolType.Sftp => wizardPageConfigurationSFTP1,
						_ => throw new ArgumentOutOfRangeException()
						};
					}
				else
					{
					// All three FTP variants reach the test page here; any other chooser selection
					// throws.
					wizardControl.SelectedTabPage = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol switch
						{
						WebPublishingProtocolType.Ftp => wizardPageConfigurationTest,
						WebPublishingProtocolType.FtpOverSsl => wizardPageConfigurationTest,
						WebPublishingProtocolType.Sftp => wizardPageConfigurationTest,
						_ => throw new ArgumentOutOfRangeException()
						};
					}
				}
			else if (curPage == wizardPageConfigurationFTP2)
				{
				// Plain FTP has one advanced page. FTPS has a second one, FTP3, before the test.
				wizardControl.SelectedTabPage = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol switch
					{
					WebPublishingProtocolType.Ftp => wizardPageConfigurationTest,
					WebPublishingProtocolType.FtpOverSsl => wizardPageConfigurationFTP3,
					_ => throw new ArgumentOutOfRangeException()
					};
				}
			else if (curPage == wizardPageConfigurationFTP3)
				{
				// Only FTPS passes through this page; any other selection throws.
				wizardControl.SelectedTabPage = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol switch
					{
					WebPublishingProtocolType.FtpOverSsl => wizardPageConfigurationTest,
					_ => throw new ArgumentOutOfRangeException()
					};
				}
			else if (curPage == wizardPageConfigurationSFTP1)
				{
				wizardControl.SelectedTabPage = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol switch
					{
					WebPublishingProtocolType.Sftp => wizardPageConfigurationSFTP2,
					_ => throw new ArgumentOutOfRangeException()
					};
				}
			else if (curPage == wizardPageConfigurationSFTP2)
				{
				wizardControl.SelectedTabPage = wspProtocolChooserDetailPageControl.SelectedPublishingProtocol switch
					{
					WebPublishingProtocolType.Sftp => wizardPageConfigurationTest,
					_ => throw new ArgumentOutOfRangeException()
					};
				}
			else if (curPage == wizardPageConfigurationFileCopy)
				{
				wizardControl.SelectedTabPage = wizardPageConfigurationTest;
				}
			else if (curPage == wizardPageConfigurationZPHosting)
				{
				wizardControl.SelectedTabPage = wizardPageConfigurationTest;
				}
			else if (curPage == wizardPageConfigurationPhpFileTransfer)
				{
				wizardControl.SelectedTabPage = wizardPageConfigurationTest;
				}
			else if (curPage == wizardPageConfigurationTest)
				{
				// Next is hidden on the test and success pages and disabled on the error page, so
				// these branches throw if ever reached.
				throw new ZpMainException();
				}
			else if (curPage == wizardPageError)
				{
				throw new ZpMainException();
				}
			else if (curPage == wizardPageSuccess)
				{
				throw new ZpMainException();
				}
			else throw new ZpMainException();

			// The UI is refreshed once more after the page change, so the buttons match the page
			// finally selected.
			PerformUpdateUI();
			}

		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
			{
			_validationEnabled = false;

			DevExpress.XtraTab.XtraTabPage curPage = wizardControl.SelectedTabPage;
			if (curPage == wizardPageChooseProtocol)
				{
				// Previous is hidden on the chooser, so this branch throws if ever reached.
				throw new ZpMainException();
				}
			else if (curPage == wizardPageConfigurationFTP0)
				{
				wizardControl.SelectedTabPage = wizardPageChooseProtocol;
				}
			else if (curPage == wizardPageConfigurationFTP1)
				{
				// When the first-run path was taken, FTP1 steps back to the FTP0 question page
				// instead of the chooser.
				wizardControl.SelectedTabPage = _isOnlyTordaLorConfigured ? wizardPageConfigurationFTP0 : wizardPageChooseProtocol;
				}
			else if (curPage == wizardPageConfigurationFTP2)
				{
				wizardControl.SelectedTabPage = wizardPageConfigurationFTP1;
				}
			else if (curPage == wizardPageConfigurationFTP3)
				{
				wizardControl.SelectedTabPage = wizardPageConfigurationFTP2;
				}
			else if (curPage == wizardPageConfigurationSFTP1)
				{
				// SFTP advanced pages follow FTP1 because SFTP shares the FTP entry page.
				wizardControl.SelectedTabPage = wizardPageConfigurationFTP1;
				}
			else if (curPage == wizardPageConfigurationSFTP2)
				{
				wizardControl.SelectedTabPage = wizardPageConfigurationSFTP1;
				}
			else if (curPage == wizardPageConfigurationFileCopy)
				{
				// The single-page protocols go straight back to the chooser.
				wizardControl.SelectedTabPage = wizardPageChooseProtocol;
				}
			else if (curPage == wizardPageConfigurationZPHosting)
				{
				wizardControl.SelectedTabPage = wizardPageChooseProtocol;
				}
			else if (curPage == wizardPageConfigurationPhpFileTransfer)
				{
				wizardControl.SelectedTabPage = wizardPageChooseProtocol;
				}
			else if (curPage == wizardPageConfigurationTest)
				{
				throw new ZpMainException();
				}
			else if (curPage == wizardPageError)
				{
				// This goes back to the page recorded when the test page was entered.
				wizardControl.SelectedTabPage = _cameFromToTest;
				}
			else if (curPage == wizardPageSuccess)
				{
				throw new ZpMainException();
				}
			else throw new ZpMainException();

			PerformUpdateUI();
			}

		private void wizardControl_SelectedTabPageChanged(object sender, TabPageChangedEventArgs e)
			{
			// Please keep this as-is
			PerformUpdateUI();

			// Initialization and update run again here, for page changes that did not pass through
			// SelectedTabPageChanging.
			XtraTabPage page = e.Page;
			checkInitializePage(page);
			checkUpdatePage(page);

			if (page == wizardPageChooseProtocol)
				{
				// DoUpdateUI reads this to show Previous on the single-page protocol entry pages.
				_wasEverOnChoosePage = true;
				}
			else if (page == wizardPageConfigurationFTP0)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageConfigurationFTP1)
				{
				// Focus moves to the first input so typing can start at once; the PHP page below
				// gets the same treatment.
				wspConnectionDetailsFTPPage.FocusFirstField();
				}
			else if (page == wizardPageConfigurationFTP2)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageConfigurationFTP3)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageConfigurationSFTP1)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageConfigurationSFTP2)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageConfigurationFileCopy)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageConfigurationZPHosting)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageConfigurationPhpFileTransfer)
				{
				wspConnectionDetailsPhpFileTransferPage.FocusFirstField();
				}
			else if (page == wizardPageConfigurationTest)
				{
				// markAsRebuild is handed to the test page as a callback. The test is then started
				// right after the page is shown.
				wspConnectionTestPage.Initialize(_currentConfiguredWebPublishingServer, markAsRebuild);
				// Every entry into the test page starts a new run with the current working server,
				// including a return after a failed test.
				wspConnectionTestPage.StartTest();
				}
			else if (page == wizardPageError)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else if (page == wizardPageSuccess)
				{
				// 아무것도 하지 않으면 됩니다.
				}
			else throw new ZpMainException();

			// The buttons and page content are refreshed again after the page-specific work above,
			// such as starting the test.
			PerformUpdateUI();
			checkUpdatePage(page);
			}

		private void wizardControl_SelectedTabPageChanging(object sender, TabPageChangingEventArgs e)
			{
			// The target page is passed so DoUpdateUI lays out buttons for it while the old page
			// is still selected.
			PerformUpdateUI(e.Page);

			// Validation is keyed by the page being left, not by the target page.
			DevExpress.XtraTab.XtraTabPage page = e.PrevPage;
			// Validation runs only after Next, because Previous and the footer links clear
			// _validationEnabled. The user can therefore go back while input is invalid.
			if (_validationEnabled && page != null)
				{
				bool valid;
				if (page == wizardPageChooseProtocol)
					{
					// 아무것도 하지 않으면 됩니다.
					valid = true;
					}
				else if (page == wizardPageConfigurationFTP0)
					{
					// FTP0 and the test, error and success pages have no input to check, so they
					// always pass.
					valid = true;
					}
				else if (page == wizardPageConfigurationFTP1)
					{
					// validate
					valid = wspConnectionDetailsFTPPage.ValidateContent();
					// Values are copied into the shared server object only after they validate, so
					// a rejected page never changes it.
					if (valid) wspConnectionDetailsFTPPage.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationFTP2)
					{
					// validate
					valid = wspConnectionDetailsFTPAdvancedPage1.ValidateContent();
					if (valid) wspConnectionDetailsFTPAdvancedPage1.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationFTP3)
					{
					// validate
					valid = wspConnectionDetailsFTPAdvancedPage2.ValidateContent();
					if (valid) wspConnectionDetailsFTPAdvancedPage2.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationSFTP1)
					{
					// validate
					valid = wspConnectionDetailsSFTPAdvancedPage1.ValidateContent();
					if (valid) wspConnectionDetailsSFTPAdvancedPage1.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationSFTP2)
					{
					// validate
					valid = wspConnectionDetailsSFTPAdvancedPage2.ValidateContent();
					if (valid) wspConnectionDetailsSFTPAdvancedPage2.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationFileCopy)
					{
					// The single-page protocols follow the same validate-then-copy order as the
					// FTP pages.
					valid = wspConnectionDetailsFileCopyPage.ValidateContent();
					if (valid) wspConnectionDetailsFileCopyPage.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationZPHosting)
					{
					valid = wspConnectionDetailsProducerHostingPage.ValidateContent();
					if (valid) wspConnectionDetailsProducerHostingPage.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationPhpFileTransfer)
					{
					valid = wspConnectionDetailsPhpFileTransferPage.ValidateContent();
					if (valid) wspConnectionDetailsPhpFileTransferPage.FillControlsToItem();
					}
				else if (page == wizardPageConfigurationTest)
					{
					valid = true;
					}
				else if (page == wizardPageError)
					{
					valid = true;
					}
				else if (page == wizardPageSuccess)
					{
					valid = true;
					}
				else throw new ZpMainException();

                //現在は無効なエントリがあります。 変경 처리를 取り消します。
				if (!valid)
					{
					// Cancelling keeps the user on the invalid page. The next page is then neither
					// initialized nor updated.
					e.Cancel = true;
					// This restores the buttons for the page that stays selected, since
					// PerformUpdateUI(e.Page) above laid them out for the target.
					PerformUpdateUI();
					return;
					}
				}

			// From here on, page refers to the target page.
			page = e.Page;
			// The target is initialized and updated before the previous page's OnWantNext is
			// asked, so a refused move still leaves the target prepared.
			checkInitializePage(page);
			checkUpdatePage(page);
			// The outgoing page's OnWantNext is asked only after its validation passed, and only
			// when moving forward.
			if (!checkCanNext(e)) e.Cancel = true;

			else
				{
				// Entering any page hides both footer links; InitiallyFillLists is the only place
				// that shows one.
				if (page == wizardPageChooseProtocol)
					{
					hyperLinkEdit1.Visible                         = false;
					hyperLinkEdit2.Visible                         = false;
					// On each entry the chooser is reset to the initial server, dropping any
					// earlier selection made in this session.
					wspProtocolChooserDetailPageControl.CurrentWebPublishingServer = _initialWebPublishingServer;
					}
				else if (page == wizardPageConfigurationFTP0)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationFTP1)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationFTP2)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationFTP3)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationSFTP1)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationSFTP2)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationFileCopy)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationZPHosting)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationPhpFileTransfer)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageConfigurationTest)
					{
					// The page left for the test is remembered, so Previous on the error page
					// returns to the last configuration page the user was on.
					_cameFromToTest        = e.PrevPage;
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else if (page == wizardPageError)
					{
					// The test page must have set FailedError before this page is entered, since
					// its Message is read here.
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					// The error page gets the failure message plus callbacks to show details and
					// to store the settings anyway.
					wspConnectionErrorPage.Connect(wspConnectionTestPage.FailedError.Message, showErrorDetails, storeOnError);
					}
				else if (page == wizardPageSuccess)
					{
					hyperLinkEdit1.Visible = false;
					hyperLinkEdit2.Visible = false;
					}
				else throw new ZpMainException();

				checkUpdatePage(page);
				PerformUpdateUI();
				}
			}


		private void showErrorDetails()
			{
			// The full trace of the failure is shown, not just the message the error page
			// displays.
			string      error = Logger.MakeTraceMessage(wspConnectionTestPage.FailedError);
			// The using block disposes the text form once its modal display ends.
			using (TextBoxForm tbf = new TextBoxForm(error, Properties.Resources.SR_ErrorMessage))
				{
				tbf.ShowDialog(this);
				}
			}

		private void storeOnError()
			{
			// Button2 is No and is the default, so pressing Enter keeps the dialog open without
			// storing.
			if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
			                                     {
			                                     Owner         = this,
			                                     Text          = Properties.Resources.StoreAnyway,
			                                     Caption       = RuntimeBaseConfiguration.ApplicationTitle,
			                                     Buttons       = MessageBoxButtons.YesNo,
			                                     Icon          = MessageBoxIcon.Question,
			                                     DefaultButton = MessageBoxDefaultButton.Button2
			                                     }
			                                         .SetButtonText(DialogResult.Yes, Properties.Resources.SR_StoreAnyway)
			                                         .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)
			                                    ) == DialogResult.Yes)
				{
				// Storing after a failed test still closes the dialog with OK.
				storeObjectAndExit();
				}
			}

		#region control events

		/// <summary>
		/// 기타 프로토콜에 촉구되었을 때
		/// </summary>
		private void wspConnectionDetailsAskFtpOrNoFtpPage_OtherProtocolClick(object sender, EventArgs e)
			{
			// The chooser is selected with the UI refreshed before and after the switch.
			PerformUpdateUI();
			// Selecting the chooser raises the page-change events, which also reset it to the
			// initial server.
			wizardControl.SelectedTabPage = wizardPageChooseProtocol;
			PerformUpdateUI();
			}

		#endregion control events

		private void wspConnectionDetailsSFTPAdvancedPage1_SftpCertificateCheckChanged(object sender, WSPConnectionDetailsAdvancedSFTPPage1.SftpCertificateCheckChangedEventArgs e)
			{
			// The SFTP certificate choice is forwarded to the FTP page, which is shared by the
			// SFTP configuration.
			wspConnectionDetailsFTPPage.NotifySftpChanged(e.UseCertificate);
			}

		#region Windows.Form

		/// <summary>
		/// 사용 중인 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하는 경우 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
			{
			// The null check lets Dispose run when no component container was ever created.
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Windows Form Designer generated code

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
			{
			wizardControl = new MyWizardTabControl();
			wizardPageChooseProtocol = new MyWizardTabPage();
			wspProtocolChooserDetailPageControl = new WSPProtocolChooserDetailPageControl();
			wizardPageConfigurationFTP0 = new MyWizardTabPage();
			wspConnectionDetailsAskFtpOrNoFtpPage = new WSPConnectionDetailsAskFtpOrNoFtpPage();
			wizardPageConfigurationFTP1 = new MyWizardTabPage();
			wspConnectionDetailsFTPPage = new WSPConnectionDetailsFtpPage();
			wizardPageConfigurationFTP2 = new MyWizardTabPage();
			wspConnectionDetailsFTPAdvancedPage1 = new WSPConnectionDetailsAdvancedFTPPage1();
			wizardPageConfigurationFTP3 = new MyWizardTabPage();
			wspConnectionDetailsFTPAdvancedPage2 = new WSPConnectionDetailsAdvancedFTPPage2();
			wizardPageConfigurationSFTP1 = new MyWizardTabPage();
			wspConnectionDetailsSFTPAdvancedPage1 = new WSPConnectionDetailsAdvancedSFTPPage1();
			wizardPageConfigurationSFTP2 = new MyWizardTabPage();
			wizardPageConfigurationFileCopy = new MyWizardTabPage();
			wspConnectionDetailsFileCopyPage = new WSPConnectionDetailsFileCopyPage();
			wizardPageConfigurationZPHosting = new MyWizardTabPage();
			wspConnectionDetailsProducerHostingPage = new WSPConnectionDetailsProducerHostingPage();
			wizardPageConfigurationPhpFileTransfer = new MyWizardTabPage();
			wspConnectionDetailsPhpFileTransferPage = new WSPConnectionDetailsPhpFileTransferPage();
			wizardPageConfigurationTest = new MyWizardTabPage();
			wspConnectionTestPage = new WSPConnectionTestPage();
			wizardPageError = new MyWizardTabPage();
			wspConnectionErrorPage = new WSPConnectionErrorPage();
			wizardPageSuccess = new MyWizardTabPage();
			myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
			wizardTopPanel = new MyWizardTopHeaderPanelControl();
			formTopHorizontalLine = new FormTopHorizontalLine();
			wspConnectionDetailsSFTPAdvancedPage2 = new WSPConnectionDetailsAdvancedSFTPPage2();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.wizardPageChooseProtocol.SuspendLayout();
			this.wizardPageConfigurationFTP0.SuspendLayout();
			this.wizardPageConfigurationFTP1.SuspendLayout();
			this.wizardPageConfigurationFTP2.SuspendLayout();
			this.wizardPageConfigurationFTP3.SuspendLayout();
			this.wizardPageConfigurationSFTP1.SuspendLayout();
			this.wizardPageConfigurationSFTP2.SuspendLayout();
			this.wizardPageConfigurationFileCopy.SuspendLayout();
			this.wizardPageConfigurationZPHosting.SuspendLayout();
			this.wizardPageConfigurationPhpFileTransfer.SuspendLayout();
			this.wizardPageConfigurationTest.SuspendLayout();
			this.wizardPageError.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.Location = new System.Drawing.Point(0, 56);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedTabPage = this.wizardPageChooseProtocol;
			this.wizardControl.Size = new System.Drawing.Size(507, 359);
			this.wizardControl.TabIndex = 6;
			this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.wizardPageChooseProtocol,
            this.wizardPageConfigurationFTP0,
            this.wizardPageConfigurationFTP1,
            this.wizardPageConfigurationFTP2,
            this.wizardPageConfigurationFTP3,
            this.wizardPageConfigurationSFTP1,
            this.wizardPageConfigurationSFTP2,
            this.wizardPageConfigurationFileCopy,
            this.wizardPageConfigurationZPHosting,
            this.wizardPageConfigurationPhpFileTransfer,
            this.wizardPageConfigurationTest,
            this.wizardPageError,
            this.wizardPageSuccess});
			this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
			this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
			this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedTabPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedTabPageChanging);
			// 
			// wizardPageChooseProtocol
			// 
			this.wizardPageChooseProtocol.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageChooseProtocol.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageChooseProtocol.Controls.Add(this.wspProtocolChooserDetailPageControl);
			this.wizardPageChooseProtocol.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageChooseProtocol.Name = "wizardPageChooseProtocol";
			this.wizardPageChooseProtocol.Size = new System.Drawing.Size(507, 359);
			this.wizardPageChooseProtocol.Text = "Protokoll auswählen";
			// 
			// wspProtocolChooserDetailPageControl
			// 
			this.wspProtocolChooserDetailPageControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.wspProtocolChooserDetailPageControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspProtocolChooserDetailPageControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspProtocolChooserDetailPageControl.Appearance.Options.UseBackColor = true;
			this.wspProtocolChooserDetailPageControl.Appearance.Options.UseFont = true;
			this.wspProtocolChooserDetailPageControl.Appearance.Options.UseForeColor = true;
			this.wspProtocolChooserDetailPageControl.AutoScrollPositionX = 0;
			this.wspProtocolChooserDetailPageControl.AutoScrollPositionY = 0;
			this.wspProtocolChooserDetailPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspProtocolChooserDetailPageControl.Location = new System.Drawing.Point(22, 0);
			this.wspProtocolChooserDetailPageControl.Name = "wspProtocolChooserDetailPageControl";
			this.wspProtocolChooserDetailPageControl.Size = new System.Drawing.Size(463, 337);
			this.wspProtocolChooserDetailPageControl.TabIndex = 2;
			// 
			// wizardPageConfigurationFTP0
			// 
			this.wizardPageConfigurationFTP0.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationFTP0.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationFTP0.Controls.Add(this.wspConnectionDetailsAskFtpOrNoFtpPage);
			this.wizardPageConfigurationFTP0.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationFTP0.Name = "wizardPageConfigurationFTP0";
			this.wizardPageConfigurationFTP0.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationFTP0.Tag = "hideheader";
			// 
			// wspConnectionDetailsAskFtpOrNoFtpPage
			// 
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.AutoScrollPositionX = 0;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.AutoScrollPositionY = 0;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.HasWebspace = null;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Name = "wspConnectionDetailsAskFtpOrNoFtpPage";
			this.wspConnectionDetailsAskFtpOrNoFtpPage.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsAskFtpOrNoFtpPage.TabIndex = 0;
			this.wspConnectionDetailsAskFtpOrNoFtpPage.OtherProtocolClick += new System.EventHandler(this.wspConnectionDetailsAskFtpOrNoFtpPage_OtherProtocolClick);
			// 
			// wizardPageConfigurationFTP1
			// 
			this.wizardPageConfigurationFTP1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationFTP1.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationFTP1.Controls.Add(this.wspConnectionDetailsFTPPage);
			this.wizardPageConfigurationFTP1.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationFTP1.Name = "wizardPageConfigurationFTP1";
			this.wizardPageConfigurationFTP1.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationFTP1.Text = "FTP";
			// 
			// wspConnectionDetailsFTPPage
			// 
			this.wspConnectionDetailsFTPPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsFTPPage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsFTPPage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsFTPPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsFTPPage.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsFTPPage.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsFTPPage.AutoScrollPositionX = 0;
			this.wspConnectionDetailsFTPPage.AutoScrollPositionY = 0;
			this.wspConnectionDetailsFTPPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsFTPPage.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsFTPPage.Name = "wspConnectionDetailsFTPPage";
			this.wspConnectionDetailsFTPPage.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsFTPPage.TabIndex = 2;
			// 
			// wizardPageConfigurationFTP2
			// 
			this.wizardPageConfigurationFTP2.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationFTP2.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationFTP2.Controls.Add(this.wspConnectionDetailsFTPAdvancedPage1);
			this.wizardPageConfigurationFTP2.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationFTP2.Name = "wizardPageConfigurationFTP2";
			this.wizardPageConfigurationFTP2.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationFTP2.Text = "FTP, erweitert";
			// 
			// wspConnectionDetailsFTPAdvancedPage1
			// 
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsFTPAdvancedPage1.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsFTPAdvancedPage1.AutoScrollPositionX = 0;
			this.wspConnectionDetailsFTPAdvancedPage1.AutoScrollPositionY = 0;
			this.wspConnectionDetailsFTPAdvancedPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsFTPAdvancedPage1.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsFTPAdvancedPage1.Name = "wspConnectionDetailsFTPAdvancedPage1";
			this.wspConnectionDetailsFTPAdvancedPage1.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsFTPAdvancedPage1.TabIndex = 2;
			// 
			// wizardPageConfigurationFTP3
			// 
			this.wizardPageConfigurationFTP3.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationFTP3.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationFTP3.Controls.Add(this.wspConnectionDetailsFTPAdvancedPage2);
			this.wizardPageConfigurationFTP3.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationFTP3.Name = "wizardPageConfigurationFTP3";
			this.wizardPageConfigurationFTP3.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationFTP3.Text = "FTP, erweitert";
			// 
			// wspConnectionDetailsFTPAdvancedPage2
			// 
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsFTPAdvancedPage2.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsFTPAdvancedPage2.AutoScrollPositionX = 0;
			this.wspConnectionDetailsFTPAdvancedPage2.AutoScrollPositionY = 0;
			this.wspConnectionDetailsFTPAdvancedPage2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsFTPAdvancedPage2.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsFTPAdvancedPage2.Name = "wspConnectionDetailsFTPAdvancedPage2";
			this.wspConnectionDetailsFTPAdvancedPage2.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsFTPAdvancedPage2.TabIndex = 2;
			// 
			// wizardPageConfigurationSFTP1
			// 
			this.wizardPageConfigurationSFTP1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationSFTP1.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationSFTP1.Controls.Add(this.wspConnectionDetailsSFTPAdvancedPage1);
			this.wizardPageConfigurationSFTP1.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationSFTP1.Name = "wizardPageConfigurationSFTP1";
			this.wizardPageConfigurationSFTP1.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationSFTP1.Text = "SFTP, erweitert";
			// 
			// wspConnectionDetailsSFTPAdvancedPage1
			// 
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsSFTPAdvancedPage1.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsSFTPAdvancedPage1.AutoScrollPositionX = 0;
			this.wspConnectionDetailsSFTPAdvancedPage1.AutoScrollPositionY = 0;
			this.wspConnectionDetailsSFTPAdvancedPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsSFTPAdvancedPage1.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsSFTPAdvancedPage1.Name = "wspConnectionDetailsSFTPAdvancedPage1";
			this.wspConnectionDetailsSFTPAdvancedPage1.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsSFTPAdvancedPage1.TabIndex = 2;
			this.wspConnectionDetailsSFTPAdvancedPage1.SftpCertificateCheckChanged += new System.EventHandler<NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs.WSPConnectionDetailsAdvancedSFTPPage1.SftpCertificateCheckChangedEventArgs>(this.wspConnectionDetailsSFTPAdvancedPage1_SftpCertificateCheckChanged);
			// 
			// wizardPageConfigurationSFTP2
			// 
			this.wizardPageConfigurationSFTP2.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationSFTP2.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationSFTP2.Controls.Add(this.wspConnectionDetailsSFTPAdvancedPage2);
			this.wizardPageConfigurationSFTP2.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationSFTP2.Name = "wizardPageConfigurationSFTP2";
			this.wizardPageConfigurationSFTP2.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationSFTP2.Text = "SFTP, erweitert";
			// 
			// wizardPageConfigurationFileCopy
			// 
			this.wizardPageConfigurationFileCopy.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationFileCopy.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationFileCopy.Controls.Add(this.wspConnectionDetailsFileCopyPage);
			this.wizardPageConfigurationFileCopy.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationFileCopy.Name = "wizardPageConfigurationFileCopy";
			this.wizardPageConfigurationFileCopy.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationFileCopy.Text = "Dateien kopieren";
			// 
			// wspConnectionDetailsFileCopyPage
			// 
			this.wspConnectionDetailsFileCopyPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsFileCopyPage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsFileCopyPage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsFileCopyPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsFileCopyPage.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsFileCopyPage.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsFileCopyPage.AutoScrollPositionX = 0;
			this.wspConnectionDetailsFileCopyPage.AutoScrollPositionY = 0;
			this.wspConnectionDetailsFileCopyPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsFileCopyPage.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsFileCopyPage.Name = "wspConnectionDetailsFileCopyPage";
			this.wspConnectionDetailsFileCopyPage.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsFileCopyPage.TabIndex = 2;
			// 
			// wizardPageConfigurationZPHosting
			// 
			this.wizardPageConfigurationZPHosting.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationZPHosting.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationZPHosting.Controls.Add(this.wspConnectionDetailsProducerHostingPage);
			this.wizardPageConfigurationZPHosting.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationZPHosting.Name = "wizardPageConfigurationZPHosting";
			this.wizardPageConfigurationZPHosting.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationZPHosting.Text = "NorvoFen-Hosting";
			// 
			// wspConnectionDetailsProducerHostingPage
			// 
			this.wspConnectionDetailsProducerHostingPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsProducerHostingPage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsProducerHostingPage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsProducerHostingPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsProducerHostingPage.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsProducerHostingPage.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsProducerHostingPage.AutoScrollPositionX = 0;
			this.wspConnectionDetailsProducerHostingPage.AutoScrollPositionY = 0;
			this.wspConnectionDetailsProducerHostingPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsProducerHostingPage.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsProducerHostingPage.Name = "wspConnectionDetailsProducerHostingPage";
			this.wspConnectionDetailsProducerHostingPage.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsProducerHostingPage.TabIndex = 2;
			// 
			// wizardPageConfigurationPhpFileTransfer
			// 
			this.wizardPageConfigurationPhpFileTransfer.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationPhpFileTransfer.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationPhpFileTransfer.Controls.Add(this.wspConnectionDetailsPhpFileTransferPage);
			this.wizardPageConfigurationPhpFileTransfer.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationPhpFileTransfer.Name = "wizardPageConfigurationPhpFileTransfer";
			this.wizardPageConfigurationPhpFileTransfer.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationPhpFileTransfer.Text = "Dateitransfer via PHP";
			// 
			// wspConnectionDetailsPhpFileTransferPage
			// 
			this.wspConnectionDetailsPhpFileTransferPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsPhpFileTransferPage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsPhpFileTransferPage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsPhpFileTransferPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsPhpFileTransferPage.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsPhpFileTransferPage.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsPhpFileTransferPage.AutoScrollPositionX = 0;
			this.wspConnectionDetailsPhpFileTransferPage.AutoScrollPositionY = 0;
			this.wspConnectionDetailsPhpFileTransferPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsPhpFileTransferPage.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsPhpFileTransferPage.Name = "wspConnectionDetailsPhpFileTransferPage";
			this.wspConnectionDetailsPhpFileTransferPage.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsPhpFileTransferPage.TabIndex = 2;
			// 
			// wizardPageConfigurationTest
			// 
			this.wizardPageConfigurationTest.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageConfigurationTest.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageConfigurationTest.Controls.Add(this.wspConnectionTestPage);
			this.wizardPageConfigurationTest.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageConfigurationTest.Name = "wizardPageConfigurationTest";
			this.wizardPageConfigurationTest.Size = new System.Drawing.Size(507, 359);
			this.wizardPageConfigurationTest.Tag = "hideheader";
			this.wizardPageConfigurationTest.Text = "Verbindung testen";
			// 
			// wspConnectionTestPage
			// 
			this.wspConnectionTestPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionTestPage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionTestPage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionTestPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionTestPage.Appearance.Options.UseFont = true;
			this.wspConnectionTestPage.Appearance.Options.UseForeColor = true;
			this.wspConnectionTestPage.AutoScrollPositionX = 0;
			this.wspConnectionTestPage.AutoScrollPositionY = 0;
			this.wspConnectionTestPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionTestPage.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionTestPage.Name = "wspConnectionTestPage";
			this.wspConnectionTestPage.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionTestPage.TabIndex = 2;
			// 
			// wizardPageError
			// 
			this.wizardPageError.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageError.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageError.Controls.Add(this.wspConnectionErrorPage);
			this.wizardPageError.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageError.Name = "wizardPageError";
			this.wizardPageError.Size = new System.Drawing.Size(507, 359);
			this.wizardPageError.Text = "Test fehlgeschlagen";
			// 
			// wspConnectionErrorPage
			// 
			this.wspConnectionErrorPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionErrorPage.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionErrorPage.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionErrorPage.Appearance.Options.UseBackColor = true;
			this.wspConnectionErrorPage.Appearance.Options.UseFont = true;
			this.wspConnectionErrorPage.Appearance.Options.UseForeColor = true;
			this.wspConnectionErrorPage.AutoScrollPositionX = 0;
			this.wspConnectionErrorPage.AutoScrollPositionY = 0;
			this.wspConnectionErrorPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionErrorPage.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionErrorPage.Name = "wspConnectionErrorPage";
			this.wspConnectionErrorPage.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionErrorPage.TabIndex = 0;
			// 
			// wizardPageSuccess
			// 
			this.wizardPageSuccess.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wizardPageSuccess.Appearance.PageClient.Options.UseBackColor = true;
			this.wizardPageSuccess.Margin = new System.Windows.Forms.Padding(0);
			this.wizardPageSuccess.Name = "wizardPageSuccess";
			this.wizardPageSuccess.Size = new System.Drawing.Size(507, 359);
			this.wizardPageSuccess.Tag = "hideheader";
			this.wizardPageSuccess.Text = "Erfolgreich";
			// 
			// myWizardFooterPanelControl1
			// 
			this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
			this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
			this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
			this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
			this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 415);
			this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
			this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
			this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
			this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(507, 44);
			this.myWizardFooterPanelControl1.TabIndex = 5;
			// 
			// wizardTopPanel
			// 
			this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
			this.wizardTopPanel.Name = "wizardTopPanel";
			this.wizardTopPanel.Size = new System.Drawing.Size(507, 55);
			this.wizardTopPanel.TabIndex = 4;
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(507, 1);
			this.formTopHorizontalLine.TabIndex = 7;
			// 
			// wspConnectionDetailsSFTPAdvancedPage2
			// 
			this.wspConnectionDetailsSFTPAdvancedPage2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.wspConnectionDetailsSFTPAdvancedPage2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.wspConnectionDetailsSFTPAdvancedPage2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.wspConnectionDetailsSFTPAdvancedPage2.Appearance.Options.UseBackColor = true;
			this.wspConnectionDetailsSFTPAdvancedPage2.Appearance.Options.UseFont = true;
			this.wspConnectionDetailsSFTPAdvancedPage2.Appearance.Options.UseForeColor = true;
			this.wspConnectionDetailsSFTPAdvancedPage2.AutoScrollPositionX = 0;
			this.wspConnectionDetailsSFTPAdvancedPage2.AutoScrollPositionY = 0;
			this.wspConnectionDetailsSFTPAdvancedPage2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wspConnectionDetailsSFTPAdvancedPage2.Location = new System.Drawing.Point(22, 0);
			this.wspConnectionDetailsSFTPAdvancedPage2.Name = "wspConnectionDetailsSFTPAdvancedPage2";
			this.wspConnectionDetailsSFTPAdvancedPage2.Size = new System.Drawing.Size(463, 337);
			this.wspConnectionDetailsSFTPAdvancedPage2.TabIndex = 3;
			// 
			// ConfigurePublishingSkinnedWizardForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(507, 459);
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.myWizardFooterPanelControl1);
			this.Controls.Add(this.wizardTopPanel);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new System.Drawing.Font("Segoe UI", 13F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigurePublishingSkinnedWizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Server für die Veröffentlichung einrichten";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurePublishingWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.ConfigurePublishingWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.wizardPageChooseProtocol.ResumeLayout(false);
			this.wizardPageConfigurationFTP0.ResumeLayout(false);
			this.wizardPageConfigurationFTP1.ResumeLayout(false);
			this.wizardPageConfigurationFTP2.ResumeLayout(false);
			this.wizardPageConfigurationFTP3.ResumeLayout(false);
			this.wizardPageConfigurationSFTP1.ResumeLayout(false);
			this.wizardPageConfigurationSFTP2.ResumeLayout(false);
			this.wizardPageConfigurationFileCopy.ResumeLayout(false);
			this.wizardPageConfigurationZPHosting.ResumeLayout(false);
			this.wizardPageConfigurationPhpFileTransfer.ResumeLayout(false);
			this.wizardPageConfigurationTest.ResumeLayout(false);
			this.wizardPageError.ResumeLayout(false);
			this.ResumeLayout(false);

			}

		#endregion Windows Form Designer generated code

		#endregion Windows.Form
		}

	}
