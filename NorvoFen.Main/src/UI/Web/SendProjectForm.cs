/*
 * Runs a four-page wizard that packs the open web project and the checked template folders into a
 * temporary archive and uploads it to an exchange web service. On load, saved state is restored
 * and every template link is listed as checked; UpdateUI then enables Next or Finish as the user
 * edits. Finish runs process on the UI thread. It closes pooled connections, compacts the Jet
 * database, compresses a description XML plus the folders through the IZipEventSink filters,
 * uploads the archive asynchronously while pumping messages, deletes the temp file and reopens the
 * connections. _isProcessing blocks closing during the run, and _hasError decides whether the
 * dialog then closes with OK or re-enables Back and Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Common.IO.Compression;
using Ralvenor.EnterpriseLibrary.Data.OleDB;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBusinessLogic.Code.Data;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities;
using NorvoFen.RuntimeGui.AdvancedUI;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI;
using Resources = NorvoFen.Main.Properties.Resources;


namespace NorvoFen.Main.UI.Web
{
    /// <summary>
    /// The form is its own IZipEventSink, so the compressor asks it before every file and folder it
    /// would add; those callbacks also pump messages to keep the window repainting during
    /// compression.
    /// </summary>
    public class SendProjectForm : FormBase, IZipEventSink
    {
        #region -- Member Variables -------------------------------

        /// <summary>
        /// Proxy of the upload in flight. sendFile sets it and waits until it is null again, which
        /// happens when the completion handler or resetUI clears it; read and write it only through
        /// the locked sendingWS property.
        /// </summary>
        private SendReceiveProject.SendReceiveProject _sendingWS;


        /// <summary>
        /// Guards _sendingWS, which the sendFile wait loop reads and the upload completion handler
        /// writes.
        /// </summary>
        private readonly object _thisLock = new object();

        /// <summary>
        /// True only while process runs; FormClosing cancels any close request while it is set.
        /// </summary>
        private bool _isProcessing;
        /// <summary>
        /// Set either by the catch in process or by the upload completion handler on error or
        /// cancellation; after the run it chooses between closing with OK and re-enabling Back and
        /// Cancel.
        /// </summary>
        private bool _hasError;
        private static Cancelable cr;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Wizard wizardControl;
        private DevComponents.DotNetBar.WizardPage welcomeWizardPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.WizardPage elementsWizardPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox includeWebProjectAssetsCheckBox;
        private System.Windows.Forms.CheckBox sendWebProjectCheckBox;
        private System.Windows.Forms.CheckedListBox templateProjectsCheckedListBox;
        private DevComponents.DotNetBar.WizardPage receiverWizardPage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.WizardPage processingWizardPage;
        private System.Windows.Forms.TextBox emailContentTextBox;
        private System.Windows.Forms.Label label7;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox receiverEMailAddressComboBox;
        private NorvoFen.RuntimeGui.UI.WizardProgressUserControl progressControl;
        private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion -----------------------------------------------


        #region -- Construction --------------------------------------------------

        public SendProjectForm()
        {
            InitializeComponent();
        }

        #endregion -----------------------------------------------


        #region -- Public Methods -------------------------------------

        /// <summary>
        /// Adds every template link of the open web project and checks it, so all templates are
        /// sent by default; the items are the link objects themselves, which compressFiles and
        /// createInformationFile read back from CheckedItems.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.templateProjectsCheckedListBox.Items.Clear();
            int insertedAtIndex;

            foreach (WebSettingsTemplateLink templateLink in Host.Current.WebProject.Settings.TemplateLinks)
            {
                insertedAtIndex = this.templateProjectsCheckedListBox.Items.Add(templateLink);
                this.templateProjectsCheckedListBox.SetItemChecked(insertedAtIndex, true);
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Restores the saved combo box state, then its history of earlier receiver addresses;
            // the Finish click adds each used address to that history.
            PersistanceHelper.RestoreState(this.receiverEMailAddressComboBox);
            this.receiverEMailAddressComboBox.LoadHistory();
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Called from FormClosing, so the receiver combo state is saved each time the dialog
            // closes.
            PersistanceHelper.SaveState(this.receiverEMailAddressComboBox);
        }

        /// <summary>
        /// Recomputes button states from the current controls; it runs on load, on each page
        /// change, on each edit of the inputs and around processing.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            // The assets option only applies when the web project itself is sent.
            this.includeWebProjectAssetsCheckBox.Enabled = this.sendWebProjectCheckBox.Checked;

            // Starts as true and is only recomputed on the elements page, so on the receiver page
            // the Finish check depends on the e-mail address alone.
            bool isFirstPageOk = true;
            if (this.wizardControl.SelectedPage == this.elementsWizardPage)
            {
                // At least one thing must be sent: with the web project unchecked and zero
                // templates checked, Next is disabled.
                isFirstPageOk = (this.sendWebProjectCheckBox.Checked || (this.templateProjectsCheckedListBox.CheckedItems.Count > 0));
                this.elementsWizardPage.NextButtonEnabled = (isFirstPageOk
                    ? eWizardButtonState.True
                    : eWizardButtonState.False);
            }

            // Validity is decided by StringHelper.IsValidEMailAddress on the raw combo text.
            bool isSecondPageOk = isFirstPageOk && StringHelper.IsValidEMailAddress(this.receiverEMailAddressComboBox.Text);
            if (this.wizardControl.SelectedPage == this.receiverWizardPage)
            {
                // The receiver page hides its Next button, so Finish is forced visible there and
                // hidden again on every other page.
                this.wizardControl.FinishButtonAlwaysVisible = true;
                this.receiverWizardPage.FinishButtonEnabled = (isSecondPageOk
                    ? eWizardButtonState.True
                    : eWizardButtonState.False);
            }
            else
            {
                this.wizardControl.FinishButtonAlwaysVisible = false;
            }
        }

        #endregion -----------------------------------------------


        #region -- Private Methods -------------------------------

        /// <summary>
        /// Runs synchronously on the UI thread from the Finish click; the window stays responsive
        /// only through the DoEvents calls inside compression and upload. All three buttons are
        /// disabled first so the user cannot navigate away or cancel mid-run.
        /// </summary>
        private void process()
        {
            this.processingWizardPage.FinishButtonEnabled = eWizardButtonState.False;
            this.processingWizardPage.BackButtonEnabled = eWizardButtonState.False;
            this.processingWizardPage.CancelButtonEnabled = eWizardButtonState.False;

            this.resetUI();

            this._hasError = false;
            this._isProcessing = true;

            try
            {
                // Host-wide exceptions raised during the run go into this dialog's progress log;
                // the finally unsubscribes so the handler never outlives the run.
                Host.Current.ExceptionOccured += this.current_ExceptionOccured;
                this.UpdateUI();
                this.processCore();
            }
            catch (Exception ex)
            {
                this.progressControl.LogError(ex);
                this._hasError = true;
            }
            finally
            {
                this._isProcessing = false;
                Host.Current.ExceptionOccured -= this.current_ExceptionOccured;
            }

            // On failure, only Back and Cancel come back, so the user can change earlier pages and
            // press Finish again; resetUI then clears the old log.
            if (this._hasError)
            {
                this.processingWizardPage.BackButtonEnabled = eWizardButtonState.True;
                this.processingWizardPage.CancelButtonEnabled = eWizardButtonState.True;
            }
            else
            {
                Host.Current.MessageBoxShow(this,
                                            Resources.Str_UITools_ReceiverWasNotifiedByEmail,
                                            RuntimeBaseConfiguration.ApplicationTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                // _isProcessing is already false here, so this close passes FormClosing and saves
                // the form state.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            this.UpdateUI();
        }

        private void processCore()
        {
            // Closes every pooled database connection so the Jet file can be compacted and read
            // for compression; the outer finally reopens them even if compression or upload
            // throws.
            ConnectionPoolGuardingConnection.CloseAll();
            try
            {
                this.progressControl.MaximumProgressValue = 100;
                // Progress moves in fixed steps: 33 while compressing, 66 while uploading, 100 at
                // the end.
                this.progressControl.ProgressValue = 33;
                this.progressControl.Log(Resources.Str_UITools_FilesAreBeingCompressed);

                // Run the compress
                AdoNetOleDBQuerier.CompactJetDatabase(Host.Current.WebProject.ConnectionString);

                // Unique archive path in the user's temp folder: the GUID in "N" format gives 32
                // hex digits, then ".tmp".
                FileInfo filePath = new FileInfo(
                       PathHelper.Combine(
                            Path.GetTempPath(),
                            Guid.NewGuid().ToString("N") + ".tmp")
                       );

                SendReceiveProjectInfoXmlFile info;
                try
                {
                    this.compressFiles(out info, filePath);
                    filePath.Refresh();

                    this.progressControl.ProgressValue = 66;
                    this.progressControl.Log(
                        String.Format(
                            Resources.Str_UITools_CompressedFileIsBeingUploaded,
                            StringHelper.FormatFileSize(filePath.Length)));

                    // Upload the compressed file
                    this.sendFile(info, filePath);
                }
                finally
                {
                    // Delete the temp file again
                    SafeFileOperations.SafeDeleteFile(filePath.FullName);
                }
            }
            finally
            {
                ConnectionPoolGuardingConnection.OpenAll();
            }

            this.progressControl.ProgressValue = 100;
            // The upload can fail without throwing, because the completion handler only sets
            // _hasError, so success is reported only when that flag is still clear.
            if (!this._hasError)
            {
                this.progressControl.Log(Resources.Str_UITools_FileWasSuccessfullyUploaded);
            }
        }

        /// <summary>
        /// Returns progress, log, error flag and proxy to their start state before a new run.
        /// </summary>
        private void resetUI()
        {
            this.progressControl.ProgressValue = 0;
            this.progressControl.ClearLog();
            this.progressControl.StatusMessage = String.Empty;

            this._hasError = false;

            this.sendingWS = null;

            this._isProcessing = false;
        }

        /// <summary>
        /// Adds entries in a fixed order: the description XML under the fixed name "zp_send.xml",
        /// then the web project base folder if chosen, then each checked template folder, all with
        /// relative paths. Folder walks call OnBeforeEnterFolder and OnBeforeAddFile on this form
        /// to filter entries. The cancel callback never cancels; it only pumps messages while the
        /// archive is written.
        /// </summary>
        private void compressFiles(out SendReceiveProjectInfoXmlFile info, FileInfo filePath)
        {
            CompressHeterogeneousInfos compression = new CompressHeterogeneousInfos();

            // Add the info file to the bundle
            SendReceiveProjectInfoXmlFile infoFile = this.createInformationFile();
            compression.AddBytes(infoFile.StoreToBytes(), "zp_send.xml");

            // Add the project
            if (this.sendWebProjectCheckBox.Checked)
            {
                compression.AddFolder(
                    Host.Current.WebProject.Settings.BaseFolder.FullName, this,
                    DeepMode.OnlySpecifiedFolder, PathSaveMode.Relative);
            }

            // Add template projects
            foreach (WebSettingsTemplateLink templateLink in this.templateProjectsCheckedListBox.CheckedItems)
            {
                compression.AddFolder(
                    templateLink.TemplateFolder.FullName, this,
                    DeepMode.OnlySpecifiedFolder, PathSaveMode.Relative);
            }

            CompressionHelper.CompressHeterogeneousToFile(
                compression,
                new Cancelable(delegate(object parameter)
                {
                    Application.DoEvents();
                    return CancelMode.Continue;
                }),
                filePath.FullName);
            filePath.Refresh();

            info = infoFile;
            // The archived copy of the info file was serialized before compression, so this size
            // reaches the service only through info.StoreToString in sendFile.
            info.TotalContentFileSizeBytes = (int)filePath.Length;
        }

        /// <summary>
        /// Collects what the receiver side needs: project title and root path, which parts are
        /// included, each checked template's folder and symbolic name, the receiver, the
        /// notification text, and the sender's license name and key.
        /// </summary>
        private SendReceiveProjectInfoXmlFile createInformationFile()
        {
            SendReceiveProjectInfoXmlFile info =
                new SendReceiveProjectInfoXmlFile()
                {
                    WebProjectName = Host.Current.WebProject.Settings.Title,
                    WebProjectBaseFolderPath = Host.Current.WebProject.Settings.TryGetProjectRoot().FullName,
                    IsWebProjectContained = this.sendWebProjectCheckBox.Checked,
                    AreWebProjectAssetsContained = this.includeWebProjectAssetsCheckBox.Checked
                };

            // Pack the template projects information
            foreach (WebSettingsTemplateLink templateLink in this.templateProjectsCheckedListBox.CheckedItems)
            {
                SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateProjectInfo = new SendReceiveProjectInfoXmlFile.TemplateProjectInfo()
                {
                    BaseFolderPath = templateLink.TemplateFolder.FullName,
                    FolderName = templateLink.TemplateFolderName,
                    SymbolicName = templateLink.SymbolicName
                };

                info.ContainedTemplateProjects.Add(templateProjectInfo);
            }

            info.ReceiverEMailAddress = this.receiverEMailAddressComboBox.Text.Trim();
            // The body is trimmed before the placeholders are filled in.
            info.ReceiverEMailBody = replaceNotifyEMailPlaceholders(this.emailContentTextBox.Text.Trim());
            info.SenderLicenseName = LicensingManager.Current.LicenseName;
            info.SenderLicenseNumber = LicensingManager.Current.LicenseKey;

            return info;
        }

        private string replaceNotifyEMailPlaceholders(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            text = text.Replace("$(WebProjectName)", Host.Current.WebProject.Settings.Title);
            text = text.Replace("$(ReceiverEMailAddress)", this.receiverEMailAddressComboBox.Text.Trim());

            return text;
        }

        private void sendFile(SendReceiveProjectInfoXmlFile info, FileSystemInfo filePath)
        {
            // Create the web service
            SendReceiveProject.SendReceiveProject ws = WebServiceManager.Current.CreateSendReceiveProjectsWS();
            // The handler is attached and sendingWS is set before the async call starts, so the
            // wait loop below cannot see null before the upload has finished.
            ws.UploadInfoAndContentCompleted += this.ws_UploadInfoAndContentCompleted;
            this.sendingWS = ws;

            byte[] content;
            // The whole archive is read into memory because the service call takes a byte array;
            // FileShare.None keeps other writers out while reading.
            using (FileStream stream = new FileStream(filePath.FullName, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                content = new byte[stream.Length];
                stream.Read(content, 0, content.Length);
            }

            ws.UploadInfoAndContentAsync(
                SendReceiveProjectInfoXmlFile.WebServiceMagic,
                info.StoreToString(),
                content);

            // Wait until all items are sent
            while (this.sendingWS != null)
            {
                // The loop ends when the completion handler clears sendingWS. The proxy raises
                // completion through the UI thread's synchronization context, so DoEvents is what
                // lets that handler run; each pass waits about a second and steps the progress
                // animation.
                Thread.Sleep(0);
                Thread.Sleep(1000);
                Application.DoEvents();

                this.progressControl.StepProgressLoopTimed();
            }
        }

        #endregion -----------------------------------------------


        #region -- IZipEventSink Members ------------------------

        /// <summary>
        /// Returning false leaves the file out: hidden or system files, and Jet ".ldb" lock files,
        /// whose extension is compared case-insensitively so "DATA.LDB" is skipped too.
        /// </summary>
        public bool OnBeforeAddFile(CompressHeterogeneousInfos sender, string filePathToAdd)
        {
            Application.DoEvents();

            FileAttributes attr = new FileInfo(filePathToAdd).Attributes;
            if (((attr & FileAttributes.Hidden) != 0) || ((attr & FileAttributes.System) != 0))
                return false;

            if (string.Compare(Path.GetExtension(filePathToAdd), ".ldb", true) == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Returning false skips the folder and everything below it.
        /// </summary>
        public bool OnBeforeEnterFolder(CompressHeterogeneousInfos sender, string folderPathToEnter)
        {
            Application.DoEvents();

            // Remove hidden folders
            FileAttributes attr = new DirectoryInfo(folderPathToEnter).Attributes;
            if (((attr & FileAttributes.Hidden) != 0) || ((attr & FileAttributes.System) != 0))
                return false;

            // Never include the output directory
            string checkFolderPath = folderPathToEnter.ToLowerInvariant().TrimEnd('\\');
            string outputFolderPath = Host.Current.WebProject.Settings.OutputBaseFolder.FullName.ToLowerInvariant().TrimEnd('\\');
            if (checkFolderPath == outputFolderPath)
                return false;

            // If Web-Project is not sent, skip its media folder
            if (this.sendWebProjectCheckBox.Checked == false)
            {
                string folderMedia = Host.Current.WebProject.Settings.MediaFolder.FullName.ToLowerInvariant().TrimEnd('\\');
                if (checkFolderPath == folderMedia)
                    return false;
            }

            return true;
        }

        #endregion -----------------------------------------------


        #region -- Properties --------------------------------

        /// <summary>
        /// Locked on both sides because the wait loop reads it and the completion handler writes
        /// it.
        /// </summary>
        private SendReceiveProject.SendReceiveProject sendingWS
        {
            get
            {
                lock (this._thisLock)
                {
                    return _sendingWS;
                }
            }
            set
            {
                lock (this._thisLock)
                {
                    _sendingWS = value;
                }
            }
        }

        #endregion -----------------------------------------------



        #region -- Event-Handler ---------------------------------

        /// <summary>
        /// The order matters: form state is restored and centered first, then the lists are filled,
        /// then saved control values are applied, and only then are the buttons evaluated.
        /// </summary>
        private void sendProjectForm_Load(object sender, EventArgs e)
        {
            PersistanceHelper.RestoreState(this);
            this.CenterToParent();

            this.InitiallyFillLists();
            this.FillItemToControls();

            this.UpdateUI();
        }

        /// <summary>
        /// Closing is refused while processing; otherwise form and control state is saved.
        /// </summary>
        private void sendProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._isProcessing)
            {
                e.Cancel = true;
                return;
            }

            PersistanceHelper.SaveState(this);
            this.FillControlsToItem();
        }

        private void ws_UploadInfoAndContentCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cleared first so the sendFile wait loop ends whatever the outcome; an error is
            // checked before cancellation, and each case marks the run as failed.
            this.sendingWS = null;

            if (e.Error != null)
            {
                this.progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
                this.progressControl.LogError(e.Error);
                this._hasError = true;
                return;
            }

            if (e.Cancelled)
            {
                this.progressControl.StatusMessage = Resources.Str_UITools_CanceledByUser;
                this.progressControl.LogError(Resources.Str_UITools_CanceledByUser);
                this._hasError = true;
                return;
            }
        }

        /// <summary>
        /// Logs host exceptions from the run in the progress log and answers the host's routing
        /// with ForwardDenied.
        /// </summary>
        private void current_ExceptionOccured(object sender, ExceptionOccuredEventArgs args)
        {
            this.progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
            this.progressControl.LogError(args.Exception);

            args.RoutingResult = ExceptionOccuredEventArgs.HandlerRoutingResult.ForwardDenied;
        }

        private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
        {
            // The address is added to history before sending, so it is kept even if the upload
            // fails.
            this.receiverEMailAddressComboBox.AddHistoryItem(this.receiverEMailAddressComboBox.Text);

            // Switches to the processing page and lets it paint before process blocks the UI
            // thread.
            this.wizardControl.SelectedPage = this.processingWizardPage;
            Application.DoEvents();

            this.process();
        }

        private void wizardControl_WizardPageChanged(object sender, WizardPageChangeEventArgs e)
        {
            this.UpdateUI();
        }

        private void sendWebProjectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        private void templateProjectsCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the checked state changes, so the update runs afterwards.
            if (this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(this.UpdateUI));
            else
                this.UpdateUI();
        }

        private void receiverEMailAddressComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        private void receiverEMailAddressComboBox_TextUpdate(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        #endregion -----------------------------------------------


        #region -- Windows Form Designer generated code ----------

        /// <summary>
        /// Disposes the designer-created components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four wizard pages in order (welcome, elements, receiver, processing) and
        /// wires the events that drive UpdateUI, the Finish click, load and closing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendProjectForm));
            this.wizardControl = new DevComponents.DotNetBar.Wizard();
            this.welcomeWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.elementsWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.templateProjectsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.includeWebProjectAssetsCheckBox = new System.Windows.Forms.CheckBox();
            this.sendWebProjectCheckBox = new System.Windows.Forms.CheckBox();
            this.receiverWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.receiverEMailAddressComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.emailContentTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.processingWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.progressControl = new NorvoFen.RuntimeGui.UI.WizardProgressUserControl();
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.elementsWizardPage.SuspendLayout();
            this.receiverWizardPage.SuspendLayout();
            this.processingWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.ButtonHeight = 26;
            this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.FinishButtonTabIndex = 3;
            this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
            this.wizardControl.FooterStyle.BorderBottomWidth = 1;
            this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderLeftWidth = 1;
            this.wizardControl.FooterStyle.BorderRightWidth = 1;
            this.wizardControl.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderTopWidth = 1;
            this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.HeaderImage")));
            this.wizardControl.HeaderImageSize = new System.Drawing.Size(48, 48);
            this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardControl.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
            this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
            this.wizardControl.HeaderStyle.BorderRightWidth = 1;
            this.wizardControl.HeaderStyle.BorderTopWidth = 1;
            this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl.HelpButtonVisible = false;
            this.wizardControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
                this.welcomeWizardPage,
                this.elementsWizardPage,
                this.receiverWizardPage,
                this.processingWizardPage});
            this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
            this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.welcomeWizardPage.Controls.Add(this.pictureBox1);
            this.welcomeWizardPage.Controls.Add(this.label1);
            this.welcomeWizardPage.Controls.Add(this.label2);
            this.welcomeWizardPage.Controls.Add(this.label3);
            this.welcomeWizardPage.InteriorPage = false;
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Style.BackColor = System.Drawing.Color.White;
            this.welcomeWizardPage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Style.BackgroundImage")));
            this.welcomeWizardPage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // elementsWizardPage
            // 
            resources.ApplyResources(this.elementsWizardPage, "elementsWizardPage");
            this.elementsWizardPage.AntiAlias = false;
            this.elementsWizardPage.Controls.Add(this.templateProjectsCheckedListBox);
            this.elementsWizardPage.Controls.Add(this.label4);
            this.elementsWizardPage.Controls.Add(this.includeWebProjectAssetsCheckBox);
            this.elementsWizardPage.Controls.Add(this.sendWebProjectCheckBox);
            this.elementsWizardPage.Name = "elementsWizardPage";
            // 
            // templateProjectsCheckedListBox
            // 
            resources.ApplyResources(this.templateProjectsCheckedListBox, "templateProjectsCheckedListBox");
            this.templateProjectsCheckedListBox.FormattingEnabled = true;
            this.templateProjectsCheckedListBox.Name = "templateProjectsCheckedListBox";
            this.templateProjectsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.templateProjectsCheckedListBox_ItemCheck);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // includeWebProjectAssetsCheckBox
            // 
            resources.ApplyResources(this.includeWebProjectAssetsCheckBox, "includeWebProjectAssetsCheckBox");
            this.includeWebProjectAssetsCheckBox.Name = "includeWebProjectAssetsCheckBox";
            this.includeWebProjectAssetsCheckBox.UseVisualStyleBackColor = true;
            // 
            // sendWebProjectCheckBox
            // 
            resources.ApplyResources(this.sendWebProjectCheckBox, "sendWebProjectCheckBox");
            this.sendWebProjectCheckBox.Checked = true;
            this.sendWebProjectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sendWebProjectCheckBox.Name = "sendWebProjectCheckBox";
            this.sendWebProjectCheckBox.UseVisualStyleBackColor = true;
            this.sendWebProjectCheckBox.CheckedChanged += new System.EventHandler(this.sendWebProjectCheckBox_CheckedChanged);
            // 
            // receiverWizardPage
            // 
            resources.ApplyResources(this.receiverWizardPage, "receiverWizardPage");
            this.receiverWizardPage.AntiAlias = false;
            this.receiverWizardPage.Controls.Add(this.receiverEMailAddressComboBox);
            this.receiverWizardPage.Controls.Add(this.emailContentTextBox);
            this.receiverWizardPage.Controls.Add(this.label7);
            this.receiverWizardPage.Controls.Add(this.label6);
            this.receiverWizardPage.Controls.Add(this.label5);
            this.receiverWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.receiverWizardPage.Name = "receiverWizardPage";
            this.receiverWizardPage.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            // 
            // receiverEMailAddressComboBox
            // 
            resources.ApplyResources(this.receiverEMailAddressComboBox, "receiverEMailAddressComboBox");
            this.receiverEMailAddressComboBox.ControlValue = "";
            this.receiverEMailAddressComboBox.FormattingEnabled = true;
            this.receiverEMailAddressComboBox.Name = "receiverEMailAddressComboBox";
            this.receiverEMailAddressComboBox.SelectedIndexChanged += new System.EventHandler(this.receiverEMailAddressComboBox_SelectedIndexChanged);
            this.receiverEMailAddressComboBox.TextUpdate += new System.EventHandler(this.receiverEMailAddressComboBox_TextUpdate);
            // 
            // emailContentTextBox
            // 
            this.emailContentTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.emailContentTextBox, "emailContentTextBox");
            this.emailContentTextBox.HideSelection = false;
            this.emailContentTextBox.Name = "emailContentTextBox";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // processingWizardPage
            // 
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
            this.processingWizardPage.AntiAlias = false;
            this.processingWizardPage.Controls.Add(this.progressControl);
            this.processingWizardPage.Name = "processingWizardPage";
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = false;
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // SendProjectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.wizardControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendProjectForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.sendProjectForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.sendProjectForm_FormClosing);
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.elementsWizardPage.ResumeLayout(false);
            this.elementsWizardPage.PerformLayout();
            this.receiverWizardPage.ResumeLayout(false);
            this.receiverWizardPage.PerformLayout();
            this.processingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion -----------------------------------------------

    }
}
