/*
 * Runs the backup restore as a modal wizard with five pages: welcome, where a backup archive is
 * listed and chosen, then destination, progress, error and success. Page content controls and
 * every button or page change call PerformUpdateUI, and DoUpdateUI then sets the buttons for the
 * selected page. Next on the destination page selects the progress page, and doRestore gathers
 * both pages' choices into a RestoreWorkerInformation for a BackgroundWorker. DoWork runs
 * ProjectRestoreBackupController and stores the path, rebuild flag and warnings.
 * RunWorkerCompleted closes on cancellation or shows the error or success page, and the
 * DialogResult tells the caller which.
 */
namespace NorvoFen.Main.Backup.Restore;

#region Using directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using global::NorvoFen.ExtendedControls.Core;
using global::NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using global::NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using global::NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using global::NorvoFen.Main.App;
using global::NorvoFen.Main.AppHost;
using global::NorvoFen.Main.ErrorHandling;
using global::NorvoFen.Main.Properties;
using global::NorvoFen.Main.WebAccess;
using global::NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using global::NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
using global::NorvoFen.RuntimeBusinessLogic.FolderStorages;
using global::NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using global::NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using global::NorvoFen.Main.Updating.Layout;
using global::NorvoFen.Main.Updating.Widget;
using global::NorvoFen.CommonInterfaces;
using global::NorvoFen.RuntimeBase.Caching;
using global::NorvoFen.RuntimeBase.Configuration;
using global::NorvoFen.RuntimeGui.MiscControls;
using global::ZetaLongPaths;


#endregion

public class RestoreBackupSkinnedWizardForm
    : DevExpressXtraFormBase
{
    /// <summary>
    /// Warnings of the last completed restore, set by DoWork. The field is null until then and is
    /// read by checkShowWarnings and by the warnings icon click.
    /// </summary>
    List<string> _warnings;

    MyWizardTabControl wizardControl;
    MyWizardTabPage welcomeWizardPage;
    MyWizardTabPage selectDestinationWizardPage;
    MyWizardTabPage progressWizardPage;
    WizardProgressUserControlSimple progressControl;
    MyWizardTabPage errorOccurredWizardPage;
    MyWizardTabPage successWizardPage;
    MyWizardFooterPanelControl myWizardFooterPanelControl1;
    MyWizardTopHeaderPanelControl wizardTopPanel;
    BackgroundWorker restoreBackgroundWorker;
    MyPictureBox warningsPictureBox;
    FormTopHorizontalLine formTopHorizontalLine;
    ErrorOccurredInsideWizardUserControl errorOccurredInsideWizardUserControl1;
    RestoreBackupWelcomeWizardPageContentControl welcomeWizardPageContent;
    RestoreBackupDestinationWizardPageContentControl destinationWizardPageContent;


    public RestoreBackupSkinnedWizardForm()
    {
        this.InitializeComponent();

        if (!DesignModeHelper.IsDesignMode)
        {
            // Each NeedUpdateUI from a content control triggers a full DoUpdateUI pass, so the
            // buttons follow that control's CanNext.
            this.welcomeWizardPageContent.NeedUpdateUI += delegate
            {
                this.PerformUpdateUI(null);
            };

            this.destinationWizardPageContent.NeedUpdateUI += delegate
            {
                this.PerformUpdateUI(null);
            };
        }
    }



    /// <summary>
    /// Carries the user's choices from the UI thread to the worker as its argument, so the worker
    /// never reads controls.
    /// </summary>
    internal sealed class RestoreWorkerInformation
    {
        public ZlpFileInfo ArchiveToRestore { get; set; }
        public string NewWebsiteName { get; set; }
    }


    /// <summary>
    /// Null until a restore completes without error; the caller opens this folder afterwards.
    /// </summary>
    public ZlpFileOrDirectoryInfo ProjectPathToLoad { get; private set; }


    /// <summary>
    /// Copied from the restore result. It is false after a failed or cancelled run, because DoWork
    /// clears it before the restore starts.
    /// </summary>
    public bool WantRebuild { get; private set; }



    /// <summary>
    /// Each page decides which buttons are shown and enabled; ResetButtons restores the defaults
    /// first so settings from the previous page do not carry over.
    /// </summary>
    public override void DoUpdateUI(
        NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
    {
        // When ShouldProcess declines the request, the buttons and header keep their previous
        // state.
        if (this.UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);

            this.wizardControl.ResetButtons();
            // Recomputed on every update, so the header follows each page switch.
            this.wizardTopPanel.Visible = this.wizardControl.SelectedTabPage.WantShowTopWizardPanel();
            if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
            {
                this.wizardControl.PreviousButton.Visible = false;
                // Next stays disabled while CanNext on the welcome content returns false.
                this.wizardControl.NextButton.Enabled = this.welcomeWizardPageContent.CanNext();
            }
            else if (this.wizardControl.SelectedTabPage == this.selectDestinationWizardPage)
            {
                // Next reads as Start here because pressing it begins the restore in
                // wizardControl_NextButtonClick.
                this.wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;
                this.wizardControl.NextButton.Enabled = this.destinationWizardPageContent.CanNext();
            }
            else if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
            {
                // Only Cancel remains while the restore runs, and on this page Cancel asks for
                // confirmation before stopping the worker.
                this.wizardControl.PreviousButton.Visible = false;
                this.wizardControl.NextButton.Visible = false;
            }
            else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
            {
                // Previous stays visible so the user can leave the error page;
                // wizardControl_PreviousButtonClick picks the target page.
                this.wizardControl.NextButton.Enabled = false;
            }
            else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
            {
                this.wizardControl.PreviousButton.Visible = false;
                this.wizardControl.NextButton.Visible = false;
                // Close on the success page ends the dialog with DialogResult.OK in
                // wizardControl_CancelButtonClick.
                this.wizardControl.CancelButton.Text = Resources.Close;
            }
            else
            {
                // Every tab page must be handled above; adding a page without a branch here throws
                // on the next UI update.
                throw new ZpMainException();
            }
        }
    }



    private void RestoreBackupWizardForm_Load(object sender, System.EventArgs e)
    {
        if (!DesignModeHelper.IsDesignMode)
        {
            // The load order is: centre the form, initialize the content controls, call
            // FillItemToControls, then run the first DoUpdateUI so the buttons match the welcome
            // page.
            this.CenterToParent();
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }
    }



    protected override void InitiallyFillLists()
    {
        base.InitiallyFillLists();
        // Each content control receives this form, which gives it access to the form's public
        // members such as NotifyFillError.
        this.welcomeWizardPageContent.Initialize(this);
        this.destinationWizardPageContent.Initialize(this);
    }



    private void RestoreBackupWizardForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only a user close is refused while the restore or the backup list fill is running; the
        // user must use the Cancel button, which asks for confirmation first.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            if (this.restoreBackgroundWorker.IsBusy ||
                this.welcomeWizardPageContent.IsBusy()
                )
            {
                e.Cancel = true;
                return;
            }
        }
        // Stops both background workers before the form goes away; a non-user close (owner or
        // application shutdown) is never cancelled here, so the workers must be stopped on every
        // path.
        this.welcomeWizardPageContent.CheckStopFillBackgroundWorker();
        this.checkStopRestoreBackgroundWorker();
    }



    private void restoreBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // Runs on a worker thread, which does not inherit the UI culture, so localized progress
        // and error texts need the culture applied here.
        MainHost.Instance.ApplyCulture();

        RestoreWorkerInformation info = (RestoreWorkerInformation)e.Argument;

        // Reset before the run so a failed or cancelled restore never leaves a project path or
        // rebuild flag from an earlier run for the caller to open.
        this.ProjectPathToLoad = null;
        this.WantRebuild = false;

        // MainHost.Instance fills four constructor parameters. A null Project throws here, and
        // like any exception in DoWork it reaches RunWorkerCompleted as e.Error and shows the
        // error page.
        ProjectRestoreBackupController controller = new ProjectRestoreBackupController(
            MainHost.Instance.Project.Context,
            MainHost.Instance,
            new LayoutDownloadController(),
            new WidgetDownloadController(),
            MainHost.Instance,
            MainHost.Instance,
            this.restoreBackgroundWorker.GetCancelable(),
            RestoreBackupHelper.GetUpgradeProjectDelegate(this)
            );

    	// The worker's cancelable goes both to the controller and into the restore information.
    	// Cancellation or failure leaves this call by an exception, which BackgroundWorker reports
    	// in RunWorkerCompleted.
    	RestoreBackupResult restoreResult = controller.RestoreBackup(
    		MainHost.Instance.Project,
    		new RestoreBackupInformation
    		{
    			BackupZipFilePath = info.ArchiveToRestore,
    			NewWebName = info.NewWebsiteName,
    			Progress = this.restoreBackgroundWorker.GetCancelable()
    		}
    	);

    	// Set only after RestoreBackup returns without throwing; on an exception the path stays
    	// null and the caller has nothing to open.
    	this.ProjectPathToLoad = new ZlpFileOrDirectoryInfo(new ZlpDirectoryInfo(restoreResult.DestinationFolderPath));

        this.WantRebuild = restoreResult.WantRebuild;
        // Written on the worker thread and read on the UI thread only after RunWorkerCompleted, so
        // no locking is needed.
        _warnings = restoreResult.Warnings;
    }



    private void restoreBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        // Raised on the UI thread by BackgroundWorker. UserState is expected to be the status
        // text; a non-string state sets the text to null through the as cast.
        string text = e.UserState as string;
        progressControl.Text = text;
    }



    /// <summary>
    /// Runs on the UI thread once DoWork ends and takes exactly one of three paths: close as
    /// cancelled, show the error page, or show the success page.
    /// </summary>
    private void restoreBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // Cancellation can surface either as the Cancelled flag or as an
        // OperationCanceledException thrown by the controller; both close the form without showing
        // an error.
        if (
            e.Cancelled ||
            CancelHelper.IsOperationCanceledException(e.Error)
            )
        {
            this.DialogResult = DialogResult.Cancel;
            // The restore worker is no longer busy when RunWorkerCompleted runs, so FormClosing
            // does not refuse this Close.
            this.Close();
            return;
        }
        else if (e.Error != null)
        {
            // Clearing this flag makes Previous on the error page return to the destination page
            // instead of the welcome page, because this error came from the restore, not from
            // filling the backup list.
            this.welcomeWizardPageContent.IsListFillError = false;

            // The same error control also shows list fill failures through NotifyFillError.
            this.errorOccurredInsideWizardUserControl1.SetError(e.Error);
            this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
            this.PerformUpdateUI(null);
        }
        else
        {
            WizardSuccessUserControlSimple.PutInto(this.successWizardPage, "Erfolgreich wiederhergestellt");
            this.wizardControl.SelectedTabPage = this.successWizardPage;
            this.PerformUpdateUI(null);

            // Runs after the success page is selected so the warnings icon is brought to the front
            // on a page that is already shown.
            this.checkShowWarnings();
        }
    }



    /// <summary>
    /// Called only from the success branch of RunWorkerCompleted. Nothing in this form hides the
    /// icon again once it is shown.
    /// </summary>
    private void checkShowWarnings()
    {
        // A null list means no restore has completed; an empty one means it finished without
        // warnings. Either way the icon stays hidden.
        if (_warnings != null && _warnings.Count > 0)
        {
            this.warningsPictureBox.Visible = true;
            this.warningsPictureBox.BringToFront();
        }
    }



    /// <summary>
    /// Runs on the UI thread and returns as soon as the worker starts; the restore continues in
    /// DoWork and finishes in RunWorkerCompleted.
    /// </summary>
    private void doRestore()
    {
        // Runs on the UI thread before the worker starts, so any proxy prompt can be shown to the
        // user.
        ProxyEnsurer.EnsureProxyConnected("Backup-Wiederherstellen", true);

        RestoreWorkerInformation info = new RestoreWorkerInformation();

        // Each page writes its own part: the welcome page sets the archive and the destination
        // page sets the new website name.
        this.welcomeWizardPageContent.FillInfos(info);
        this.destinationWizardPageContent.FillInfos(info);

        this.PerformUpdateUI(null);

        // The progress page is already selected by the Next handler, so the buttons are hidden
        // before the worker starts.
        this.restoreBackgroundWorker.RunWorkerAsync(info);
        // This second pass runs while IsBusy is already true.
        this.PerformUpdateUI(null);
        return;
    }



    /// <summary>
    /// Blocks the UI thread until the worker has ended, and returns at once when the worker is
    /// idle. It is used by FormClosing and by a confirmed Cancel on the progress page.
    /// </summary>
    private void checkStopRestoreBackgroundWorker()
    {
        if (this.restoreBackgroundWorker.IsBusy)
        {
            // CancelAsync needs WorkerSupportsCancellation, which InitializeComponent sets;
            // without it the call throws InvalidOperationException.
            this.restoreBackgroundWorker.CancelAsync();

            // CancelAsync only requests a stop; the loop keeps pumping messages so
            // RunWorkerCompleted and progress updates can run on the UI thread, which IsBusy needs
            // before it turns false.
            while (this.restoreBackgroundWorker.IsBusy)
            {
                // Each pass sleeps 200 ms and then pumps queued messages, so IsBusy is checked
                // about five times a second.
                System.Threading.Thread.Sleep(200);
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }



    /// <summary>
    /// The result depends on the selected page: a running task needs a Yes before closing, the
    /// success page closes with OK, and every other page closes with Cancel.
    /// </summary>
    private void wizardControl_CancelButtonClick(object sender, System.EventArgs e)
    {
        if (this.wizardControl.SelectedTabPage == this.progressWizardPage)
        {
            // The No button is the default, so pressing Enter does not abort a running restore.
            if (MainHost.Instance.MessageBoxShow(
                this,
                Resources.ConfirmCancel,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The worker must be stopped before Close. Close from code reports
                // CloseReason.UserClosing, and FormClosing refuses that while the worker is busy.
                this.checkStopRestoreBackgroundWorker();

                // OK only when the restore finished before it could be stopped.
                this.DialogResult = this.ProjectPathToLoad != null ? DialogResult.OK : DialogResult.Cancel;

                this.Close();
            }
            else
            {
                // None keeps the dialog open when the user declines to cancel.
                this.DialogResult = DialogResult.None;
            }
        }
        else if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage)
        {
            // Confirmation is asked only while the backup list fill runs; an idle welcome page
            // closes at once with Cancel.
            if (this.welcomeWizardPageContent.IsBusy())
            {
                if (MainHost.Instance.MessageBoxShow(
                    this,
                    Resources.ConfirmCancel,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Stopped before Close for the same reason as the restore worker: FormClosing
                    // refuses a user close while IsBusy is true.
                    this.welcomeWizardPageContent.CheckStopFillBackgroundWorker();

                    this.DialogResult = DialogResult.Cancel;

                    this.Close();
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        else if (this.wizardControl.SelectedTabPage == this.successWizardPage)
        {
            // OK on the success page, whether or not warnings were shown.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }
        else
        {
            // The destination and error pages close with Cancel and no confirmation.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // Runs on every branch, including after Close and after a declined confirmation.
        this.PerformUpdateUI(null);
    }



    private void wizardControl_NextButtonClick(object sender, System.EventArgs e)
    {
        // Only the destination page handles Next explicitly; moving from the welcome page is left
        // to the wizard control's default navigation.
        if (this.wizardControl.SelectedTabPage == this.selectDestinationWizardPage)
        {
            this.wizardControl.SelectedTabPage = this.progressWizardPage;
            this.doRestore();
        }

        this.PerformUpdateUI(null);
    }



    /// <summary>
    /// Previous is handled here only for the error page; other pages are left to the wizard
    /// control's default navigation.
    /// </summary>
    private void wizardControl_PreviousButtonClick(object sender, System.EventArgs e)
    {
        if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage)
        {
            // The error page is shared by two failure sources, so Previous goes back to whichever
            // page produced the error.
            this.wizardControl.SelectedTabPage = this.welcomeWizardPageContent.IsListFillError ? this.welcomeWizardPage : this.selectDestinationWizardPage;
        }

        this.PerformUpdateUI(null);
    }



    /// <summary>
    /// Also refreshes the buttons after every page change, so each page's DoUpdateUI branch applies
    /// as soon as that page is selected.
    /// </summary>
    private void wizardControl_SelectedTabPageChanged(object sender, TabPageChangedEventArgs e)
    {
        if (this.wizardControl.SelectedTabPage == this.selectDestinationWizardPage)
        {
            // The destination page is told about the chosen backup only when it is reached forward
            // from the welcome page, so going Previous from the error page keeps the user's edits.
            if (e.PrevPage == this.welcomeWizardPage)
            {
                this.destinationWizardPageContent.NotifySelectedPageChanged(this.welcomeWizardPageContent.SelectedItem);
            }
        }

        this.PerformUpdateUI(null);
    }



    private void wizardControl_SelectedTabPageChanging(object sender, TabPageChangingEventArgs e)
    {
    }



    private void RestoreBackupWizardForm_Shown(object sender, System.EventArgs e)
    {
        // The backup list fill starts only once the form is visible, so a quick failure can switch
        // to the error page on a form the user can already see.
        this.welcomeWizardPageContent.Start();

        this.PerformUpdateUI(null);
    }



    private void pictureBox1_Click(object sender, System.EventArgs e)
    {
        // Only reachable after checkShowWarnings made the icon visible, which requires a non-empty
        // list, so _warnings is not null here. Warnings are separated by one blank line.
        string text = string.Join(System.Environment.NewLine + System.Environment.NewLine, _warnings.ToArray());

        // The using block disposes the text dialog after ShowDialog returns, and passing this
        // makes the wizard its owner.
        using (TextBoxForm frm = new TextBoxForm(
            text,
            Resources.RestoreBackupSkinnedWizardForm_pictureBox1_Click_Warnings
            ))
        {
            frm.ShowDialog(this);
        }
    }


    /// <summary>
    /// Called by the welcome page when filling the backup list fails, so the error page appears in
    /// place of the welcome page.
    /// </summary>
    public void NotifyFillError(System.Exception error)
    {
        // No explicit PerformUpdateUI follows here; wizardControl_SelectedTabPageChanged runs it
        // when the selected page changes.
        this.errorOccurredInsideWizardUserControl1.SetError(error);
        this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
    }



    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer container, which Dispose releases together with the form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Designer layout. The tab pages are added in wizard order: welcome, destination, progress,
    /// error, success. The worker reports progress and supports cancellation, and the warnings icon
    /// starts hidden until checkShowWarnings shows it.
    /// </summary>
    private void InitializeComponent()
    {
    	this.components = new System.ComponentModel.Container();
    	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreBackupSkinnedWizardForm));
    	this.wizardControl = new MyWizardTabControl();
    	this.welcomeWizardPage = new MyWizardTabPage();
    	this.welcomeWizardPageContent = new RestoreBackupWelcomeWizardPageContentControl();
    	this.selectDestinationWizardPage = new MyWizardTabPage();
    	this.destinationWizardPageContent = new RestoreBackupDestinationWizardPageContentControl();
    	this.progressWizardPage = new MyWizardTabPage();
    	this.progressControl = new WizardProgressUserControlSimple();
    	this.errorOccurredWizardPage = new MyWizardTabPage();
    	this.errorOccurredInsideWizardUserControl1 = new ErrorOccurredInsideWizardUserControl();
    	this.successWizardPage = new MyWizardTabPage();
    	this.warningsPictureBox = new MyPictureBox();
    	this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
    	this.wizardTopPanel = new MyWizardTopHeaderPanelControl();
    	this.restoreBackgroundWorker = new System.ComponentModel.BackgroundWorker();
    	this.formTopHorizontalLine = new FormTopHorizontalLine();
    	((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
    	this.wizardControl.SuspendLayout();
    	this.welcomeWizardPage.SuspendLayout();
    	this.selectDestinationWizardPage.SuspendLayout();
    	this.progressWizardPage.SuspendLayout();
    	this.errorOccurredWizardPage.SuspendLayout();
    	this.successWizardPage.SuspendLayout();
    	((System.ComponentModel.ISupportInitialize)(this.warningsPictureBox)).BeginInit();
    	this.SuspendLayout();
    	// 
    	// wizardControl
    	// 
    	this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
    	this.wizardControl.Location = new System.Drawing.Point(0, 56);
    	this.wizardControl.Name = "wizardControl";
    	this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
    	this.wizardControl.Size = new System.Drawing.Size(534, 302);
    	this.wizardControl.TabIndex = 6;
    	this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.selectDestinationWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
    	this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
    	this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
    	this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
    	this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedTabPageChanged);
    	this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedTabPageChanging);
    	// 
    	// welcomeWizardPage
    	// 
    	this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
    	this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
    	this.welcomeWizardPage.Controls.Add(this.welcomeWizardPageContent);
    	this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    	this.welcomeWizardPage.Name = "welcomeWizardPage";
    	this.welcomeWizardPage.Size = new System.Drawing.Size(534, 302);
    	this.welcomeWizardPage.Text = "Website wiederherstellen";
    	// 
    	// welcomeWizardPageContent
    	// 
    	this.welcomeWizardPageContent.Appearance.BackColor = System.Drawing.Color.Transparent;
    	this.welcomeWizardPageContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    	this.welcomeWizardPageContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
    	this.welcomeWizardPageContent.Appearance.Options.UseBackColor = true;
    	this.welcomeWizardPageContent.Appearance.Options.UseFont = true;
    	this.welcomeWizardPageContent.Appearance.Options.UseForeColor = true;
    	this.welcomeWizardPageContent.AutoScrollPositionX = 0;
    	this.welcomeWizardPageContent.AutoScrollPositionY = 0;
    	this.welcomeWizardPageContent.Dock = System.Windows.Forms.DockStyle.Fill;
    	this.welcomeWizardPageContent.IsListFillError = false;
    	this.welcomeWizardPageContent.Location = new System.Drawing.Point(22, 0);
    	this.welcomeWizardPageContent.Name = "welcomeWizardPageContent";
    	this.welcomeWizardPageContent.Size = new System.Drawing.Size(490, 280);
    	this.welcomeWizardPageContent.TabIndex = 10;
    	// 
    	// selectDestinationWizardPage
    	// 
    	this.selectDestinationWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
    	this.selectDestinationWizardPage.Appearance.PageClient.Options.UseBackColor = true;
    	this.selectDestinationWizardPage.Controls.Add(this.destinationWizardPageContent);
    	this.selectDestinationWizardPage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    	this.selectDestinationWizardPage.Name = "selectDestinationWizardPage";
    	this.selectDestinationWizardPage.Size = new System.Drawing.Size(534, 302);
    	this.selectDestinationWizardPage.Text = "Ziel";
    	// 
    	// destinationWizardPageContent
    	// 
    	this.destinationWizardPageContent.Appearance.BackColor = System.Drawing.Color.Transparent;
    	this.destinationWizardPageContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    	this.destinationWizardPageContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
    	this.destinationWizardPageContent.Appearance.Options.UseBackColor = true;
    	this.destinationWizardPageContent.Appearance.Options.UseFont = true;
    	this.destinationWizardPageContent.Appearance.Options.UseForeColor = true;
    	this.destinationWizardPageContent.AutoScrollPositionX = 0;
    	this.destinationWizardPageContent.AutoScrollPositionY = 0;
    	this.destinationWizardPageContent.Dock = System.Windows.Forms.DockStyle.Fill;
    	this.destinationWizardPageContent.Location = new System.Drawing.Point(22, 0);
    	this.destinationWizardPageContent.Name = "destinationWizardPageContent";
    	this.destinationWizardPageContent.Size = new System.Drawing.Size(490, 280);
    	this.destinationWizardPageContent.TabIndex = 4;
    	// 
    	// progressWizardPage
    	// 
    	this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
    	this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
    	this.progressWizardPage.Controls.Add(this.progressControl);
    	this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    	this.progressWizardPage.Name = "progressWizardPage";
    	this.progressWizardPage.Size = new System.Drawing.Size(528, 274);
    	this.progressWizardPage.Tag = "hideheader";
    	this.progressWizardPage.Text = "Wiederherstellung";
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
    	this.progressControl.Size = new System.Drawing.Size(484, 252);
    	this.progressControl.StatusText = "Bitte warten Sie";
    	this.progressControl.TabIndex = 5;
    	// 
    	// errorOccurredWizardPage
    	// 
    	this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
    	this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
    	this.errorOccurredWizardPage.Controls.Add(this.errorOccurredInsideWizardUserControl1);
    	this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    	this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
    	this.errorOccurredWizardPage.Size = new System.Drawing.Size(528, 274);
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
    	this.errorOccurredInsideWizardUserControl1.Size = new System.Drawing.Size(484, 252);
    	this.errorOccurredInsideWizardUserControl1.TabIndex = 11;
    	// 
    	// successWizardPage
    	// 
    	this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
    	this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
    	this.successWizardPage.Controls.Add(this.warningsPictureBox);
    	this.successWizardPage.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    	this.successWizardPage.Name = "successWizardPage";
    	this.successWizardPage.Size = new System.Drawing.Size(528, 274);
    	this.successWizardPage.Tag = "hideheader";
    	this.successWizardPage.Text = "Erfolg!";
    	// 
    	// warningsPictureBox
    	// 
    	this.warningsPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
    	this.warningsPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
    	this.warningsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("warningsPictureBox.Image")));
    	this.warningsPictureBox.Location = new System.Drawing.Point(256, 234);
    	this.warningsPictureBox.Name = "warningsPictureBox";
    	this.warningsPictureBox.Size = new System.Drawing.Size(16, 16);
    	this.warningsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
    	this.warningsPictureBox.TabIndex = 26;
    	this.warningsPictureBox.TabStop = false;
    	this.warningsPictureBox.Visible = false;
    	this.warningsPictureBox.Click += new System.EventHandler(this.pictureBox1_Click);
    	// 
    	// myWizardFooterPanelControl1
    	// 
    	this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    	this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
    	this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
    	this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
    	this.myWizardFooterPanelControl1.AutoScrollPositionX = 0;
    	this.myWizardFooterPanelControl1.AutoScrollPositionY = 0;
    	this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
    	this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 358);
    	this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
    	this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
    	this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
    	this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(534, 44);
    	this.myWizardFooterPanelControl1.TabIndex = 5;
    	// 
    	// wizardTopPanel
    	// 
    	this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
    	this.wizardTopPanel.Location = new System.Drawing.Point(0, 1);
    	this.wizardTopPanel.Name = "wizardTopPanel";
    	this.wizardTopPanel.Size = new System.Drawing.Size(534, 55);
    	this.wizardTopPanel.TabIndex = 4;
    	// 
    	// restoreBackgroundWorker
    	// 
    	this.restoreBackgroundWorker.WorkerReportsProgress = true;
    	this.restoreBackgroundWorker.WorkerSupportsCancellation = true;
    	this.restoreBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.restoreBackgroundWorker_DoWork);
    	this.restoreBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.restoreBackgroundWorker_ProgressChanged);
    	this.restoreBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.restoreBackgroundWorker_RunWorkerCompleted);
    	// 
    	// formTopHorizontalLine
    	// 
    	this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
    	this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    	this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
    	this.formTopHorizontalLine.Name = "formTopHorizontalLine";
    	this.formTopHorizontalLine.Size = new System.Drawing.Size(534, 1);
    	this.formTopHorizontalLine.TabIndex = 7;
    	// 
    	// RestoreBackupSkinnedWizardForm
    	// 
    	this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
    	this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
    	this.Appearance.Options.UseBackColor = true;
    	this.Appearance.Options.UseFont = true;
    	this.Appearance.Options.UseForeColor = true;
    	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    	this.ClientSize = new System.Drawing.Size(534, 402);
    	this.Controls.Add(this.wizardControl);
    	this.Controls.Add(this.myWizardFooterPanelControl1);
    	this.Controls.Add(this.wizardTopPanel);
    	this.Controls.Add(this.formTopHorizontalLine);
    	this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
    	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    	this.MaximizeBox = false;
    	this.MinimizeBox = false;
    	this.Name = "RestoreBackupSkinnedWizardForm";
    	this.ShowInTaskbar = false;
    	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    	this.Text = "Backup wiederherstellen";
    	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RestoreBackupWizardForm_FormClosing);
    	this.Load += new System.EventHandler(this.RestoreBackupWizardForm_Load);
    	this.Shown += new System.EventHandler(this.RestoreBackupWizardForm_Shown);
    	((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
    	this.wizardControl.ResumeLayout(false);
    	this.welcomeWizardPage.ResumeLayout(false);
    	this.selectDestinationWizardPage.ResumeLayout(false);
    	this.progressWizardPage.ResumeLayout(false);
    	this.errorOccurredWizardPage.ResumeLayout(false);
    	this.successWizardPage.ResumeLayout(false);
    	this.successWizardPage.PerformLayout();
    	((System.ComponentModel.ISupportInitialize)(this.warningsPictureBox)).EndInit();
    	this.ResumeLayout(false);

    }

}
