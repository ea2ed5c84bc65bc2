/*
 * Runs a shop-activation wizard whose slow filling step runs on a BackgroundWorker while four tab
 * pages (welcome, progress, error, success) show its state. When the selection moves from the
 * welcome page to the progress page, wizardControl_SelectedPageChanging may first ask the user to
 * confirm overwriting earlier shop data. It then calls doCheck, which copies the welcome inputs
 * into an Info object and starts the worker. DoWork passes that Info to
 * ShopFillingController.Fill, and RunWorkerCompleted moves to the success or error page, or closes
 * the dialog if the run was cancelled. DoUpdateUI rebuilds the button states for the selected
 * page, and most handlers call it through PerformUpdateUI after acting. The _closeOnCancel flag
 * ties together the cancel button, the completion handler and the button states.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Backup;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.CommonInterfaces;
using DevExpress.XtraLayout.Utils;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;

#endregion

namespace NorvoFen.Main.Shop.Filling
{
    public class ShopActivateAndFillWizardForm : DevExpressXtraFormBase
    {
        #region Initialization

        public ShopActivateAndFillWizardForm()
        {
            InitializeComponent();
            // The handler is attached only at runtime so the designer never runs update logic.
            // Whenever the welcome content raises NeedUpdateUI, the buttons are rebuilt, which
            // includes asking CanNext whether Start is enabled.
            if (!DesignModeHelper.IsDesignMode)
                welcomeContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(); };
        }

        #endregion

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The page branches below set only some button properties, so they rely on this
                // reset to undo settings made for the page shown before.
                wizardControl.ResetButtons();
                wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();

                if (wizardControl.SelectedTabPage == welcomeWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = true;
                    wizardControl.NextButton.Enabled = welcomeContent.CanNext();
                    wizardControl.NextButton.Text = "Start";
                }
                else if (wizardControl.SelectedTabPage == progressWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    // Once a cancel is pending, Cancel is disabled so the worker cannot be asked
                    // to stop a second time while it finishes.
                    if (_closeOnCancel)
                    {
                        wizardControl.CancelButton.Enabled = false;
                    }
                }
                else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
                {
                    wizardControl.NextButton.Enabled = false;
                }
                else if (wizardControl.SelectedTabPage == successWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
                }
                else
                {
                    // Every wizard page needs its own branch here; selecting a page not listed
                    // above throws.
                    throw new App.ZpMainException();
                }
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            welcomeContent.InitiallyFillLists();
        }

        private void CheckHyperlinksWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                CenterToParent();
                // Lists are filled before FillItemToControls runs. PerformUpdateUI then sets the
                // buttons for the welcome page, which the designer selects at start.
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        private void CheckHyperlinksWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close while the worker is busy is refused. Closes for any other reason fall
            // through, stop the worker and wait for it before the settings are saved.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (scanningBackgroundWorker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
            }
            checkStopScanningBackgroundWorker(true);

            // Saves the welcome content's values back to the item, including after a cancelled or
            // failed run.
            FillControlsToItem();
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            welcomeContent.FillControlsToItem();
        }

        private void scanningBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the culture first because this handler runs on a worker thread, not the UI
            // thread.
            MainHost.Instance.ApplyCulture();
            var info = (Info)e.Argument;
            // GetCancelable gives Fill the worker's cancellation state. A cancel during Fill can
            // end either as e.Cancelled or as an exception that RunWorkerCompleted treats as a
            // cancel.
            var result = ShopFillingController.Fill(new ShopFillingInformation
                                         {
                                             Context = MainHost.Instance.ShopContext,
                                             EMail = info.EMail,
                                             Cancelable = scanningBackgroundWorker.GetCancelable()
                                         }
                                    );
            e.Result = result;
        }

        private void scanningBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // With "as", a user state that is not a string becomes null, and the progress text is
            // then set to null.
            var state = e.UserState as string;
            progressControl.Text = state;
        }

        private void scanningBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancellation is checked before errors, so an exception caused by cancelling closes
            // the dialog instead of opening the error page. When _closeOnCancel is set, the dialog
            // also closes with Cancel even if Fill finished normally.
            if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error) || _closeOnCancel)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Error != null)
            {
                errorOccurredInsideWizardUserControl1.SetError(e.Error);
                wizardControl.SelectedTabPage = errorOccurredWizardPage;
                PerformUpdateUI();
            }
            else
            {
                // DoWork stores the ShopFillingResult from Fill, so this cast holds on the success
                // path.
                var result = (ShopFillingResult)e.Result;
                wizardControl.SelectedTabPage = successWizardPage;
                var msg = result.Message;
                // A null, empty or whitespace-only message is replaced by the fixed German success
                // text shown as the page title.
                if (string.IsNullOrWhiteSpace(msg)) msg = "Shop erfolgreich eingerichtet";
                successWizardPage.Text = msg;
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Called only from wizardControl_SelectedPageChanging while the selection is moving to the
        /// progress page. RunWorkerAsync throws InvalidOperationException if the worker is already
        /// busy.
        /// </summary>
        private void doCheck()
        {
            PerformUpdateUI();
            var info = new Info();
            welcomeContent.FillInfos(info);
            scanningBackgroundWorker.RunWorkerAsync(info);
            PerformUpdateUI();
        }

        internal sealed class Info
        {
            public string EMail { get; set; }
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                // The confirmation is shown only when no cancel is pending yet. Answering No, or
                // pressing Cancel while a cancel is already pending, lands in the else branch,
                // which sets DialogResult to None so the form stays open.
                if (
                    !_closeOnCancel &&
                    MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle,
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                    DialogResult.Yes
                    )
                {
                    // A true result means the busy worker was signalled and not waited for. The
                    // dialog stays open, and RunWorkerCompleted closes it once the worker stops,
                    // because _closeOnCancel is now set.
                    if (checkStopScanningBackgroundWorker(false))
                    {
                        _closeOnCancel = true;
                        DialogResult = DialogResult.None;
                    }
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            PerformUpdateUI();
        }

        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            // Nothing happens here for the welcome page. The work starts in
            // wizardControl_SelectedPageChanging when the selection moves from the welcome page to
            // the progress page.
            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                DialogResult = DialogResult.OK;
                Close();
            }

            PerformUpdateUI();
        }

        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            // From the error page, Previous returns to the welcome page, where Start can run the
            // fill again.
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }
            PerformUpdateUI();
        }

        /// <summary>
        /// Signals the background worker to stop
        /// </summary>
        /// <param name="wait">Whether to wait until the background worker has stopped.</param>
        /// <returns>
        /// True, if the background worker is busy and was signalled to stop without waiting.
        /// False otherwise.
        /// </returns>
        private bool checkStopScanningBackgroundWorker(bool wait)
        {
            if (scanningBackgroundWorker.IsBusy)
            {
                scanningBackgroundWorker.CancelAsync();
                if (wait)
                {
                    // BackgroundWorker raises its completion through the UI thread's message
                    // queue, so IsBusy stays true until that message is handled.
                    // Application.DoEvents is what lets this loop end, and it also lets other UI
                    // events run while the loop waits.
                    while (scanningBackgroundWorker.IsBusy)
                    {
                        System.Threading.Thread.Sleep(200);
                        Application.DoEvents();
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Set once a user-confirmed cancel has been signalled and never cleared in this form.
        /// DoUpdateUI, wizardControl_CancelButtonClick and RunWorkerCompleted read it.
        /// </summary>
        private bool _closeOnCancel;

        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == welcomeWizardPage)
            {
                // Tells the welcome content each time its page becomes selected again, for example
                // after Previous from the error page.
                welcomeContent.NotifySelectedPageChanged();
            }
            PerformUpdateUI();
        }

        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Only the move from the welcome page to the progress page starts the filling.
            if (e.Page == progressWizardPage && e.PrevPage == welcomeWizardPage)
            {
                var doing = true;

                // If the shop was enabled before, the user must confirm that its earlier data will
                // be overwritten. The default button is the second one, cancel, so pressing Enter
                // does not reactivate the shop.
                if (new ShopSettingsController(MainHost.Instance.ShopContext).WasEverEnabled)
                {
                    doing = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                        {
                            Owner = this,
                            Text =
                                "Der Shop ist bereits einmal aktiviert worden" + "\r\n" 
                                + "\r\n"
                                + "Wenn Sie ihn jetzt erneut aktivieren, werden die vorherigen Shop-Daten überschrieben." + "\r\n"
                                + "\r\n"
                                + "Möchten Sie den Shop wirklich aktivieren?",
                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                            Buttons = MessageBoxButtons.YesNo,
                            Icon = MessageBoxIcon.Question,
                            DefaultButton = MessageBoxDefaultButton.Button2,
                        }
                        .SetButtonText(DialogResult.Yes, "Shop aktivieren")
                        .SetButtonText(DialogResult.No, Resources.SR_Cancel)
                    ) == DialogResult.Yes;
                }

                if (doing)
                {
                    doCheck();
                }
                else
                {
                    // Cancelling the page change keeps the welcome page selected, and no work is
                    // started.
                    e.Cancel = true;
                }
            }
            PerformUpdateUI();
        }

        private void ShopActivateAndFillWizardForm_Shown(object sender, EventArgs e)
        {
            // Raised once the form is first displayed, after Load has filled the controls.
            welcomeContent.NotifyShown();
        }

        #region Windows Form Designer generated code

        private MyWizardTopHeaderPanelControl wizardTopPanel;
        private MyWizardTabControl wizardControl;
        private MyWizardTabPage welcomeWizardPage;
        private MyWizardTabPage progressWizardPage;
        private WizardProgressUserControlSimple progressControl;
        private MyWizardTabPage errorOccurredWizardPage;
        private MyWizardTabPage successWizardPage;
        private MyWizardFooterPanelControl myWizardFooterPanelControl1;
        /// <summary>
        /// Configured in InitializeComponent to report progress and to support cancellation, which
        /// CancelAsync in checkStopScanningBackgroundWorker needs.
        /// </summary>
        private BackgroundWorker scanningBackgroundWorker;
        private FormTopHorizontalLine formTopHorizontalLine;
        private ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
        private ShopActivateWelcomeWizardContentControl welcomeContent;
        private ShopActivateSuccessWizardContentControl successContent;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardTopPanel = new MyWizardTopHeaderPanelControl();
            this.wizardControl = new MyWizardTabControl();
            this.welcomeWizardPage = new MyWizardTabPage();
            this.welcomeContent = new ShopActivateWelcomeWizardContentControl();
            this.progressWizardPage = new MyWizardTabPage();
            this.progressControl = new WizardProgressUserControlSimple();
            this.errorOccurredWizardPage = new MyWizardTabPage();
            this.errorOccurredInsideWizardUserControl1 = new ErrorOccurredInsideWizardUserControl();
            this.successWizardPage = new MyWizardTabPage();
            this.successContent = new ShopActivateSuccessWizardContentControl();
            this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
            this.scanningBackgroundWorker = new BackgroundWorker();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            this.successWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardTopPanel
            // 
            this.wizardTopPanel.Dock = DockStyle.Top;
            this.wizardTopPanel.Location = new Point(0, 1);
            this.wizardTopPanel.Name = "wizardTopPanel";
            this.wizardTopPanel.Size = new Size(584, 55);
            this.wizardTopPanel.TabIndex = 0;
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = DockStyle.Fill;
            this.wizardControl.Location = new Point(0, 56);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.Size = new Size(584, 361);
            this.wizardControl.TabIndex = 1;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
            this.wizardControl.CancelButtonClick += new EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.welcomeContent);
            this.welcomeWizardPage.Margin = new Padding(0);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new Size(584, 361);
            this.welcomeWizardPage.Text = "Einrichten";
            // 
            // welcomeContent
            // 
            this.welcomeContent.Appearance.BackColor = Color.Transparent;
            this.welcomeContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.welcomeContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.welcomeContent.Appearance.Options.UseBackColor = true;
            this.welcomeContent.Appearance.Options.UseFont = true;
            this.welcomeContent.Appearance.Options.UseForeColor = true;
            this.welcomeContent.AutoScrollPositionX = 0;
            this.welcomeContent.AutoScrollPositionY = 0;
            this.welcomeContent.Dock = DockStyle.Fill;
            this.welcomeContent.Location = new Point(22, 0);
            this.welcomeContent.Name = "welcomeContent";
            this.welcomeContent.Size = new Size(540, 339);
            this.welcomeContent.TabIndex = 3;
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Margin = new Padding(0);
            this.progressWizardPage.Name = "progressWizardPage";
            this.progressWizardPage.Size = new Size(584, 361);
            this.progressWizardPage.Tag = "hideheader";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.progressControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.progressControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.Appearance.Options.UseForeColor = true;
            this.progressControl.AutoScrollPositionX = 0;
            this.progressControl.AutoScrollPositionY = 0;
            this.progressControl.Dock = DockStyle.Fill;
            this.progressControl.Location = new Point(22, 0);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new Size(540, 339);
            this.progressControl.StatusText = "";
            this.progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
            this.errorOccurredWizardPage.Margin = new Padding(0);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            this.errorOccurredWizardPage.Size = new Size(584, 361);
            this.errorOccurredWizardPage.Text = "Fehler";
            // 
            // errorOccurredInsideWizardUserControl1
            // 
            this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = Color.Transparent;
            this.errorOccurredInsideWizardUserControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
            this.errorOccurredInsideWizardUserControl1.Dock = DockStyle.Fill;
            this.errorOccurredInsideWizardUserControl1.Location = new Point(22, 0);
            this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
            this.errorOccurredInsideWizardUserControl1.Size = new Size(540, 339);
            this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = Color.FromArgb(250, 250, 250);
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Controls.Add(this.successContent);
            this.successWizardPage.Margin = new Padding(0);
            this.successWizardPage.Name = "successWizardPage";
            this.successWizardPage.Size = new Size(584, 361);
            this.successWizardPage.Tag = "-";
            this.successWizardPage.Text = "Erfolg";
            // 
            // successContent
            // 
            this.successContent.Appearance.BackColor = Color.Transparent;
            this.successContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.successContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.successContent.Appearance.Options.UseBackColor = true;
            this.successContent.Appearance.Options.UseFont = true;
            this.successContent.Appearance.Options.UseForeColor = true;
            this.successContent.AutoScrollPositionX = 0;
            this.successContent.AutoScrollPositionY = 0;
            this.successContent.Dock = DockStyle.Fill;
            this.successContent.Location = new Point(22, 0);
            this.successContent.Name = "successContent";
            this.successContent.Size = new Size(540, 339);
            this.successContent.TabIndex = 7;
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.myWizardFooterPanelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myWizardFooterPanelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.myWizardFooterPanelControl1.Appearance.Options.UseBackColor = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
            this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
            this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
            this.myWizardFooterPanelControl1.Dock = DockStyle.Bottom;
            this.myWizardFooterPanelControl1.Location = new Point(0, 417);
            this.myWizardFooterPanelControl1.MaximumSize = new Size(16384, 44);
            this.myWizardFooterPanelControl1.MinimumSize = new Size(0, 44);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            this.myWizardFooterPanelControl1.Size = new Size(584, 44);
            this.myWizardFooterPanelControl1.TabIndex = 2;
            // 
            // scanningBackgroundWorker
            // 
            this.scanningBackgroundWorker.WorkerReportsProgress = true;
            this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
            this.scanningBackgroundWorker.DoWork += new DoWorkEventHandler(this.scanningBackgroundWorker_DoWork);
            this.scanningBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.scanningBackgroundWorker_ProgressChanged);
            this.scanningBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.scanningBackgroundWorker_RunWorkerCompleted);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(584, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ShopActivateAndFillWizardForm
            // 
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(584, 461);
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.wizardTopPanel);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopActivateAndFillWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Shop einrichten";
            this.FormClosing += new FormClosingEventHandler(this.CheckHyperlinksWizardForm_FormClosing);
            this.Load += new EventHandler(this.CheckHyperlinksWizardForm_Load);
            this.Shown += new EventHandler(this.ShopActivateAndFillWizardForm_Shown);
            ((ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.successWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
