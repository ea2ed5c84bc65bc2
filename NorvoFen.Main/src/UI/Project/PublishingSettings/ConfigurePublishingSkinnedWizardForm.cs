/*
 * Lets the user configure the web project's primary publishing server as a tabbed wizard: protocol
 * choice, protocol-specific connection pages, a connection test, then an error or success page.
 * InitiallyFillLists picks the server object the pages will edit and the starting page. The Next
 * and Previous handlers choose the following page from the current page and protocol.
 * SelectedTabPageChanging validates the page being left, calls FillControlsToItem on it, and
 * initializes the destination page's content once with the shared
 * _currentConfiguredWebPublishingServer. DoUpdateUI sets the buttons for each page.
 * storeObjectAndExit writes the server and WWW address back to the project settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Logging;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.QuasiStatic;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.Main.Utils;
using NorvoFen.Main.Utils.MessageBoxAlike;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.CustomFTP;
using NorvoFen.RuntimeBusinessLogic.CustomSFTP;
using NorvoFen.RuntimeBusinessLogic.CustomSFTP.Events.Exceptions;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.InternalWebServer.WebHttpCallInterfacing.General;
using NorvoFen.RuntimeBusinessLogic.Webbing.ProducerHostSolution;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBase.Utilities;
using SolsaRel.General.Base;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomWizardHandMade;
using SolsaRel.Specialized.Custom;
using DevExpress.XtraTab;
using SolsaRel.General.UIUpdating;

#pragma warning disable 612,618

namespace NorvoFen.Main.UI.Project.PublishingSettings
{
    public partial class ConfigurePublishingSkinnedWizardForm : DevExpressXtraFormBase, IWwwAddressHolder
    {
        /// <summary>
        /// Pages get this form as their WwwAddressHolder and so share this value.
        /// InitiallyFillLists seeds it from the project settings, or sets it to null when only
        /// producer hosting was configured. storeObjectAndExit writes it back.
        /// </summary>
        public string WwwAddress { get; set; }

        public ConfigurePublishingSkinnedWizardForm()
        {
            InitializeComponent();

            // After the connection test, moves the wizard to the error or success page depending
            // on TestFailed. Leaving the test page never fails validation, so this switch cannot
            // be cancelled.
            wspConnectionTestPage.TestingFinished += (a, b) =>
                {
                    wizardControl.SelectedTabPage = wspConnectionTestPage.TestFailed ? wizardPageError : wizardPageSuccess;
                };
        }

        /// <summary>
        /// Read from MainHost.Current on every access rather than cached, so it always reflects the
        /// host's current project.
        /// </summary>
        private static WebProject webProject
        {
            get { return MainHost.Current.WebProject; }
        }

        /// <summary>
        /// True when the project has no primary publishing server, or when the value returned by
        /// Clone uses ProducerHosting. It is static, so callers can test this without creating the
        /// form.
        /// </summary>
        public static bool IsOnlyTordaLorConfigured
        {
            get
            {
                WebPublishingServer clonedServer = null;
                if (webProject.SettingsPublishing.PrimaryPublishingServer != null)
                    clonedServer = webProject.SettingsPublishing.PrimaryPublishingServer.Clone(webProject);
                return (clonedServer == null) || (clonedServer.WebPublishingProtocol == WebPublishingProtocolType.ProducerHosting);
            }
        }

        /// <summary>
        /// Page contents already handed the server and initialized. checkInitializePage uses this
        /// list so Initialize runs only once per content, however often the user revisits the page.
        /// </summary>
        private readonly List<IWspWizardPageContent> _initializedPages = new List<IWspWizardPageContent>();
        /// <summary>
        /// Same rule as IsOnlyTordaLorConfigured, computed once on load. It decides the starting
        /// page and the hyperlink text.
        /// </summary>
        private bool _isOnlyTordaLorConfigured;
        /// <summary>
        /// The value Clone returned for the project's primary server when the wizard opened, or
        /// null if there was none. It is given to the protocol chooser each time that page is
        /// entered.
        /// </summary>
        private WebPublishingServer _initialWebPublishingServer;
        /// <summary>
        /// The single object that every page content edits and that storeObjectAndExit stores. When
        /// a primary server existed, this is the same reference as _initialWebPublishingServer, so
        /// edits are visible through both fields.
        /// </summary>
        private WebPublishingServer _currentConfiguredWebPublishingServer;
        /// <summary>
        /// Set once the protocol chooser has been shown. Entry configuration pages only enable
        /// Previous after that, because Previous from them leads back to the chooser.
        /// </summary>
        private bool _wasEverOnChoosePage;
        private int _initialPublishingServerID;
        /// <summary>
        /// The page the user left to reach the test page. Previous on the error page returns there,
        /// so the failing settings can be corrected.
        /// </summary>
        private XtraTabPage _cameFromToTest;

        /// <summary>
        /// Runs from the Load handler before FillItemToControls. It decides which object the pages
        /// edit and which page is shown first.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The wizard edits the value returned by Clone, not the project's property. The
            // project only receives it when storeObjectAndExit assigns PrimaryPublishingServer.
            _initialWebPublishingServer = webProject.SettingsPublishing.PrimaryPublishingServer != null
                                              ? webProject.SettingsPublishing.PrimaryPublishingServer.Clone(webProject)
                                              : null;
            _currentConfiguredWebPublishingServer = _initialWebPublishingServer;
            _initialPublishingServerID = _currentConfiguredWebPublishingServer == null ? 0 : _currentConfiguredWebPublishingServer.ID;
            // Both "no server" and "producer hosting only" count as not configured for external
            // publishing.
            _isOnlyTordaLorConfigured = (_currentConfiguredWebPublishingServer == null) || 
                (_currentConfiguredWebPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.ProducerHosting);

            // Ensures the pages never get a null server. A project with no server starts with a
            // new StandardFTP server.
            if (_currentConfiguredWebPublishingServer == null)
            {
                _currentConfiguredWebPublishingServer = new WebPublishingServer(webProject)
                                                            {
                                                                WebPublishingProtocol = WebPublishingProtocolType.
                                                                    StandardFTP
                                                            };
            }
            WwwAddress = webProject.SettingsGeneral.WwwAddress;

            // Example: the existing server uses ProducerHosting. Its protocol is overwritten with
            // StandardFTP, the WWW address is cleared, and the FTP page opens, with link 1
            // offering the protocol chooser. _validationEnabled is still false here, so this first
            // page switch validates nothing.
            if (_isOnlyTordaLorConfigured)
            {
                _currentConfiguredWebPublishingServer.WebPublishingProtocol = WebPublishingProtocolType.StandardFTP;
                WwwAddress = null;

                wizardControl.SelectedTabPage = wizardPageConfigurationFTP1;

                hyperLinkEdit1.Text = Properties.Resources.ConfigurePublishingSkinnedWizardForm_InitiallyFillLists_Chose_other_protocol;
                hyperLinkEdit1.Visible = true;
                hyperLinkEdit1.Tag = wizardPageChooseProtocol;
                hyperLinkEdit1.ForeColor = SkinHelper.FormElementTextColor;

                hyperLinkEdit2.ForeColor = SkinHelper.FormElementTextColor;
            }
            else
            {
                // An already configured external protocol opens on its own entry page. Link 1 then
                // offers a fresh configuration through the protocol chooser.
                wizardControl.SelectedTabPage = getEntryConfigurationPageForProtocol(_currentConfiguredWebPublishingServer.WebPublishingProtocol);

                hyperLinkEdit1.Text = Properties.Resources.ConfigurePublishingSkinnedWizardForm_InitiallyFillLists_New_configuration;
                hyperLinkEdit1.Visible = true;
                hyperLinkEdit1.Tag = wizardPageChooseProtocol;
                hyperLinkEdit1.ForeColor = SkinHelper.FormElementTextColor;

                hyperLinkEdit2.Visible = false;
                hyperLinkEdit2.ForeColor = SkinHelper.FormElementTextColor;
            }
        }

        /// <summary>
        /// Returns the first configuration page for a protocol. StandardFTP, FTPS and SFTP share
        /// the FTP page and branch later in the Next handler. Any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private XtraTabPage getEntryConfigurationPageForProtocol(WebPublishingProtocolType protocol)
        {
            switch (protocol)
            {
                case WebPublishingProtocolType.StandardFTP:
                case WebPublishingProtocolType.FTPS:
                case WebPublishingProtocolType.SFTP:
                    return wizardPageConfigurationFTP1;
                case WebPublishingProtocolType.FileCopy:
                    return wizardPageConfigurationFileCopy;
                case WebPublishingProtocolType.ExternalApplication:
                    return wizardPageConfigurationExternalApplication;
                case WebPublishingProtocolType.ProducerHosting:
                    return wizardPageConfigurationZPHosting;
                default:
                    throw new ArgumentOutOfRangeException("protocol");
            }
        }

        #region Hyperlinks

        /// <summary>
        /// Created on first access and added to the wizard footer's inner panel. It sits 10 pixels
        /// from the left and is centred vertically: with an inner height of 40 and a link height of
        /// 20, Top is 10.
        /// </summary>
        private MyHyperLinkEdit _hyperLinkEdit1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit hyperLinkEdit1
        {
            get
            {
                if (_hyperLinkEdit1 == null)
                {
                    _hyperLinkEdit1 = new MyHyperLinkEdit();

                    myWizardFooterPanelControl1.InnerPanel.Controls.Add(_hyperLinkEdit1);
                    _hyperLinkEdit1.BackColor = System.Drawing.Color.Transparent;
                    _hyperLinkEdit1.Left = 10;
                    _hyperLinkEdit1.Top = (myWizardFooterPanelControl1.InnerPanel.ClientSize.Height - _hyperLinkEdit1.Height)/2;
                    _hyperLinkEdit1.Text = "LINK1";
                    _hyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(hyperLinkEdit1_OpenLink);
                }
                return _hyperLinkEdit1;
            }
        }

        /// <summary>
        /// Built the same way as link 1 but at Left 20. Its OpenLink handler navigates to whatever
        /// page is stored in its Tag.
        /// </summary>
        private MyHyperLinkEdit _hyperLinkEdit2;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit hyperLinkEdit2
        {
            get
            {
                if (_hyperLinkEdit2 == null)
                {
                    _hyperLinkEdit2 = new MyHyperLinkEdit();

                    myWizardFooterPanelControl1.InnerPanel.Controls.Add(_hyperLinkEdit2);
                    _hyperLinkEdit2.BackColor = System.Drawing.Color.Transparent;
                    _hyperLinkEdit2.Left = 20;
                    _hyperLinkEdit2.Top = (myWizardFooterPanelControl1.InnerPanel.ClientSize.Height - _hyperLinkEdit2.Height) / 2;
                    _hyperLinkEdit2.Text = "LINK2";
                    _hyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(hyperLinkEdit2_OpenLink);
                }
                return _hyperLinkEdit2;
            }
        }

        /// <summary>
        /// Places link 2 to the right of link 1, with a gap equal to link 1's left margin. Example:
        /// Left 10 and Width 100 put link 2 at 120.
        /// </summary>
        private void adjustHyperLinkPositions()
        {
            if (hyperLinkEdit2.Visible)
            {
                hyperLinkEdit2.Left = hyperLinkEdit1.Left + hyperLinkEdit1.Width + hyperLinkEdit1.Left;
            }
        }

        /// <summary>
        /// Returns early in design mode, while the host is exiting, or when the UI controller
        /// declines the update. Otherwise it resets the wizard buttons and then enables or hides
        /// them for one page.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode || MainHost.Current.IsExiting || !UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            wizardControl.ResetButtons();

            // SelectedTabPageChanging passes the destination page as UserState, so the buttons
            // match the page being entered before the switch completes. Other callers pass null,
            // which falls back to the selected page.
            XtraTabPage page = (information.UserState as XtraTabPage) ?? wizardControl.SelectedTabPage;

            if (page == wizardPageChooseProtocol)
            {
                wizardControl.PreviousButton.Visible = false;
                wizardControl.NextButton.Enabled = true;
            }
            else if (page == wizardPageConfigurationFTP1)
            {
                wizardControl.PreviousButton.Enabled = _wasEverOnChoosePage;
                wizardControl.NextButton.Enabled = true;
            }
            else if (page == wizardPageConfigurationFTP2)
            {
                wizardControl.PreviousButton.Enabled = true;
                wizardControl.NextButton.Enabled = true;
            }
            else if (page == wizardPageConfigurationFTP3)
            {
                wizardControl.PreviousButton.Enabled = true;
                wizardControl.NextButton.Enabled = true;
            }
            else if (page == wizardPageConfigurationSFTP)
            {
                wizardControl.PreviousButton.Enabled = true;
                wizardControl.NextButton.Enabled = true;
            }
            else if (page == wizardPageConfigurationFileCopy)
            {
                // File copy, external application and hosting pages leave Next as ResetButtons set
                // it and only gate Previous.
                wizardControl.PreviousButton.Enabled = _wasEverOnChoosePage;
            }
            else if (page == wizardPageConfigurationExternalApplication)
            {
                wizardControl.PreviousButton.Enabled = _wasEverOnChoosePage;
            }
            else if (page == wizardPageConfigurationZPHosting)
            {
                wizardControl.PreviousButton.Enabled = _wasEverOnChoosePage;
            }
            else if (page == wizardPageConfigurationTest)
            {
                wizardControl.PreviousButton.Enabled = false;
                wizardControl.NextButton.Enabled = false;
            }
            else if (page == wizardPageError)
            {
                wizardControl.PreviousButton.Enabled = true;
                wizardControl.NextButton.Enabled = false;
            }
            else if (page == wizardPageSuccess)
            {
                wizardControl.PreviousButton.Enabled = false;
                wizardControl.NextButton.Enabled = false;
                // On the success page the Cancel button acts as the closing button, and its click
                // handler stores the configuration.
                wizardControl.CancelButton.Text = Properties.Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
            }
            else
            {
                // unknown tab
                throw new Exception();
            }
        }

        #endregion

        /// <summary>
        /// Assigns the edited server and WWW address to the project. It stores the general settings
        /// and then the publishing settings, starts an asynchronous fetch of producer hosting
        /// server information, and closes with OK. Reached from the success page's Cancel button
        /// and from the store-anyway button.
        /// </summary>
        private void storeObjectAndExit()
        {
            webProject.SettingsPublishing.PrimaryPublishingServer = _currentConfiguredWebPublishingServer;

            webProject.SettingsGeneral.WwwAddress = WwwAddress;
            webProject.SettingsGeneral.Store();

            webProject.SettingsPublishing.Store();

            new ProducerHostingServerInformationFetcher(MainHost.Current, webProject).FetchAsynchronously();

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Treats the first child control of a tab page as its content and refreshes it if it
        /// implements IWspWizardPageContent. A page with no child controls would throw on the
        /// index.
        /// </summary>
        private static void checkUpdatePage(Control wizardPage)
        {
            IWspWizardPageContent pageContent = wizardPage.Controls[0] as IWspWizardPageContent;
            if (pageContent != null)
            {
                pageContent.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// On the first visit, gives the page content the shared server and this form as its
        /// address holder. This happens before Initialize, which may read them, and is followed by
        /// an initial UI update.
        /// </summary>
        private void checkInitializePage(Control wizardPage)
        {
            IWspWizardPageContent pageContent = wizardPage.Controls[0] as IWspWizardPageContent;
            if (pageContent != null)
            {
                if (!_initializedPages.Contains(pageContent))
                {
                    _initializedPages.Add(pageContent);

                    pageContent.PublishingServer = _currentConfiguredWebPublishingServer;
                    pageContent.WwwAddressHolder = this;

                    pageContent.Initialize();
                    pageContent.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Centres on the parent, then loads state into the controls, then refreshes the buttons
        /// for the starting page.
        /// </summary>
        private void ConfigurePublishingWizardForm_Load(object sender, EventArgs e)
        {
            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            PerformUpdateUI(null);
        }

        /// <summary>
        /// A user close while the connection test is still running is refused and DialogResult is
        /// reset. Any other close during the test stops the test's background worker first.
        /// </summary>
        private void ConfigurePublishingWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing &&
                wizardControl.SelectedTabPage == wizardPageConfigurationTest &&
                wspConnectionTestPage.IsWorking)
            {
                e.Cancel = true;
                DialogResult = DialogResult.None;
                return;
            }

            if (wizardControl.SelectedTabPage == wizardPageConfigurationTest &&
                wspConnectionTestPage.IsWorking)
            {
                wspConnectionTestPage.CheckStopCreateBackupBackgroundWorker();
            }

            if (DialogResult == DialogResult.OK)
            {
                // Only a successful store is followed by marking the project as never published.
                MainHost.Current.WebProject.MarkAsNeverPublished();
            }
        }

        /// <summary>
        /// Turns validation off so that jumping to the protocol chooser does not reject half-filled
        /// input on the current page.
        /// </summary>
        private void hyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            e.Handled = true;
            _validationEnabled = false;

            wizardControl.SelectedTabPage = (XtraTabPage) hyperLinkEdit1.Tag;
        }

        private void hyperLinkEdit2_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            e.Handled = true;
            _validationEnabled = false;

            wizardControl.SelectedTabPage = (XtraTabPage) hyperLinkEdit2.Tag;
        }

        /// <summary>
        /// On the test page, a Yes answer stops the running test. A No answer resets DialogResult
        /// to None.
        /// </summary>
        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == wizardPageConfigurationTest)
            {
                if (MainHost.Current.MessageBoxShow(
                    this, 
                    Properties.Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                    RuntimeBaseConfiguration.ApplicationTitle, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button2 ) == DialogResult.Yes)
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
                // The success page's Cancel button is the way to accept the configuration.
                storeObjectAndExit();

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Turns validation on, so the Changing handler validates the page being left and calls
        /// FillControlsToItem before any switch. A failed validation cancels the switch. Test,
        /// error and success pages have no Next action and throw if reached.
        /// </summary>
        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            _validationEnabled = true;
            XtraTabPage page = wizardControl.SelectedTabPage;
            if (page == wizardPageChooseProtocol)
            {
                // The protocol is written to the server before the switch. The destination page,
                // initialized during the Changing event, therefore already sees the new protocol.
                XtraTabPage newPage = getEntryConfigurationPageForProtocol(
                    wspProtocolChooserDetailPageControl.SelectedPublishingProtocol);

                _currentConfiguredWebPublishingServer.WebPublishingProtocol = 
                    wspProtocolChooserDetailPageControl.SelectedPublishingProtocol;

                wizardControl.SelectedTabPage = newPage;
            }
            else if (page == wizardPageConfigurationFTP1)
            {
                // Example routes: StandardFTP goes FTP1, then FTP2 if advanced, then test. FTPS
                // goes FTP1, then FTP2 if advanced, then FTP3, then test. SFTP goes FTP1, then the
                // SFTP page if advanced, then test.
                if (wspConnectionDetailsFTPPage.ConfigureAdvancedOptions)
                {
                    switch (_currentConfiguredWebPublishingServer.WebPublishingProtocol)
                    {
                        case WebPublishingProtocolType.StandardFTP:
                        case WebPublishingProtocolType.FTPS:
                            wizardControl.SelectedTabPage = wizardPageConfigurationFTP2;
                            break;
                        case WebPublishingProtocolType.SFTP:
                            wizardControl.SelectedTabPage = wizardPageConfigurationSFTP;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    switch (_currentConfiguredWebPublishingServer.WebPublishingProtocol)
                    {
                        case WebPublishingProtocolType.StandardFTP:
                            wizardControl.SelectedTabPage = wizardPageConfigurationTest;
                            break;
                        case WebPublishingProtocolType.FTPS:
                            wizardControl.SelectedTabPage = wizardPageConfigurationFTP3;
                            break;
                        case WebPublishingProtocolType.SFTP:
                            wizardControl.SelectedTabPage = wizardPageConfigurationTest;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            else if (page == wizardPageConfigurationFTP2)
            {
                switch (_currentConfiguredWebPublishingServer.WebPublishingProtocol)
                {
                    case WebPublishingProtocolType.StandardFTP:
                        wizardControl.SelectedTabPage = wizardPageConfigurationTest;
                        break;
                    case WebPublishingProtocolType.FTPS:
                        wizardControl.SelectedTabPage = wizardPageConfigurationFTP3;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else if (page == wizardPageConfigurationFTP3)
            {
                switch (_currentConfiguredWebPublishingServer.WebPublishingProtocol)
                {
                    case WebPublishingProtocolType.FTPS:
                        wizardControl.SelectedTabPage = wizardPageConfigurationTest;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else if (page == wizardPageConfigurationSFTP)
            {
                switch (_currentConfiguredWebPublishingServer.WebPublishingProtocol)
                {
                    case WebPublishingProtocolType.SFTP:
                        wizardControl.SelectedTabPage = wizardPageConfigurationTest;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else if (page == wizardPageConfigurationFileCopy)
            {
                wizardControl.SelectedTabPage = wizardPageConfigurationTest;
            }
            else if (page == wizardPageConfigurationExternalApplication)
            {
                wizardControl.SelectedTabPage = wizardPageConfigurationTest;
            }
            else if (page == wizardPageConfigurationZPHosting)
            {
                wizardControl.SelectedTabPage = wizardPageConfigurationTest;
            }
            else if (page == wizardPageConfigurationTest)
            {
                throw new Exception();
            }
            else if (page == wizardPageError)
            {
                throw new Exception();
            }
            else if (page == wizardPageSuccess)
            {
                throw new Exception();
            }
            else
            {
                // unknown tab
                throw new Exception();
            }

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Turns validation off so going back never blocks on, or commits, the current page's
        /// input. Previous from the chooser, test or success page throws, because DoUpdateUI hides
        /// or disables the button there.
        /// </summary>
        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            _validationEnabled = false;
            XtraTabPage page = wizardControl.SelectedTabPage;
            if (page == wizardPageChooseProtocol)
            {
                throw new Exception();
            }
            else if (page == wizardPageConfigurationFTP1)
            {
                wizardControl.SelectedTabPage = wizardPageChooseProtocol;
            }
            else if (page == wizardPageConfigurationFTP2)
            {
                wizardControl.SelectedTabPage = wizardPageConfigurationFTP1;
            }
            else if (page == wizardPageConfigurationFTP3)
            {
                // Mirrors the forward route: FTP3 came after FTP2 only when advanced options were
                // chosen.
                if ( wspConnectionDetailsFTPPage.ConfigureAdvancedOptions)
                    wizardControl.SelectedTabPage = wizardPageConfigurationFTP2;
                else
                    wizardControl.SelectedTabPage = wizardPageConfigurationFTP1;
            }
            else if (page == wizardPageConfigurationSFTP)
            {
                wizardControl.SelectedTabPage = wizardPageConfigurationFTP1;
            }
            else if (page == wizardPageConfigurationFileCopy)
            {
                wizardControl.SelectedTabPage = wizardPageChooseProtocol;
            }
            else if (page == wizardPageConfigurationExternalApplication)
            {
                wizardControl.SelectedTabPage = wizardPageChooseProtocol;
            }
            else if (page == wizardPageConfigurationZPHosting)
            {
                wizardControl.SelectedTabPage = wizardPageChooseProtocol;
            }
            else if (page == wizardPageConfigurationTest)
            {
                throw new Exception();
            }
            else if (page == wizardPageError)
            {
                // Returns to the configuration page recorded when the test page was entered.
                wizardControl.SelectedTabPage = _cameFromToTest;
            }
            else if (page == wizardPageSuccess)
            {
                throw new Exception();
            }
            else
            {
                // unknown tab
                throw new Exception();
            }

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Runs after the switch and refreshes the UI both before and after the page-specific work.
        /// Entering the test page hands it the shared server and starts the test, whose
        /// TestingFinished event later moves on.
        /// </summary>
        private void wizardControl_SelectedTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            PerformUpdateUI(null);

            XtraTabPage page = e.Page;

            checkInitializePage(page);
            checkUpdatePage(page);

            if (page == wizardPageChooseProtocol)
            {
                _wasEverOnChoosePage = true;
            }
            else if (page == wizardPageConfigurationFTP1)
            {
            }
            else if (page == wizardPageConfigurationFTP2)
            {
            }
            else if (page == wizardPageConfigurationFTP3)
            {
            }
            else if (page == wizardPageConfigurationSFTP)
            {
            }
            else if (page == wizardPageConfigurationFileCopy)
            {
            }
            else if (page == wizardPageConfigurationExternalApplication)
            {
            }
            else if (page == wizardPageConfigurationZPHosting)
            {
            }
            else if (page == wizardPageConfigurationTest)
            {
                wspConnectionTestPage.Initialize(_currentConfiguredWebPublishingServer);
                wspConnectionTestPage.StartTest();
            }
            else if (page == wizardPageError)
            {
            }
            else if (page == wizardPageSuccess)
            {
            }
            else
            {
                // unknown tab
                throw new Exception();
            }

            PerformUpdateUI(null);
            checkUpdatePage(page);
        }

        /// <summary>
        /// Runs before the switch and first refreshes the buttons for the destination page. When
        /// validation is on, the previous page's content is validated, and its controls are filled
        /// to the item only if valid. Otherwise the switch is cancelled and the UI refreshed for
        /// the page that stays. The destination is then initialized, and both hyperlinks are hidden
        /// on every page.
        /// </summary>
        private void wizardControl_SelectedTabPageChanging(object sender, TabPageChangingEventArgs e)
        {
            PerformUpdateUI(e.Page);

            XtraTabPage prevPage = e.PrevPage;

            if (_validationEnabled && prevPage != null)
            {
                bool validationOkay;

                if (prevPage == wizardPageChooseProtocol)
                {
                    validationOkay = true;
                }
                else if (prevPage == wizardPageConfigurationFTP1)
                {
                    validationOkay = wspConnectionDetailsFTPPage.ValidateContent();
                    if (validationOkay)
                        wspConnectionDetailsFTPPage.FillControlsToItem();
                }
                else if (prevPage == wizardPageConfigurationFTP2)
                {
                    validationOkay = wspConnectionDetailsFTPAdvancedPage1.ValidateContent();
                    if (validationOkay)
                        wspConnectionDetailsFTPAdvancedPage1.FillControlsToItem();
                }
                else if (prevPage == wizardPageConfigurationFTP3)
                {
                    validationOkay = wspConnectionDetailsFTPAdvancedPage2.ValidateContent();
                    if (validationOkay)
                        wspConnectionDetailsFTPAdvancedPage2.FillControlsToItem();
                }
                else if (prevPage == wizardPageConfigurationSFTP)
                {
                    validationOkay = wspConnectionDetailsSFTPAdvancedPage1.ValidateContent();
                    if (validationOkay)
                        wspConnectionDetailsSFTPAdvancedPage1.FillControlsToItem();
                }
                else if (prevPage == wizardPageConfigurationFileCopy)
                {
                    validationOkay = wspConnectionDetailsFileCopyPage.ValidateContent();
                    if (validationOkay)
                        wspConnectionDetailsFileCopyPage.FillControlsToItem();
                }
                else if (prevPage == wizardPageConfigurationExternalApplication)
                {
                    validationOkay = wspConnectionDetailsExternalPage.ValidateContent();
                    if (validationOkay)
                        wspConnectionDetailsExternalPage.FillControlsToItem();
                }
                else if (prevPage == wizardPageConfigurationZPHosting)
                {
                    validationOkay = wspConnectionDetailsProducerHostingPage1.ValidateContent();
                    if (validationOkay)
                        wspConnectionDetailsProducerHostingPage1.FillControlsToItem();
                }
                else if (prevPage == wizardPageConfigurationTest)
                {
                    validationOkay = true;
                }
                else if (prevPage == wizardPageError)
                {
                    validationOkay = true;
                }
                else if (prevPage == wizardPageSuccess)
                {
                    validationOkay = true;
                }
                else
                {
                    // unknown tab
                    throw new Exception();
                }

                if (!validationOkay)
                {
                    e.Cancel = true;
                    PerformUpdateUI(null);
                    return;
                }
            }

            XtraTabPage page = e.Page;

            checkInitializePage(page);
            checkUpdatePage(page);

            if (page == wizardPageChooseProtocol)
            {
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;
                // The chooser is always given the wizard's starting server, whatever protocol has
                // been chosen since.
                wspProtocolChooserDetailPageControl.CurrentWebPublishingServer = _initialWebPublishingServer;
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
            else if (page == wizardPageConfigurationSFTP)
            {
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;
            }
            else if (page == wizardPageConfigurationFileCopy)
            {
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;
            }
            else if (page == wizardPageConfigurationExternalApplication)
            {
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;
            }
            else if (page == wizardPageConfigurationZPHosting)
            {
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;
            }
            else if (page == wizardPageConfigurationTest)
            {
                // Remembered for the error page's Previous button.
                _cameFromToTest = e.PrevPage;
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;
            }
            else if (page == wizardPageError)
            {
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;

                // Only the exception message appears here; the details button shows the full
                // trace.
                errorTextMemoEdit.Text = wspConnectionTestPage.FailedError.Message;
            }
            else if (page == wizardPageSuccess)
            {
                hyperLinkEdit1.Visible = false;
                hyperLinkEdit2.Visible = false;
            }
            else
            {
                // unknown tab
                throw new Exception();
            }

            checkUpdatePage(page);
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Builds a full trace message from the test failure and shows it in a modal text dialog,
        /// which is disposed once closed.
        /// </summary>
        private void mySimpleButton1_Click(object sender, EventArgs e)
        {
            string completeErrorText = Logger.MakeTraceMessage(wspConnectionTestPage.FailedError);
            using (var form = new TextBoxForm(completeErrorText, Properties.Resources.SR_ErrorMessage))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Lets the user keep a configuration whose test failed. The confirmation defaults to No,
        /// and only Yes stores and closes.
        /// </summary>
        private void storeAnywayButton_Click(object sender, EventArgs e)
        {
            if (MainHost.Current.MessageBoxShow(
                this, 
                Properties.Resources.ConfigurePublishingSkinnedWizardForm_storeAnywayButton_Confirm,
                RuntimeBaseConfiguration.ApplicationTitle, 
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question, 
                MessageBoxDefaultButton.Button2 ) == DialogResult.Yes)
            {
                storeObjectAndExit();
            }
        }

        /// <summary>
        /// False until the first Next click, so the initial page selection and any move via
        /// Previous or a hyperlink skip validation. Next sets it to true.
        /// </summary>
        private bool _validationEnabled;

        private void ConfigurePublishingSkinnedWizardForm_Shown(object sender, EventArgs e)
        {
        }
    }
}
