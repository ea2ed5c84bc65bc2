/*
 * Runs a shop validation on a background worker inside a modal wizard, then shows a results,
 * success or error page depending on the outcome. Load jumps straight to the progress page, and
 * Shown starts the worker through doCheck. The worker's completion handler picks the next page,
 * and every navigation or button click ends in PerformUpdateUI, where DoUpdateUI sets the footer
 * buttons for the current page. The _closeOnCancel flag links the cancel button, DoUpdateUI and
 * the completion handler, so a confirmed cancel closes the form once the worker stops.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.MiscControls;
using Application = System.Windows.Forms.Application;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

#endregion

namespace NorvoFen.Main.Shop.Validation;

public class ShopValidateWizardForm : DevExpressXtraFormBase
{
    #region Members

    /// <summary>
    /// Set to true once the user confirms cancelling a running scan; it then disables Cancel on the
    /// progress page and makes the completion handler close the form with Cancel whatever the
    /// outcome.
    /// </summary>
    private bool _closeOnCancel;
    private MyWizardTopHeaderPanelControl wizardTopPanel;
    private MyWizardTabControl wizardControl;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;
    private MyWizardTabPage progressWizardPage;
    private WizardProgressUserControlSimple progressControl;
    private MyWizardTabPage errorOccurredWizardPage;
    private MyWizardTabPage successWizardPage;
    private MyWizardFooterPanelControl myWizardFooterPanelControl1;
    private MyWizardTabPage resultsWizardTabPage;
    private BackgroundWorker scanningBackgroundWorker;
    private MyWizardTabPage welcomeWizardPage;
    private FormTopHorizontalLine formTopHorizontalLine;
    private NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
    private ShopValidateResultsWizardContentControl resultsContent;

    #endregion

    #region Constructors

    public ShopValidateWizardForm()
    {
        InitializeComponent();

        if (!DesignModeHelper.IsDesignMode)
        {
            // Lets the results control ask the form for a UI refresh when its own state changes.
            resultsContent.NeedUpdateUI += (sender, args)=>{ PerformUpdateUI(null); };
            resultsContent.Init();
        }
    }

    #endregion

    #region UpdateUI

    public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
    {
        if (UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);

            // Buttons are reset before the per-page tweaks below, which only hide, disable, move
            // or relabel them on top of that reset.
            wizardControl.ResetButtons();

            wizardTopPanel.Visible = wizardControl.SelectedTabPage.WantShowTopWizardPanel();

            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {

            }
            else if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                // During a scan only Cancel stays visible, and after a confirmed cancel it is
                // disabled too, so the confirmation cannot be asked twice.
                wizardControl.PreviousButton.Visible = false;
                wizardControl.NextButton.Visible = false;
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
            else if (wizardControl.SelectedTabPage == resultsWizardTabPage)
            {
                wizardControl.NextButton.Visible = false;
                wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;

                // Previous takes Next's place and reads as check again; PreviousButtonClick then
                // returns to the progress page and reruns the check.
                wizardControl.PreviousButton.Location = wizardControl.NextButton.Location;
                wizardControl.PreviousButton.Text = Resources.CheckAgain;

                resultsContent.PerformUpdateUI(null);
            }
            else
            {
                // A selected page outside the five known pages is treated as an error.
                throw new ZpMainException();
            }
        }
    }

    #endregion

    #region Event Handling

    private void CheckHyperlinksWizardForm_Load(object sender, EventArgs e)
    {
        if (!DesignModeHelper.IsDesignMode)
        {
            CenterToParent();

            // Load skips the welcome page and selects the progress page directly; the scan itself
            // starts in Shown, once the form is visible.
            InitiallyFillLists();
            FillItemToControls();

            wizardControl.SelectedTabPage = progressWizardPage;
            PerformUpdateUI();
        }
    }

    private void ShopValidateWizardForm_Shown(object sender, EventArgs e)
    {
        doCheck();
        PerformUpdateUI();
    }

    private void CheckHyperlinksWizardForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // A close by the user is refused while the worker runs; other close reasons fall through
        // and wait for the worker below.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            if (scanningBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
                return;
            }
        }

        // With wait set to true this cancels and pumps messages until the worker is idle, so
        // FillControlsToItem never runs during a live scan.
        checkStopScanningBackgroundWorker(true);

        FillControlsToItem();
    }

    private void scanningBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // DoWork runs on a thread-pool thread, so the host culture is applied there before
        // validating.
        NorvoFen.Main.AppHost.MainHost.Instance.ApplyCulture();

        // The cancelable comes from the worker, so a CancelAsync from the UI can reach the
        // validation; the result travels back to the UI thread through e.Result.
        var information = new ShopValidationInformation()
        {
            Context = MainHost.Instance.ShopContext,
            Cancelable = scanningBackgroundWorker.GetCancelable(),
        };
        var res = ShopValidationController.Validate(information);
        
        e.Result = res;
    }

    private void scanningBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // A UserState that is not a string yields null text.
        string text = e.UserState as string;
        progressControl.Text = text;
    }

    private void scanningBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Any cancellation, or an earlier confirmed cancel, closes the form with Cancel, even if
        // validation finished and returned items.
        if (e.Cancelled || e.Error.IsOperationCanceledException() || _closeOnCancel)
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
            // Result is read only when Error is null, because RunWorkerCompletedEventArgs.Result
            // throws when the worker failed.
            var res = (ShopValidationResult) e.Result;

            // Example: three items fill the results page and select it; zero items select the
            // success page.
            if (res.Items.Count > 0)
            {
                resultsContent.SetData(res.Items);
                wizardControl.SelectedTabPage = resultsWizardTabPage;
            }
            else
            {
                wizardControl.SelectedTabPage = successWizardPage;
            }

            WizardSuccessUserControlSimple.PutInto(successWizardPage,
                "Alle Prüfungen waren erfolgreich");
            PerformUpdateUI();
        }
    }

    /// <summary>
    /// RunWorkerAsync throws when the worker is already busy; the callers here start it from Shown
    /// and from the error and results pages, after the previous run has completed.
    /// </summary>
    private void doCheck()
    {
        PerformUpdateUI();
        scanningBackgroundWorker.RunWorkerAsync();
        PerformUpdateUI();
    }

    #endregion

    #region wizardControl event handling

    private void wizardControl_CancelButtonClick(object sender, EventArgs e)
    {
        if (wizardControl.SelectedTabPage == progressWizardPage)
        {
            // The question is asked only while no cancel has been confirmed; a Yes with a busy
            // worker sets _closeOnCancel and leaves closing to the completion handler.
            if (!_closeOnCancel &&
                MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel,
                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (checkStopScanningBackgroundWorker(false))
                {
                    _closeOnCancel = true;
                    // Setting DialogResult on a modal form closes it, so None keeps the form open
                    // until the worker reports back.
                    DialogResult = DialogResult.None;
                }
            }
            else
            {
                // A No answer, or a click after cancelling was already confirmed, keeps the form
                // open.
                DialogResult = DialogResult.None;
            }
        }
        else if (wizardControl.SelectedTabPage == successWizardPage)
        {
            // On the success page the button reads Close and ends the dialog with OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            // The error and results pages end with Cancel, although the results page labels the
            // button Close.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        PerformUpdateUI();
    }

    private void wizardControl_NextButtonClick(object sender, EventArgs e)
    {
        // No handling is needed for the welcome page, so only the refresh at the end runs.
        if (wizardControl.SelectedTabPage == welcomeWizardPage)
        {
            
        }
        else if (wizardControl.SelectedTabPage == resultsWizardTabPage)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        else if (wizardControl.SelectedTabPage == successWizardPage)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            throw new ZpMainException();
        }

        PerformUpdateUI();
    }

    private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
    {
        if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
        {
            // From the error page, Previous retries the whole check on the progress page.
            wizardControl.SelectedTabPage = progressWizardPage;
            doCheck();
        }
        else if (wizardControl.SelectedTabPage == successWizardPage)
        {
            // From the success page, Previous selects the welcome page.
            wizardControl.SelectedTabPage = welcomeWizardPage;
        }
        else if (wizardControl.SelectedTabPage == resultsWizardTabPage)
        {
            wizardControl.SelectedTabPage = progressWizardPage;
            doCheck();
        }
        else
        {
            throw new ZpMainException();
        }
        PerformUpdateUI();
    }

    /// <summary>
    /// Returns true only when a cancel was requested without waiting; an idle worker, or a wait
    /// that finished, returns false. Example: busy worker with wait false gives true, and the
    /// cancel button then sets _closeOnCancel.
    /// </summary>
    private bool checkStopScanningBackgroundWorker(bool wait)
    {
        if (scanningBackgroundWorker.IsBusy)
        {
            scanningBackgroundWorker.CancelAsync();

            if (wait)
            {
                // IsBusy turns false only when the completion callback runs on the UI thread, so
                // DoEvents must pump messages or this loop would never end.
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
    /// Both page events refresh the form, so the footer buttons follow each page switch.
    /// </summary>
    private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        PerformUpdateUI();
    }

    private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
        PerformUpdateUI();
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #endregion

    #region InitializeComponent

    /// <summary>
    /// Designer layout: the five wizard pages are added in order welcome, progress, error, results,
    /// success, and the worker is set to report progress and accept cancellation.
    /// </summary>
    private void InitializeComponent()
    {
            this.wizardTopPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.wizardControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlSimple();
            this.errorOccurredWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.errorOccurredInsideWizardUserControl1 = new NorvoFen.Main.Backup.ErrorOccurredInsideWizardUserControl();
            this.resultsWizardTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.resultsContent = new NorvoFen.Main.Shop.Validation.ShopValidateResultsWizardContentControl();
            this.successWizardPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.myWizardFooterPanelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            this.resultsWizardTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardTopPanel
            // 
            this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
            this.wizardTopPanel.Name = "wizardTopPanel";
            this.wizardTopPanel.Size = new System.Drawing.Size(634, 55);
            this.wizardTopPanel.TabIndex = 0;
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 56);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.Size = new System.Drawing.Size(634, 411);
            this.wizardControl.TabIndex = 1;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.resultsWizardTabPage,
            this.successWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(634, 411);
            this.welcomeWizardPage.Text = "Shop überprüfen";
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.progressWizardPage.Name = "progressWizardPage";
            this.progressWizardPage.Size = new System.Drawing.Size(634, 411);
            this.progressWizardPage.Tag = "hideheader";
            this.progressWizardPage.Text = "Überprüfen";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.Appearance.Options.UseForeColor = true;
            this.progressControl.AutoScrollPositionX = 0;
            this.progressControl.AutoScrollPositionY = 0;
            this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressControl.Location = new System.Drawing.Point(22, 0);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(590, 389);
            this.progressControl.StatusText = "";
            this.progressControl.TabIndex = 5;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
            this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            this.errorOccurredWizardPage.Size = new System.Drawing.Size(634, 411);
            this.errorOccurredWizardPage.Text = "Fehler";
            // 
            // errorOccurredInsideWizardUserControl1
            // 
            this.errorOccurredInsideWizardUserControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.errorOccurredInsideWizardUserControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.errorOccurredInsideWizardUserControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseBackColor = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseFont = true;
            this.errorOccurredInsideWizardUserControl1.Appearance.Options.UseForeColor = true;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionX = 0;
            this.errorOccurredInsideWizardUserControl1.AutoScrollPositionY = 0;
            this.errorOccurredInsideWizardUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorOccurredInsideWizardUserControl1.Location = new System.Drawing.Point(22, 0);
            this.errorOccurredInsideWizardUserControl1.Name = "errorOccurredInsideWizardUserControl1";
            this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(590, 389);
            this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
            // 
            // resultsWizardTabPage
            // 
            this.resultsWizardTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.resultsWizardTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.resultsWizardTabPage.Controls.Add(this.resultsContent);
            this.resultsWizardTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.resultsWizardTabPage.Name = "resultsWizardTabPage";
            this.resultsWizardTabPage.Size = new System.Drawing.Size(634, 411);
            this.resultsWizardTabPage.Text = "Ergebnisse";
            // 
            // resultsContent
            // 
            this.resultsContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.resultsContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.resultsContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.resultsContent.Appearance.Options.UseBackColor = true;
            this.resultsContent.Appearance.Options.UseFont = true;
            this.resultsContent.Appearance.Options.UseForeColor = true;
            this.resultsContent.AutoScrollPositionX = 0;
            this.resultsContent.AutoScrollPositionY = 0;
            this.resultsContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsContent.Location = new System.Drawing.Point(22, 0);
            this.resultsContent.Name = "resultsContent";
            this.resultsContent.Size = new System.Drawing.Size(590, 389);
            this.resultsContent.TabIndex = 4;
            // 
            // successWizardPage
            // 
            this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.successWizardPage.Name = "successWizardPage";
            this.successWizardPage.Size = new System.Drawing.Size(634, 411);
            this.successWizardPage.Tag = "hideheader";
            this.successWizardPage.Text = "Erfolg!";
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myWizardFooterPanelControl1.Appearance.Options.UseBackColor = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
            this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
            this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
            this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 467);
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(634, 44);
            this.myWizardFooterPanelControl1.TabIndex = 2;
            // 
            // scanningBackgroundWorker
            // 
            this.scanningBackgroundWorker.WorkerReportsProgress = true;
            this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
            this.scanningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scanningBackgroundWorker_DoWork);
            this.scanningBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.scanningBackgroundWorker_ProgressChanged);
            this.scanningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.scanningBackgroundWorker_RunWorkerCompleted);
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(634, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ShopValidateWizardForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(634, 511);
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.wizardTopPanel);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopValidateWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shop überprüfen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckHyperlinksWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.CheckHyperlinksWizardForm_Load);
            this.Shown += new System.EventHandler(this.ShopValidateWizardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            this.resultsWizardTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion
}
