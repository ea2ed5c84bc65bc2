/*
 * Runs a publishing connection test on a background worker and swaps between three stacked panels
 * for testing, success and failure. On Load, StartTest sizes the dialog, shows the testing panel
 * and starts the worker. DoWork builds a ConnectionTestController from the values stored by
 * Initialize and runs its test, so Initialize should be called before the form loads.
 * RunWorkerCompleted picks the error and then either closes as cancelled, shows the error panel
 * with a details link, or shows the success panel. While the worker is busy, the close button and
 * user-initiated closing cancel the test instead of closing the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.Project.PublishingSettings
{
    public partial class TestConnectionForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Chooses which of the three panels adjustUI shows, and the caption and button text that
        /// go with it.
        /// </summary>
        private enum UIMode
        {
            Testing,
            Failed,
            Success
        }

        /// <summary>
        /// The error from the last run: the worker's own exception if there was one, otherwise the
        /// controller's FailedError. The details link reads it later.
        /// </summary>
        private Exception _effectiveError;

        private WebPublishingServer _publishingServer;

        /// <summary>
        /// Created on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted.
        /// </summary>
        private ConnectionTestController _testController;

        public TestConnectionForm()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                buttonErrorDetails.ForeColor = ProducerSkinManager.Instance.CurrentSkin
                    .DialogElementAppearanceInfos.DialogElementTextColor;
            }
        }

        /// <summary>
        /// True only when the test ended with an error that is not a cancellation. Both success and
        /// cancel leave it false.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TestFailed { get; private set; }

        private IWwwAddressHolder WwwAddressHolder { get; set; }

        private void StartTest()
        {
            // resizeDialog runs before adjustUI because adjustUI docks the panels to Fill, which
            // would change the panel sizes that resizeDialog measures.
            PerformUpdateUI(null);
            resizeDialog();
            adjustUI(UIMode.Testing);

            testingBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Fits the client area to the largest panel plus the bottom bar, then adds the frame size.
        /// For example, 302x77 panels and a 44-high bar give a 302x121 client area; if the frame
        /// adds 16 by 39, the window becomes 318x160.
        /// </summary>
        private void resizeDialog()
        {
            int maxWidth = Math.Max(Math.Max(testingPanel.Width, errorPanel.Width), successPanel.Width);
            int maxHeight = Math.Max(Math.Max(testingPanel.Height, errorPanel.Height), successPanel.Height) +
                            formBottomPanel1.Height;
            int horzOffset = Width - ClientRectangle.Width;
            int vertOffset = Height - ClientRectangle.Height;
            maxWidth = maxWidth + horzOffset;
            maxHeight = maxHeight + vertOffset;
            Width = maxWidth;
            Height = maxHeight;
            CenterToParent();
        }

        private void adjustUI(UIMode testing)
        {
            // Filling all three panels puts them on the same area, so only their Visible flags
            // decide which one is seen.
            testingPanel.Dock = DockStyle.Fill;
            errorPanel.Dock = DockStyle.Fill;
            successPanel.Dock = DockStyle.Fill;

            switch (testing)
            {
                case UIMode.Testing:
                {
                    Text = Properties.Resources.TestConnectionForm_adjustUI_Testing_connection;

                    testingPanel.Visible = true;
                    successPanel.Visible = false;
                    errorPanel.Visible = false;
                    buttonErrorDetails.Visible = false;

                    buttonClose.Text = Properties.Resources.CancelButton;
                    break;
                }

                case UIMode.Failed:
                {
                    Text = Properties.Resources.TestConnectionForm_adjustUI_Connection_test_failed;

                    testingPanel.Visible = false;
                    successPanel.Visible = false;
                    errorPanel.Visible = true;
                    buttonErrorDetails.Visible = true;

                    // Re-enables the button, since buttonClose_Click disables it while a cancel
                    // request is pending.
                    buttonClose.Enabled = true;
                    buttonClose.Text = Properties.Resources.Close;
                    break;
                }

                case UIMode.Success:
                {
                    Text = Properties.Resources.TestConnectionForm_adjustUI_Connection_successfully_tested;

                    testingPanel.Visible = false;
                    successPanel.Visible = true;
                    errorPanel.Visible = false;
                    buttonErrorDetails.Visible = false;

                    buttonClose.Enabled = true;
                    buttonClose.Text = Properties.Resources.Close;
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException(nameof(testing));
            }
        }

        public void Initialize(WebPublishingServer publishingServer, IWwwAddressHolder wwwAddressHolder)
        {
            _publishingServer = publishingServer;
            WwwAddressHolder = wwwAddressHolder;
        }

        private void TestFtpConnectionForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                CenterToParent();
                InitiallyFillLists();
                PerformUpdateUI(null);

                StartTest();
            }
        }

        private void TestFtpConnectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the test runs, a user close such as the title bar button or Escape through
            // CancelButton is refused, and DialogResult is reset so the dialog stays open. Any
            // other close reason stops the worker first.
            if ((testingBackgroundWorker.IsBusy) && (e.CloseReason == CloseReason.UserClosing))
            {
                e.Cancel = true;
                DialogResult = DialogResult.None;
            }

            else
            {
                checkStopCreateBackupBackgroundWorker();
            }
        }

        private void TestFtpConnectionForm_Shown(object sender, EventArgs e)
        {
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // While busy, the button acts as Cancel. It requests cancellation and disables itself
            // until the worker completes, and it clears DialogResult so the button's Cancel result
            // does not close the modal dialog.
            if (testingBackgroundWorker.IsBusy)
            {
                testingBackgroundWorker.CancelAsync();

                DialogResult = DialogResult.None;

                buttonClose.Enabled = false;
            }

            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void testingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread, so the host culture is applied to this thread before
            // the test runs.
            MainHost.Instance.ApplyCulture();
            _testController = new ConnectionTestController(MainHost.Instance,
                _publishingServer, WwwAddressHolder,
                new WebRequestAbstractor(this));
            // The worker's cancel hook lets CancelAsync stop the test. Exceptions thrown here
            // reach RunWorkerCompleted as e.Error.
            _testController.Test(testingBackgroundWorker.GetCancelable(), false, false);
        }

        private void testingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void testingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _effectiveError = e.Error ?? _testController.FailedError;

            // A cancellation, whether flagged by the worker or raised as an exception, closes the
            // dialog with Cancel instead of showing the error panel.
            if (e.Cancelled || _effectiveError.IsOperationCanceledException())
            {
                TestFailed = false;
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (_effectiveError != null)
            {
                adjustUI(UIMode.Failed);
                LogCentral.Current.Error(_effectiveError, "Error during publishing test.");
                errorLabelControl.Text = _effectiveError.Message;
                TestFailed = true;
            }

            else
            {
                adjustUI(UIMode.Success);
                TestFailed = false;
            }
        }

        /// <summary>
        /// Cancels the worker and waits for it, polling every 200 ms and pumping messages. The
        /// completion is posted to the UI thread, so IsBusy turns false only once that message is
        /// processed.
        /// </summary>
        private void checkStopCreateBackupBackgroundWorker()
        {
            if (testingBackgroundWorker.IsBusy)
            {
                testingBackgroundWorker.CancelAsync();

                while (testingBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);

                    Application.DoEvents();
                }
            }
        }

        private void buttonErrorDetails_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marks the link as handled so the control does not act on it, and shows the full
            // trace of the stored error in a modal text dialog instead.
            e.Handled = true;

            string s = Logger.MakeTraceMessage(_effectiveError);

            using (var form = new TextBoxForm(s, Properties.Resources.SR_ErrorMessage))
            {
                form.ShowDialog(this);
            }
        }
    }
}
