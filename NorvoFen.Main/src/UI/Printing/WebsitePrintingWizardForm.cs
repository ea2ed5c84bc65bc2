/*
 * Runs a wizard dialog that prints either the whole website or the page chosen in a page tree. The
 * welcome page picks the mode, the tree page appears only in parts mode and is copied from the
 * main window's tree on first visit, and the options page starts the job. The print runs on a
 * BackgroundWorker: process snapshots the UI choices, DoWork calls WebsitePrintingController.Print
 * and stores the result in a field, and RunWorkerCompleted moves to the error or success page. On
 * success the output is served through the preview web server, opened, and the form closes itself
 * one timer tick later. Nearly every event ends in PerformUpdateUI, whose DoUpdateUI sets the
 * wizard buttons for the current page. The three checkbox states are restored on load and saved on
 * close.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Printing;
using NorvoFen.RuntimeGui.MiscControls;
using System.ComponentModel;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using SolsaRel.Specialized.MainForm.CustomTree;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBusinessLogic.ProcessModel;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.AssemblyLoading;
using NorvoFen.CommonInterfaces;
using Ralvenor.EnterpriseLibrary.Logging;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBase.TemporaryFiles;

namespace NorvoFen.Main.UI.Printing
	{
	/// <summary>
	/// Wizard for printing the whole website or parts of it.
	/// </summary>
	public class WebsitePrintingWizardForm : SolsaRel.General.Base.DevExpressXtraFormBase
		{
		/// <summary>
		/// Set on the worker thread inside DoWork and read on the UI thread in RunWorkerCompleted;
		/// it stays null when Print is never reached or is cancelled.
		/// </summary>
		private WebsitePrintingResult _result;
		/// <summary>
		/// Keeps the worker's failure so the details button on the error page can show its full
		/// trace, not just the message shown in the memo.
		/// </summary>
		private Exception _exception;
		/// <summary>
		/// Set once the page tree has been copied from the main window, so later visits to the tree
		/// page keep the user's selection instead of refilling.
		/// </summary>
		private bool _filledTree;

		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit printPartsCheckEdit;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit printWholeWebsiteCheckEdit;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage optionsWizardPage;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
		private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
		private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
		private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
		private System.Windows.Forms.PictureBox pictureBox3;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
		private NorvoFen.Main.UI.PageItems.PageItemDataInputs.PageSelectTreeControl pageTreeControl;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit insertPageBreaksCheckEdit;
		private System.ComponentModel.BackgroundWorker printBackgroundWorker;
		private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage pageTreeWizardPage;
		/// <summary>
		/// Ticks every 1000 ms once started after a successful print and closes the form on its
		/// first tick.
		/// </summary>
		private System.Windows.Forms.Timer autoClosingTimer;

		public WebsitePrintingWizardForm()
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			if (!this.DesignMode)
				{
				pageTreeControl.TreeView.IsSimpleMode = true;
				}
			}

		protected override void FillItemToControls()
			{
			base.FillItemToControls();
			// The control's current Checked value is passed both as the default for a missing
			// stored value and as the fallback if conversion fails, so the first run keeps the
			// designer state.
			insertPageBreaksCheckEdit.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.EnterpriseLibrary.Tools.Storage.PersistanceHelper.RestoreValue("insertPageBreaksCheckEdit.Checked", insertPageBreaksCheckEdit.Checked), insertPageBreaksCheckEdit.Checked);
			printWholeWebsiteCheckEdit.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.EnterpriseLibrary.Tools.Storage.PersistanceHelper.RestoreValue("printWholeWebsiteCheckEdit.Checked", printWholeWebsiteCheckEdit.Checked), printWholeWebsiteCheckEdit.Checked);
			printPartsCheckEdit.Checked = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.EnterpriseLibrary.Tools.Storage.PersistanceHelper.RestoreValue("printPartsCheckEdit.Checked", printPartsCheckEdit.Checked), printPartsCheckEdit.Checked);
			}

		public override void DoUpdateUI(UpdateUIInformation information)
			{
			// Skipped in the designer, while the application exits, or when the update controller
			// declines this request.
			if (!this.DesignMode && !MainHost.Current.IsExiting && this.UuiController.ShouldProcess(information))
				{
				base.DoUpdateUI(information);
				// Buttons are reset first, so each branch below only states where its page differs
				// from the default wizard buttons.
				wizardControl.ResetButtons();

				DevExpress.XtraTab.XtraTabPage page = wizardControl.SelectedTabPage;
				if (page == welcomeWizardPage)
					{
					wizardControl.PreviousButton.Visible = false;
					// The two options form one radio group (RadioGroupIndex 1), so Next stays
					// disabled until one of them is checked.
					wizardControl.NextButton.Enabled = printWholeWebsiteCheckEdit.Checked || printPartsCheckEdit.Checked;
					}
				else if (page == pageTreeWizardPage)
					{
					// A selected page ID of 0 or less counts as no selection, so Next stays
					// disabled until a real page is picked.
					wizardControl.NextButton.Enabled = pageTreeControl.TreeView.SelectedPageID > 0;
					}
				else if (page == optionsWizardPage)
					{
					// On the options page Next starts printing, so it shows the Start label.
					wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;
					}
				else if (page == progressWizardPage)
					{
					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Visible = false;
					}
				else if (page == errorOccurredWizardPage)
					{
					wizardControl.NextButton.Enabled = false;
					}
				else if (page == successWizardPage)
					{
					wizardControl.PreviousButton.Visible = false;
					wizardControl.NextButton.Visible = false;
					wizardControl.CancelButton.Text = Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
					}
				else
					{
					// Every tab page must have a branch above; a new page added to the wizard
					// without one makes every UI update throw.
					throw new ArgumentException();
					}
				}
			}

		private void WebsitePrintingWizardForm_Load(object sender, EventArgs e)
			{
			if (!DesignMode)
				{
				// Lists are filled and stored settings restored before PerformUpdateUI, so Next
				// enablement reflects the restored radio buttons.
				this.CenterToParent();
				this.InitiallyFillLists();
				this.FillItemToControls();
				PerformUpdateUI();
				}
			}
		private void WebsitePrintingWizardForm_FormClosing(object sender, FormClosingEventArgs e)
			{
			if (printBackgroundWorker.IsBusy)
				{
				// Only user-initiated or unspecified closes ask for confirmation; other close
				// reasons go straight to waiting for the worker.
				if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
					{
					if (!checkQueryCancel())
						{
						// The user chose not to stop printing, so the form stays open.
						e.Cancel = true;
						return;
						}
					}
				}
			// Blocks until the worker has fully stopped, so settings are saved and the form is
			// disposed only after printing ends.
			waitUntilprintBackgroundWorkerFinished();
			autoClosingTimer.Stop();
			// Any result other than OK is reported as Cancel.
			if (this.DialogResult != DialogResult.OK)
				{
				this.DialogResult = DialogResult.Cancel;
				}
			// Save settings.
			Ralvenor.EnterpriseLibrary.Tools.Storage.PersistanceHelper.SaveValue("printWholeWebsiteCheckEdit.Checked", printWholeWebsiteCheckEdit.Checked);
			Ralvenor.EnterpriseLibrary.Tools.Storage.PersistanceHelper.SaveValue("printPartsCheckEdit.Checked", printPartsCheckEdit.Checked);
			Ralvenor.EnterpriseLibrary.Tools.Storage.PersistanceHelper.SaveValue("insertPageBreaksCheckEdit.Checked", insertPageBreaksCheckEdit.Checked);
			}

		/// <summary>
		/// Polls IsBusy once a second and pumps UI messages in between, so the worker's completion,
		/// which runs on the UI thread, can be delivered and end the loop.
		/// </summary>
		private void waitUntilprintBackgroundWorkerFinished()
			{
			while (printBackgroundWorker.IsBusy)
				{
				System.Threading.Thread.Sleep(0);
				System.Threading.Thread.Sleep(1000);
				System.Windows.Forms.Application.DoEvents();
				}
			}

		/// <summary>
		/// Asks with No as the default button; Yes only requests cancellation and returns true
		/// without waiting for the worker to stop.
		/// </summary>
		private bool checkQueryCancel()
			{
			if (MainHost.Current.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
				checkStopBackgroundWorker();
				return true;
				}
			return false;
			}

		private void checkStopBackgroundWorker()
			{
			if (printBackgroundWorker.IsBusy)
				{
				// CancelAsync only raises a flag; printing stops when the Cancelable callback in
				// DoWork next checks it.
				printBackgroundWorker.CancelAsync();
				}
			}

		/// <summary>
		/// Reads every control on the UI thread into a WebsitePrintingInformation, so the worker
		/// receives plain values instead of touching controls.
		/// </summary>
		private void process()
			{
			progressControl.ClearLog();
			progressControl.ShowProgressBar();

			WebsitePrintingInformation info = new WebsitePrintingInformation()
				{
				PrintWholeWebsite = printWholeWebsiteCheckEdit.Checked,
				InsertPageBreaks = insertPageBreaksCheckEdit.Checked
				};
			// Parts mode sends exactly one page ID, the tree's selection; whole-website mode
			// leaves the list empty.
			if (printPartsCheckEdit.Checked)
				{
				info.PageIDsToPrint.Add(pageTreeControl.TreeView.SelectedPageID);
				}
			printBackgroundWorker.RunWorkerAsync(info);

			PerformUpdateUI();
			}

		private void printBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
			{
			// Applies the host culture to the worker thread before any printing work runs on it.
			MainHost.Current.ApplyCulture();
			try
				{
				WebsitePrintingInformation information = (WebsitePrintingInformation)e.Argument;
				WebsitePrintingController printController = new WebsitePrintingController(MainHost.Current, MainHost.Current.WebProject);
				// A new request is built so it can carry a Cancelable whose callback throws
				// through CancelHelper once cancellation is pending and otherwise returns
				// CancelMode.None.
				WebsitePrintingInformation request = new WebsitePrintingInformation()
					{
					Cancelable = new Cancelable(delegate (object state)
						{
						CancelHelper.CheckThrowCancel(printBackgroundWorker);
						return CancelMode.None;
						})
					};
				request.InsertPageBreaks = information.InsertPageBreaks;
				request.PrintWholeWebsite = information.PrintWholeWebsite;
				request.PageIDsToPrint.AddRange(information.PageIDsToPrint);
				_result = printController.Print(request);
				}
			catch (OperationCanceledException)
				{
				// Marking the event as cancelled makes RunWorkerCompleted see Cancelled instead of
				// an error.
				e.Cancel = true;
				}
			catch (Exception ex)
				{
				// Cancellations wrapped in other exception types are also treated as cancel;
				// anything else is rethrown and arrives as e.Error.
				if (CancelHelper.IsOperationCanceledException(ex))
					{
					e.Cancel = true;
					}
				else
					{
					throw;
					}
				}
			}

		private void printBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
			{
			// Only a string UserState has an effect, and it hides the log text box rather than
			// showing the text.
			string message = e.UserState as string;
			if (message != null)
				{
				progressControl.SetLogTextBoxInvisible();
				}
			}

		private void printBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
			{
			// A cancel closes the dialog with Cancel; by then the worker is no longer busy, so
			// FormClosing does not ask again.
			if (e.Cancelled || CancelHelper.IsOperationCanceledException(e.Error))
				{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				}
			else if (e.Error != null)
				{
				_exception = e.Error;
				// The memo shows only the message; the stored exception supplies the full trace on
				// request.
				errorTextMemoEdit.Text = e.Error.Message;
				wizardControl.SelectedTabPage = errorOccurredWizardPage;
				PerformUpdateUI();
				}
			else
				{
				wizardControl.SelectedTabPage = successWizardPage;
				PerformUpdateUI();
				// Without an output URL the wizard stays on the success page with its Close button
				// and does not close itself.
				if (_result != null && !string.IsNullOrEmpty(_result.AbsoluteUrl))
					{
					// Add and get the temporary url to the preview web server
					string absImageUrl = MainHost.Current.PreviewWebServer.AddUrlMap(new TemporaryFile(_result.FilePath).FilePath.FullName, _result.AbsoluteUrl);
					MainHost.Current.ShellExecute(absImageUrl);
					autoClosingTimer.Start();
					}
				}
			}

		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
			{
			DevExpress.XtraTab.XtraTabPage page = wizardControl.SelectedTabPage;
			if (page == progressWizardPage)
				{
				// On the progress page the dialog closes only if printing is still running and the
				// user confirms.
				if (printBackgroundWorker.IsBusy && checkQueryCancel())
					{
					DialogResult = DialogResult.Cancel;
					this.Close();
					}
				}
			else if (page == successWizardPage)
				{
				// Closing from the success page reports OK.
				DialogResult = DialogResult.OK;
				this.Close();
				}
			}
		private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
			{
			this.PerformUpdateUI();
			DevExpress.XtraTab.XtraTabPage page = e.Page;
			// e.Page is the page being entered, so the tree is filled before it becomes visible.
			if (page == pageTreeWizardPage && !_filledTree)
				{
				// Enable the border to work around the bug that I could not fix for at least 40 hours.
				GroupBoxPageTreeEnabler.EnableBorder(pageTreeControl.TreeView);
				// Marked filled before copying, so a failing copy is not retried on the next
				// visit.
				_filledTree = true;
				using (WaitCursor cursor = new WaitCursor(this))
					{
					// Copies the main window's page tree; the second argument is true only when
					// that tree's root mode is Normal.
					pageTreeControl.TreeView.FillFromOther(((NorvoFen.Main.UI.Main.MainWindow.MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView, ((NorvoFen.Main.UI.Main.MainWindow.MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal);
					}
				}
			}
		private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
			{
			this.PerformUpdateUI();
			}
		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
			{
			DevExpress.XtraTab.XtraTabPage page = wizardControl.SelectedTabPage;
			if (page == optionsWizardPage)
				{
				// Going back from the options page skips the tree page unless parts mode is
				// chosen, mirroring the Next path.
				if (printPartsCheckEdit.Checked)
					{
					wizardControl.SelectedTabPage = pageTreeWizardPage;
					}
				else
					{
					wizardControl.SelectedTabPage = welcomeWizardPage;
					}
				}
			else if (page == errorOccurredWizardPage)
				{
				// From the error page the user returns to the options page to try again.
				wizardControl.SelectedTabPage = optionsWizardPage;
				}
			
			}
		private void wizardControl_NextButtonClick(object sender, EventArgs e)
			{
			DevExpress.XtraTab.XtraTabPage page = wizardControl.SelectedTabPage;
			if (page == welcomeWizardPage)
				{
				if (printPartsCheckEdit.Checked)
					{
					wizardControl.SelectedTabPage = pageTreeWizardPage;
					}
				else
					{
					wizardControl.SelectedTabPage = optionsWizardPage;
					}
				}
			else if (page == optionsWizardPage)
				{
				// The progress page is shown before printing starts so it is visible while the
				// worker runs.
				wizardControl.SelectedTabPage = progressWizardPage;
				process();
				}
			this.PerformUpdateUI();
			}
		private void printWholeWebsiteCheckEdit_CheckedChanged(object sender, EventArgs e)
			{
			this.PerformUpdateUI();
			}
		private void printPartsCheckEdit_CheckedChanged(object sender, EventArgs e)
			{
			this.PerformUpdateUI();
			}
		private void pageTreeControl_AfterSelect(object sender, EventArgs e)
			{
			this.PerformUpdateUI();
			}
		private void mySimpleButton1_Click(object sender, EventArgs e)
			{
			// Builds a trace message from the stored exception and shows it in a modal text
			// dialog.
			string message = Logger.MakeTraceMessage(_exception);
			using (TextBoxForm form = new TextBoxForm(message, Resources.SR_ErrorMessage))
				{
				form.ShowDialog(this);
				}
			}
		private void autoClosingTimer_Tick(object sender, EventArgs e)
			{
			// Stopped before closing so the tick fires only once.
			autoClosingTimer.Stop();
			Close();
			}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			if (disposing && components != null)
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Windows Form Designer generated code

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebsitePrintingWizardForm));
			this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
			this.welcomeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.printPartsCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.printWholeWebsiteCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.pageTreeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.pageTreeControl = new NorvoFen.Main.UI.PageItems.PageItemDataInputs.PageSelectTreeControl();
			this.optionsWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.insertPageBreaksCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
			this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
			this.successWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
			this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
			this.printBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.autoClosingTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.printPartsCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printWholeWebsiteCheckEdit.Properties)).BeginInit();
			this.pageTreeWizardPage.SuspendLayout();
			this.optionsWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.insertPageBreaksCheckEdit.Properties)).BeginInit();
			this.progressWizardPage.SuspendLayout();
			this.errorOccurredWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
			this.successWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.welcomeWizardPage,
				this.pageTreeWizardPage,
				this.optionsWizardPage,
				this.progressWizardPage,
				this.errorOccurredWizardPage,
				this.successWizardPage});
			this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
			this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
			this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
			// 
			// welcomeWizardPage
			// 
			this.welcomeWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.BackColor")));
			this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.welcomeWizardPage.Controls.Add(this.printPartsCheckEdit);
			this.welcomeWizardPage.Controls.Add(this.printWholeWebsiteCheckEdit);
			resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			// 
			// printPartsCheckEdit
			// 
			resources.ApplyResources(this.printPartsCheckEdit, "printPartsCheckEdit");
			this.printPartsCheckEdit.Name = "printPartsCheckEdit";
			this.printPartsCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("printPartsCheckEdit.Properties.Appearance.Font")));
			this.printPartsCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.printPartsCheckEdit.Properties.AutoWidth = true;
			this.printPartsCheckEdit.Properties.Caption = resources.GetString("printPartsCheckEdit.Properties.Caption");
			this.printPartsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.printPartsCheckEdit.Properties.RadioGroupIndex = 1;
			this.printPartsCheckEdit.TabStop = false;
			this.printPartsCheckEdit.CheckedChanged += new System.EventHandler(this.printPartsCheckEdit_CheckedChanged);
			// 
			// printWholeWebsiteCheckEdit
			// 
			resources.ApplyResources(this.printWholeWebsiteCheckEdit, "printWholeWebsiteCheckEdit");
			this.printWholeWebsiteCheckEdit.Name = "printWholeWebsiteCheckEdit";
			this.printWholeWebsiteCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("printWholeWebsiteCheckEdit.Properties.Appearance.Font")));
			this.printWholeWebsiteCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.printWholeWebsiteCheckEdit.Properties.AutoWidth = true;
			this.printWholeWebsiteCheckEdit.Properties.Caption = resources.GetString("printWholeWebsiteCheckEdit.Properties.Caption");
			this.printWholeWebsiteCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.printWholeWebsiteCheckEdit.Properties.RadioGroupIndex = 1;
			this.printWholeWebsiteCheckEdit.CheckedChanged += new System.EventHandler(this.printWholeWebsiteCheckEdit_CheckedChanged);
			// 
			// pageTreeWizardPage
			// 
			this.pageTreeWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("pageTreeWizardPage.Appearance.PageClient.BackColor")));
			this.pageTreeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.pageTreeWizardPage.Controls.Add(this.pageTreeControl);
			resources.ApplyResources(this.pageTreeWizardPage, "pageTreeWizardPage");
			this.pageTreeWizardPage.Name = "pageTreeWizardPage";
			// 
			// pageTreeControl
			// 
			resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
			this.pageTreeControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeControl.Appearance.Font")));
			this.pageTreeControl.Appearance.Options.UseFont = true;
			this.pageTreeControl.Name = "pageTreeControl";
			this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
			// 
			// optionsWizardPage
			// 
			this.optionsWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("optionsWizardPage.Appearance.PageClient.BackColor")));
			this.optionsWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.optionsWizardPage.Controls.Add(this.insertPageBreaksCheckEdit);
			resources.ApplyResources(this.optionsWizardPage, "optionsWizardPage");
			this.optionsWizardPage.Name = "optionsWizardPage";
			// 
			// insertPageBreaksCheckEdit
			// 
			resources.ApplyResources(this.insertPageBreaksCheckEdit, "insertPageBreaksCheckEdit");
			this.insertPageBreaksCheckEdit.Name = "insertPageBreaksCheckEdit";
			this.insertPageBreaksCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("insertPageBreaksCheckEdit.Properties.Appearance.Font")));
			this.insertPageBreaksCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.insertPageBreaksCheckEdit.Properties.AutoWidth = true;
			this.insertPageBreaksCheckEdit.Properties.Caption = resources.GetString("insertPageBreaksCheckEdit.Properties.Caption");
			// 
			// progressWizardPage
			// 
			this.progressWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("progressWizardPage.Appearance.PageClient.BackColor")));
			this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.progressWizardPage.Controls.Add(this.progressControl);
			resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
			this.progressWizardPage.Name = "progressWizardPage";
			// 
			// progressControl
			// 
			this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
			this.progressControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressControl.Appearance.Font")));
			this.progressControl.Appearance.Options.UseBackColor = true;
			this.progressControl.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.progressControl, "progressControl");
			this.progressControl.MaximumProgressValue = 100;
			this.progressControl.MinimumProgressValue = 0;
			this.progressControl.Name = "progressControl";
			this.progressControl.ProgressValue = 0;
			this.progressControl.UseProgressBarMarquee = true;
			// 
			// errorOccurredWizardPage
			// 
			this.errorOccurredWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.BackColor")));
			this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
			this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
			resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
			this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
			// 
			// mySimpleButton1
			// 
			resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
			this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
			this.mySimpleButton1.Appearance.Options.UseFont = true;
			this.mySimpleButton1.Name = "mySimpleButton1";
			this.mySimpleButton1.WantDrawFocusRectangle = true;
			this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
			// 
			// errorTextMemoEdit
			// 
			resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
			this.errorTextMemoEdit.Name = "errorTextMemoEdit";
			this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
			this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.errorTextMemoEdit.Properties.ReadOnly = true;
			// 
			// successWizardPage
			// 
			this.successWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("successWizardPage.Appearance.PageClient.BackColor")));
			this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.successWizardPage.Controls.Add(this.pictureBox3);
			this.successWizardPage.Controls.Add(this.labelControl1);
			resources.ApplyResources(this.successWizardPage, "successWizardPage");
			this.successWizardPage.Name = "successWizardPage";
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelControl1.Name = "labelControl1";
			// 
			// myWizardFooterPanelControl1
			// 
			this.myWizardFooterPanelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Font")));
			this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.myWizardFooterPanelControl1, "myWizardFooterPanelControl1");
			this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 46);
			this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 46);
			this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
			// 
			// myWizardTopHeaderPanelControl1
			// 
			resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
			this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
			this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
			this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
			// 
			// printBackgroundWorker
			// 
			this.printBackgroundWorker.WorkerReportsProgress = true;
			this.printBackgroundWorker.WorkerSupportsCancellation = true;
			this.printBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.printBackgroundWorker_DoWork);
			this.printBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.printBackgroundWorker_ProgressChanged);
			this.printBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.printBackgroundWorker_RunWorkerCompleted);
			// 
			// autoClosingTimer
			// 
			this.autoClosingTimer.Interval = 1000;
			this.autoClosingTimer.Tick += new System.EventHandler(this.autoClosingTimer_Tick);
			// 
			// WebsitePrintingWizardForm
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WebsitePrintingWizardForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.myWizardTopHeaderPanelControl1);
			this.Controls.Add(this.myWizardFooterPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebsitePrintingWizardForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebsitePrintingWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.WebsitePrintingWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			this.welcomeWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.printPartsCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printWholeWebsiteCheckEdit.Properties)).EndInit();
			this.pageTreeWizardPage.ResumeLayout(false);
			this.optionsWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.insertPageBreaksCheckEdit.Properties)).EndInit();
			this.progressWizardPage.ResumeLayout(false);
			this.errorOccurredWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
			this.successWizardPage.ResumeLayout(false);
			this.successWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			}

		#endregion
		}
	}
