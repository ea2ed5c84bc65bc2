/*
 * The test page of the publishing wizard: tests the configured server on a worker thread
 * (connect, send a test file, remove it; then the web server's requirements where the protocol
 * allows it) and reports the end through TestingFinished. A failure is in FailedError, the
 * unmet requirements in CapabilitiesResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    public class WSPConnectionTestPage : DevExpressXtraUserControlBase, IWspWizardPageContent
    {
        private MyLabelControl statusLabel;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
        private BackgroundWorker testingBackgroundWorker;

        /// <summary>
        /// DoWork reads this field, not the PublishingServer property, so the server tested is the
        /// one last passed to Initialize(server, markAsRebuild), even if PublishingServer is set
        /// later.
        /// </summary>
        private WebPublishingServer _publishingServer;
        private Action _markAsRebuild;
        /// <summary>
        /// A new controller is made on every run and read again in RunWorkerCompleted. It stays
        /// null, or holds the previous run's controller, if DoWork throws before assigning it;
        /// hence the null-conditional reads.
        /// </summary>
        private ConnectionTestController _testController;

        public WSPConnectionTestPage()
        {
            InitializeComponent();
        }

        /// <summary>Raised on the UI thread when a test has ended, however it ended.</summary>
        public event EventHandler TestingFinished;

        /// <summary>
        /// True from StartTest until RunWorkerCompleted. It blocks a second start and keeps
        /// OnWantNext from letting the wizard move on.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsWorking { get; private set; }

        /// <summary>
        /// Derived only from FailedError, so a cancelled test also counts as failed.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TestFailed { get; private set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Exception FailedError { get; private set; }

        /// <summary>The requirements of the web server that are not met; empty when all are or when they were not tested.</summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] CapabilitiesResult { get; private set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPublishingServer PublishingServer { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

        /// <summary>
        /// Sets nothing. The two-argument overload must run before StartTest, because DoWork calls
        /// into _publishingServer.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>The server to test; <paramref name="markAsRebuild"/> is called when the test succeeded.</summary>
        public void Initialize(WebPublishingServer publishingServer, Action markAsRebuild)
        {
            _publishingServer = publishingServer;
            PublishingServer = publishingServer;
            _markAsRebuild = markAsRebuild;
        }

        public bool OnWantNext()
        {
            return !IsWorking;
        }

        public void StartTest()
        {
            // Starting a busy BackgroundWorker would throw InvalidOperationException, so a
            // repeated call is ignored.
            if (IsWorking) return;

            IsWorking = true;
            // The previous run's results are cleared first, so a handler never sees stale values
            // next to a new run.
            TestFailed = false;
            FailedError = null;
            CapabilitiesResult = new WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[0];
            statusLabel.Text = "Die Verbindung zum Server wird getestet …";
            progressBar.Visible = true;
            PerformUpdateUI(null);
            testingBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>Cancels a running test and waits until it has ended (e.g. before the wizard closes).</summary>
        public void CheckStopCreateBackupBackgroundWorker()
        {
            if (testingBackgroundWorker.IsBusy)
            {
                // Cancellation only ends the run early if the controller checks the cancelable it
                // was given in DoWork.
                testingBackgroundWorker.CancelAsync();
                // IsBusy turns false only when the completion posted to the UI thread is handled.
                // DoEvents pumps messages so that can happen; without it this loop would never
                // end. RunWorkerCompleted, and therefore TestingFinished, is raised inside this
                // wait.
                while (testingBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

        private void testingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Instance.ApplyCulture();
            // If the wizard has set no address holder, the project's general web address is used.
            var wwwAddressHolder = ((IWspWizardPageContent)this).WwwAddressHolder ??
                                   new SimpleWwwAddressHolder(MainHost.Instance.Project.SettingsGeneral.WwwAddress);
            _testController = new ConnectionTestController(MainHost.Instance, _publishingServer, wwwAddressHolder, new WebRequestAbstractor(FindForm()));
            _testController.Test(testingBackgroundWorker.GetCancelable(), false, _publishingServer.CanCheckServerRequirements());
        }

        private void testingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsWorking = false;
            progressBar.Visible = false;

            // An exception thrown out of DoWork wins. Otherwise the controller's recorded failure
            // is used. Both being null means success.
            FailedError = e.Error ?? _testController?.FailedError;
            TestFailed = FailedError != null;
            if (!TestFailed)
            {
                var capabilities = _testController?.Capabilities;
                // With no capabilities, for example when the protocol cannot check server
                // requirements, the result is an empty array rather than null.
                CapabilitiesResult = capabilities == null
                    ? new WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[0]
                    : new WebServerAvailableCapabilitiesResultUIFormatter(capabilities).Prepare(new PreparationInformation
                    {
                        SmallOkImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainRuntimeResourcesHolder.SmallOkImage,
                        SmallErrorImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainRuntimeResourcesHolder.SmallErrorImage
                    });
                statusLabel.Text = "Die Verbindung zum Server funktioniert.";
                // The rebuild callback runs only after a successful test.
                _markAsRebuild?.Invoke();
            }
            else
            {
                // A cancelled run sets TestFailed like any other failure, and only the status text
                // differs.
                statusLabel.Text = FailedError.IsOperationCanceledException()
                    ? "Der Test wurde abgebrochen."
                    : "Die Verbindung zum Server ist fehlgeschlagen.";
            }

            PerformUpdateUI(null);
            // Raised last, after every result property and the label are set, so handlers can read
            // them directly.
            TestingFinished?.Invoke(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            statusLabel = new MyLabelControl();
            progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            testingBackgroundWorker = new BackgroundWorker();
            SuspendLayout();
            // 
            // statusLabel
            // 
            statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            statusLabel.Location = new Point(0, 20);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(460, 40);
            statusLabel.TabIndex = 0;
            // 
            // progressBar
            // 
            progressBar.Location = new Point(0, 80);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(460, 18);
            progressBar.TabIndex = 1;
            progressBar.Visible = false;
            // 
            // testingBackgroundWorker
            // 
            testingBackgroundWorker.WorkerSupportsCancellation = true;
            testingBackgroundWorker.DoWork += testingBackgroundWorker_DoWork;
            testingBackgroundWorker.RunWorkerCompleted += testingBackgroundWorker_RunWorkerCompleted;
            // 
            // WSPConnectionTestPage
            // 
            Controls.Add(progressBar);
            Controls.Add(statusLabel);
            Name = "WSPConnectionTestPage";
            Size = new Size(463, 337);
            ResumeLayout(false);
        }
    }
}
