/*
 * Runs a seven-page wizard that looks up projects sent to an e-mail address through a web service,
 * downloads the chosen one as compressed content, lets the user pick web files, media assets and
 * template folders, and writes them either into the open project or into a new project folder. The
 * work is started by page entry in wizardControl_WizardPageChanged: the projects page queries the
 * service, the downloading page runs performDownload, and the receiving page runs performReceive.
 * After every input change, DoUpdateUI re-validates the visible page and enables or disables its
 * Next and Finish buttons. The selected list item's Tag holds the parsed package description that
 * every later page reads, and _downloadedContent carries the downloaded bytes from the download
 * step to extraction. Both long steps run on the UI thread and keep the window responsive by
 * pumping messages with Application.DoEvents, while _isProcessing blocks closing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.Main.Code;
using NorvoFen.Main;
using NorvoFen.Main.Code.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase.App;
using NorvoFen.Main.Code.AppHost;
using Zeta.EnterpriseLibrary.Common.IO.Compression;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.Main.SendReceiveProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Backup;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui;
using System.Threading;
using System.IO;
using NorvoFen.RuntimeBusinessLogic.Webbing.Templates;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Common.IO.Utilities;
using NorvoFen.RuntimeBase.AppHost;
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.RuntimeGui.BaseControls;

namespace NorvoFen.Main.UI.Project.ImportExport
{
    public partial class ReceiveProjectWizardForm : DevExpressXtraFormBase, ICopyFileEventsSink2
    {
        #region Private variables

        /// <summary>
        /// True while the download or receive step runs; FormClosing cancels any close while it is
        /// set, and both perform methods clear it in their finally blocks.
        /// </summary>
        private bool _isProcessing;
        /// <summary>
        /// Outcome flag of the receive step: performReceive resets it before starting, sets it when
        /// an exception escapes, and reads it to decide between re-enabling Back/Cancel and closing
        /// with OK.
        /// </summary>
        private bool _hasError;
        /// <summary>
        /// Backing field of the receivingWS property; it is set while a download call is pending,
        /// and the polling loop in performDownloadCore runs until it becomes null.
        /// </summary>
        private NorvoFen.Main.SendReceiveProject.SendReceiveProject _receivingWS;
        /// <summary>
        /// Filled by the download completion handler and read by doExtractFiles, so extraction
        /// depends on a completed download step.
        /// </summary>
        private DownloadedContent _downloadedContent;

        #endregion

        #region Lifecycle

        #region Creation

        /// <summary>
        /// Only builds the designer controls; saved state and lists are filled later, in
        /// receiveProjectForm_Load.
        /// </summary>
        public ReceiveProjectWizardForm()
        {
            InitializeComponent();
        }

        #endregion

        #endregion

        #region Update UI

        /// <summary>
        /// Recomputes button states for the visible page only; pages that leave validateStep or
        /// validateFinish null keep whatever button state they already have.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Returns early when UuiController.ShouldProcess rejects this update, so nothing below
            // runs for it.
            if (!this.UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Null means "leave this button alone"; the end of this method applies only non-null
            // results.
            bool? validateStep = null;
            bool? validateFinish = null;

            if (wizardControl.SelectedPage == welcomeWizardPage)
            {
            }
            else if (wizardControl.SelectedPage == emailWizardPage)
            {
                // Next is allowed only for text that passes StringHelper.IsValidEMailAddress; the
                // address is trimmed later, when the service is queried.
                validateStep = StringHelper.IsValidEMailAddress(emailAddressTextBox.Text);
            }
            else if (wizardControl.SelectedPage == projectsWizardPage)
            {
                // MultiSelect is off, so this is effectively "something is selected"; an empty
                // list keeps Next disabled.
                validateStep = (projectsListView.SelectedItems.Count == 1);
                if (projectsListView.SelectedItems.Count == 1)
                {
                    projectDetailsPanel.Visible = true;
                    SendReceiveProjectInfoXmlFile info;
                    StringBuilder sb;
                    // The Tag is the parsed package description attached when the list was filled.
                    info = (SendReceiveProjectInfoXmlFile)projectsListView.SelectedItems[0].Tag;

                    // Each line is a resource format string followed by a newline, with the
                    // package value filled into its placeholder.
                    sb = new StringBuilder();
                    sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo01 + Environment.NewLine, info.WebProjectName);
                    sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo02 + Environment.NewLine, ProducerStringHelper.FormatDateAndTime(info.SentDate));
                    sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo03 + Environment.NewLine, StringHelper.FormatFileSize(info.TotalContentFileSizeBytes));
                    sb.AppendLine();
                    sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo04 + Environment.NewLine, info.IsWebProjectContained ? Properties.Resources.Str_Yes : Properties.Resources.Str_No);
                    sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo05 + Environment.NewLine, info.AreWebProjectAssetsContained ? Properties.Resources.Str_Yes : Properties.Resources.Str_No);
                    sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo06 + Environment.NewLine, info.VersionDecimal);
                    sb.AppendLine();
                    // Shows one line per contained template folder, or a single "none" line when
                    // the package holds no templates.
                    if (info.ContainedTemplateProjects.Count > 0)
                    {
                        sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo07 + Environment.NewLine, info.ContainedTemplateProjects.Count);
                        foreach (SendReceiveProjectInfoXmlFile.TemplateProjectInfo tpi in info.ContainedTemplateProjects)
                        {
                            sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo08 + Environment.NewLine, tpi.FolderName);
                        }
                    }
                    else
                    {
                        sb.AppendFormat(Properties.Resources.Str_UITools_ReceiveProjectInfo09 + Environment.NewLine);
                    }

                    projectDetailsTextBox.Text = sb.ToString();
                }
                else
                {
                    // The details panel is hidden whenever no project is selected.
                    projectDetailsPanel.Visible = false;
                }
            }
            else if (wizardControl.SelectedPage == downloadingWizardPage)
            {

            }
            else if (wizardControl.SelectedPage == sourceSelectionWizardPage)
            {
                SendReceiveProjectInfoXmlFile info;
                // Relies on a selected project; this page is only reachable after the projects
                // page allowed Next with exactly one selection.
                info = (SendReceiveProjectInfoXmlFile)projectsListView.SelectedItems[0].Tag;
                // Parts missing from the package cannot be toggled; their checked state was preset
                // on page entry.
                receiveWebProjectCheckBox.Enabled = info.IsWebProjectContained;
                receiveWebProjectAssetsCheckBox.Enabled = info.AreWebProjectAssetsContained;
                // At least one part must be chosen: with both boxes unchecked and no template
                // checked, Next stays disabled.
                validateStep
                    = receiveWebProjectCheckBox.Checked
                    || receiveWebProjectAssetsCheckBox.Checked
                    || (templateProjectsCheckedListBox.CheckedItems.Count > 0);
            }
            else if (wizardControl.SelectedPage == destinationSelectionWizardPage)
            {
                // A backup only applies when the open project gets replaced, and the name box only
                // when a new project is created.
                createBackupCheckBox.Enabled = this.replaceCurrentProjectRadioButton.Checked;
                newProjectNameLabel.Enabled = newProjectNameTextBox.Enabled = createNewProjectRadioButton.Checked;
                if (replaceCurrentProjectRadioButton.Checked)
                {
                    // Replacing needs no further input, so Finish is always allowed in this case.
                    validateFinish = true;
                }
                else
                {
                    // The trimmed name is checked by WebProjectCreationController; an invalid or
                    // empty name keeps Finish disabled.
                    validateFinish = new WebProjectCreationController(
                        MainHost.Current, null) // yes, may be null, because we just need this for validation
                        .IsValidNewProjectNamePessimistic(newProjectNameTextBox.Text.Trim());
                }
            }
            else if (wizardControl.SelectedPage == receivingWizardPage)
            {

            }
            else
            {
                // Reaching this branch means a page was added without being handled here; debug
                // builds stop on it.
                Debug.Assert(false);
            }

            // Converts the bool result into the DotNetBar button state for the visible page.
            if (validateStep != null)
                wizardControl.SelectedPage.NextButtonEnabled = (bool)validateStep ? DevComponents.DotNetBar.eWizardButtonState.True : DevComponents.DotNetBar.eWizardButtonState.False;

            if (validateFinish != null)
                wizardControl.SelectedPage.FinishButtonEnabled = (bool)validateFinish ? DevComponents.DotNetBar.eWizardButtonState.True : DevComponents.DotNetBar.eWizardButtonState.False;
        }

        #endregion

        #region Fill Item To Controls

        /// <summary>
        /// Restores the saved content of the e-mail box after the base class fills its controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Fill controls.
            emailAddressTextBox.RestoreState();
        }

        #endregion

        #region Fill Controls To Item

        /// <summary>
        /// Saves the e-mail box state so the next wizard run starts with the same address.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Fill DataItem.
            emailAddressTextBox.SaveState();
        }

        #endregion

        #region Perform Receive

        /// <summary>
        /// Runs when the receiving page is entered. All buttons are disabled and messages are
        /// pumped so the disabled state paints before the blocking work starts. Exceptions that are
        /// thrown, and those the host reports through ExceptionOccurred, both end up in the receive
        /// log. On success a message box is shown and the form closes with OK; on failure Back and
        /// Cancel come back and Finish stays disabled.
        /// </summary>
        private void performReceive()
        {
            receivingWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            receivingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            receivingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            Application.DoEvents();
            // Clears both progress logs and flags, so the receive log shows only this attempt; a
            // retry after Back starts clean again.
            this.resetUI();
            _hasError = false;
            _isProcessing = true;

            // Hook current exception event.
            try
            {
                // While receiving, exceptions that the host reports are logged on this page and
                // marked handled; the finally block removes the handler again, which works with a
                // new delegate instance because delegates compare by target and method.
                MainHost.Current.ExceptionOccurred += new ExceptionOccuredEventHandler(CurrentReceiveExceptionOccurred);
                PerformUpdateUI();

                performReceiveCore();
            }
            catch (Exception exc)
            {
                this.receiveProgressControl.LogError(exc);
                _hasError = true;
            }
            finally
            {
                // Cleared before the outcome is handled so that the Close call below is not
                // cancelled by FormClosing.
                _isProcessing = false;

                // Unhook current exception event.
                MainHost.Current.ExceptionOccurred -= new ExceptionOccuredEventHandler(CurrentReceiveExceptionOccurred);
            }

            // Finish stays disabled on failure; the user can only go Back or cancel.
            if (_hasError)
            {
                receivingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                receivingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }
            else
            {
                MainHost.Current.MessageBoxShow(
                    this,
                    Properties.Resources.Str_UITools_ProjectWasSuccessfullyReceived,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                DialogResult = DialogResult.OK;
                Close();
            }
            // Refreshes button states once the outcome is known.
            base.PerformUpdateUI();
        }

        /// <summary>
        /// Returns both progress controls to zero with an empty log and status, and clears the
        /// error, processing and web-service references.
        /// </summary>
        private void resetUI()
        {
            this.downloadProgressControl.ProgressValue = 0;
            this.downloadProgressControl.ClearLog();
            this.downloadProgressControl.StatusMessage = string.Empty;

            this.receiveProgressControl.ProgressValue = 0;
            this.receiveProgressControl.ClearLog();
            this.receiveProgressControl.StatusMessage = string.Empty;

            _hasError = false;

            this.receivingWS = null;

            _isProcessing = false;
        }

        /// <summary>
        /// Closes every pooled connection to the project tables before files are overwritten and
        /// reopens them in finally, even when the receive throws.
        /// </summary>
        private void performReceiveCore()
        {
            // Kill all connections to web project tables.
            ConnectionPoolGuardingConnection.CloseAll();

            try
            {
                // The destination radio choice picks the path; both end up loading the result as
                // the current project.
                if (this.replaceCurrentProjectRadioButton.Checked)
                {
                    performReceiveCoreToCurrentProject();
                }
                else
                {
                    performReceiveCoreToNewProject();
                }
            }
            finally
            {
                // Reopen all connections to web project tables (so that Cleanup can work).
                ConnectionPoolGuardingConnection.OpenAll();
            }
        }

        /// <summary>
        /// Replaces the open project: its description is taken while it is still open, because it
        /// reads the project settings, then an optional backup runs, the project is closed, files
        /// are extracted into its base folder, and it is reloaded from that same folder.
        /// </summary>
        private void performReceiveCoreToCurrentProject()
        {
            SendReceiveProjectInfoXmlFile destinationInfo
                = generateWebProjectInfoXml(MainHost.Current.WebProject);

            if (this.createBackupCheckBox.Checked)
            {
                // Progress moves in fixed milestones on this path: 50 before the backup and 75
                // before extraction.
                receiveProgressControl.ProgressValue = 50;
                WebProjectBackupManager backupManager = MainHost.Current.WebProject.BackupManager;
                DirectoryInfo backupFolder = MainHost.Current.BackupFolder;
                // Assets go into the backup only when assets are about to be received and would be
                // overwritten.
                bool createBackupOfAssetsToo = this.receiveWebProjectAssetsCheckBox.Checked;
                bool onlyBackupNonStoredObjects = true;
                bool alwaysCreate = false;
                bool identifyOnlyModifiedOrNotExistingFiles = true;
                // The backup callback pumps messages and steps the progress bar, and always
                // answers DontCancel, so the backup always runs to completion.
                Cancelable cancelable = new Cancelable(delegate(object source)
                    {
                        Application.DoEvents();
                        receiveProgressControl.StepProgressLoopTimed();
                        return CancelMode.DontCancel;
                    });
                WebPublishingServer server = null;
                OutputInformation copyFilesToTempExportFolderOutputInformation = new OutputInformation();
                
                backupManager
                    .CreateBackup(
                        backupFolder,
                        createBackupOfAssetsToo,
                        onlyBackupNonStoredObjects,
                        alwaysCreate,
                        identifyOnlyModifiedOrNotExistingFiles,
                        server,
                        cancelable,
                        copyFilesToTempExportFolderOutputInformation);
            }

            // Closed only after the backup, which reads the open project.
            MainHost.Current.WebProject.Close();

            // Connections are closed again after the project close and before any file is written.
            ConnectionPoolGuardingConnection.CloseAll();

            receiveProgressControl.ProgressValue = 75;

            // Extract all elements.
            SendReceiveProjectInfoXmlFile sourceInfo;
            // The source description is the package chosen on the projects page.
            sourceInfo = (SendReceiveProjectInfoXmlFile)projectsListView.SelectedItems[0].Tag;
            // prepareDestinationInfo puts the user's part choices into destinationInfo, which also
            // keeps the base folder used for the reload below.
            this.doExtractFiles(
                sourceInfo, this.prepareDestinationInfo(destinationInfo));

            // Reload web project.
            using (new WaitCursor(this))
            {
                // The host's project is cleared and then loaded from the base folder captured
                // before the close.
                MainHost.Current.ClearWebProject();
                MainHost.Current.WebProject.Load(new FileOrDirectoryInfo(destinationInfo.WebProjectBaseFolderPath));
             }
        }

        /// <summary>
        /// Describes a project as a destination: its title, the full path of its root folder and
        /// one entry per template link with folder path, folder name and symbolic name. The
        /// contained flags stay at their defaults until prepareDestinationInfo sets them.
        /// </summary>
        private static SendReceiveProjectInfoXmlFile generateWebProjectInfoXml(WebProject webProject)
        {
            SendReceiveProjectInfoXmlFile destinationInfo;
            destinationInfo = new SendReceiveProjectInfoXmlFile();
            destinationInfo.WebProjectName = webProject.Settings.Title;
            destinationInfo.WebProjectBaseFolderPath = webProject.Settings.TryGetProjectRoot().FullName;

            // Templates.
            // We only use the info under "Contained Template Projects".
            foreach (WebSettingsTemplateLink templateLink in webProject.Settings.TemplateLinks)
            {
                SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateProjectInfo;
                templateProjectInfo = new SendReceiveProjectInfoXmlFile.TemplateProjectInfo();
                templateProjectInfo.BaseFolderPath = templateLink.TemplateFolder.FullName;
                templateProjectInfo.FolderName = templateLink.TemplateFolderName;
                templateProjectInfo.SymbolicName = templateLink.SymbolicName;
                destinationInfo.ContainedTemplateProjects.Add(templateProjectInfo);
            }

            return destinationInfo;
        }

        /// <summary>
        /// Loads the project in a folder into a fresh, separate instance just long enough to
        /// describe it; every CheckOpen query is answered with success, and the instance is closed
        /// in finally even when loading or describing fails.
        /// </summary>
        private static SendReceiveProjectInfoXmlFile generateWebProjectInfoXml(FileSystemInfo webProjectBaseFolderPath)
        {
            WebProject webProject
                = MainHost.Current.ManufactureNewWebProject();

            webProject.CheckOpen += delegate(object sender, WebProjectCheckOpenEventArgs e)
                {
                    e.Success = true;
                };
            
            try
            {
                webProject.Load(new FileOrDirectoryInfo(webProjectBaseFolderPath));

                return generateWebProjectInfoXml(webProject);
            }
            finally
            {
                webProject.Close();
            }
        }

        /// <summary>
        /// Creates a new project: the current project is closed, the stationary receive-project
        /// folder is copied to ProjectsFolder plus the trimmed new name, that copy is described,
        /// the chosen parts are extracted into it, and it is loaded as the current project.
        /// Progress goes from 0 (after resetUI) to 33, 66 and 100.
        /// </summary>
        private void performReceiveCoreToNewProject()
        {
            MainHost.Current.WebProject.Close();
            receiveProgressControl.ProgressValue += 33;

            // Copy stationary receive project folder to the new project folder.
            DirectoryInfo sourceFolderPath = MainHost.Current.StationaryReceiveProjectFolder;
            // For example ProjectsFolder "C:\Projects" and the name " My Site " give
            // "C:\Projects\My Site"; the name was validated on the destination page.
            DirectoryInfo destinationFolderPath
                = new DirectoryInfo(
                    PathHelper.Combine(
                        MainHost.Current.ProjectsFolder.FullName,
                        this.newProjectNameTextBox.Text.Trim()));
            // Passing this form as the copy sink makes the copy callbacks below pump messages
            // during the copy.
            ProducerFileHelper.CopyFolderTree(sourceFolderPath, destinationFolderPath, this);

            // The description is read from the freshly copied folder, so its base path and
            // templates refer to the new project.
            SendReceiveProjectInfoXmlFile destinationInfo = generateWebProjectInfoXml(destinationFolderPath);

            // Closes pooled connections again after describing the copy and before files are
            // written into it.
            ConnectionPoolGuardingConnection.CloseAll();
            receiveProgressControl.ProgressValue = 66;

            // Extract all elements.
            SendReceiveProjectInfoXmlFile sourceInfo;
            sourceInfo = (SendReceiveProjectInfoXmlFile)projectsListView.SelectedItems[0].Tag;
            this.doExtractFiles(
                sourceInfo, this.prepareDestinationInfo(destinationInfo));

            receiveProgressControl.ProgressValue = 100;

            // Load web project.
            using (new WaitCursor(this))
            {
                MainHost.Current.ClearWebProject();
                MainHost.Current.WebProject.Load(new FileOrDirectoryInfo(destinationFolderPath.FullName));
            }
        }

        /// <summary>
        /// Mutates and returns the same object: its template list is replaced by the items checked
        /// on the source page, and the two flags take the checkbox states.
        /// </summary>
        private SendReceiveProjectInfoXmlFile prepareDestinationInfo(SendReceiveProjectInfoXmlFile destinationInfo)
        {
            // Fill destination info.
            destinationInfo.ContainedTemplateProjects.Clear();
            foreach (SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateProjectInfoSelected in this.templateProjectsCheckedListBox.CheckedItems)
            {
                destinationInfo.ContainedTemplateProjects.Add(templateProjectInfoSelected);
            }
            destinationInfo.IsWebProjectContained = this.receiveWebProjectCheckBox.Checked;
            destinationInfo.AreWebProjectAssetsContained = this.receiveWebProjectAssetsCheckBox.Checked;
            return destinationInfo;
        }

        /// <summary>
        /// Paths that are not absolute come back unchanged; absolute ones are reduced to the
        /// directory-and-name part that PathHelper.SplitPath returns.
        /// </summary>
        private static string makePathZipAbsolute(string path)
        {
            if (!PathHelper.IsAbsolutePath(path))
                return path;

            return PathHelper.SplitPath(path).DirectoryAndNameWithExtension; 
        }

        /// <summary>
        /// Rewrites the base folder path and each template base folder path of the description in
        /// place.
        /// </summary>
        private static void makeInfoPathsZipAbsolute(SendReceiveProjectInfoXmlFile info)
        {
            // We have to release the dependency to the drive letter, so this ...
            info.WebProjectBaseFolderPath =
                makePathZipAbsolute(info.WebProjectBaseFolderPath);
            foreach (SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateProjectInfo in info.ContainedTemplateProjects)
                templateProjectInfo.BaseFolderPath =
                    makePathZipAbsolute(templateProjectInfo.BaseFolderPath);
        }

        /// <summary>
        /// Both paths are expanded with Path.GetFullPath and the base gets exactly one trailing
        /// separator, so base "C:\Site" does not accept "C:\Site2\a.htm". Example: base "C:\Site"
        /// and file "C:\Site\..\Other\a.htm" resolve to "C:\Other\a.htm", which fails the
        /// case-insensitive prefix test and throws ArgumentException; otherwise the expanded path
        /// is returned.
        /// </summary>
        private static string getPathInsideFolder(string baseFolderPath, string filePath)
        {
            string fullBaseFolderPath = Path.GetFullPath(baseFolderPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullFilePath = Path.GetFullPath(filePath);
            if (!fullFilePath.StartsWith(fullBaseFolderPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format("The file path '{0}' lies outside of the folder '{1}'.", filePath, baseFolderPath));
            }
            return fullFilePath;
        }

        /// <summary>
        /// Decompresses the download and sorts each entry by name prefix into media asset, other
        /// web file or template file, then writes the chosen entries under the destination base
        /// folder, keeping the part of the name below the source base folder. The first exception
        /// stops the loop, so later entries are not written.
        /// </summary>
        private void doExtractFiles(
            SendReceiveProjectInfoXmlFile sourceInfo,
            SendReceiveProjectInfoXmlFile destinationInfo)
        {
            // We have to release the dependency to the drive letter.
            makeInfoPathsZipAbsolute(sourceInfo);

            // An empty or missing result is treated as an error, which performReceive logs and
            // reports as a failed receive.
            DecompressedItemInfo[] decompressedItems
                = DecompressionHelper.DecompressItems(
                    _downloadedContent.FileContent);
            if (    (decompressedItems == null)
                 || (decompressedItems.Length <= 0))
            {
                throw new ArgumentException(Properties.Resources.Str_UITools_NoFilesToExtractWhereFoundInTheDownloadedFile);
            }
            foreach (DecompressedItemInfo decompressedItem in decompressedItems)
            {
                // The entry named zp_send.xml, compared case-insensitively, is never written into
                // the project.
                if (string.Compare(decompressedItem.FileName, "zp_send.xml", true) == 0)
                    continue;

                // The media test must come first because "web\media" also starts with "web";
                // isItemFile excludes media. With source base "\Site", "\Site\web\media\a.png"
                // counts as media and "\Site\web\page.xml" as a web file.
                bool isWebpathFile = decompressedItem.FileName.StartsWith(
                    PathHelper.Combine(sourceInfo.WebProjectBaseFolderPath, @"web\media"),
                    StringComparison.InvariantCultureIgnoreCase);
                bool isItemFile = decompressedItem.FileName.StartsWith(
                    PathHelper.Combine(sourceInfo.WebProjectBaseFolderPath, @"web"),
                    StringComparison.InvariantCultureIgnoreCase)
                                  && (!isWebpathFile);
                Debug.Assert(isWebpathFile || isItemFile);
                SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateFile = null;
                // Only entries outside the web folder are matched against the source template base
                // folders, and the first matching prefix wins.
                if ((!isWebpathFile) && (!isItemFile))
                {
                    foreach (SendReceiveProjectInfoXmlFile.TemplateProjectInfo templateProjectLook in sourceInfo.ContainedTemplateProjects)
                    {
                        if (decompressedItem.FileName.StartsWith(templateProjectLook.BaseFolderPath, StringComparison.InvariantCultureIgnoreCase))
                        {
                            templateFile = templateProjectLook;
                            break;
                        }
                    }
                }
                bool isTemplateFile = templateFile != null;

                // Treat webpath files like web files.
                if (   (isWebpathFile && destinationInfo.AreWebProjectAssetsContained)
                    || (isItemFile && destinationInfo.IsWebProjectContained))
                {
                    // For project files the destination path is quite easy to determine, since we already know the project location.
                    // We have to create the subpath.
                    string destinationFilePath
                        = getPathInsideFolder(
                            destinationInfo.WebProjectBaseFolderPath,
                            PathHelper.Combine(
                                destinationInfo.WebProjectBaseFolderPath,
                                decompressedItem.FileName.Substring(sourceInfo.WebProjectBaseFolderPath.Length)));
                    LogCentral.Current.LogInfo(string.Format("About to save web file to '{0}'.", destinationFilePath));
                    decompressedItem.SaveToFile(destinationFilePath);
                }
                else if (isTemplateFile)
                {
                    // Transform filename from source folder path to relative.
                    SendReceiveProjectInfoXmlFile.TemplateProjectInfo matchingTemplateFile
                        = null;
                    // Looks for the destination template with the same FolderName as the source
                    // template, ignoring case; the first match ends the search.
                    foreach (SendReceiveProjectInfoXmlFile.TemplateProjectInfo destinationProjectFolderLook in destinationInfo.ContainedTemplateProjects)
                    {
                        if (string.Compare(templateFile.FolderName, destinationProjectFolderLook.FolderName, true) == 0)
                        {
                            matchingTemplateFile = destinationProjectFolderLook;
                            break;
                        }
                    }
                    if (matchingTemplateFile == null)
                        continue;
                    string destinationFilePath
                        = getPathInsideFolder(
                            matchingTemplateFile.BaseFolderPath,
                            PathHelper.Combine(
                                matchingTemplateFile.BaseFolderPath,
                                decompressedItem.FileName.Substring(templateFile.BaseFolderPath.Length)));
                    LogCentral.Current.LogInfo(string.Format("About to save template file to '{0}'.", destinationFilePath));
                    decompressedItem.SaveToFile(destinationFilePath);
                }
            }
        }

        #endregion
        #region Perform Download

        /// <summary>
        /// Runs when the downloading page is entered: buttons are disabled, exceptions reported by
        /// the host go to the download log, and performDownloadCore blocks until the download
        /// completes. On success the wizard moves on to the source-selection page; on failure Back
        /// and Cancel come back and Next stays disabled.
        /// </summary>
        private void performDownload()
        {
            this.downloadingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.downloadingWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.downloadingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            Application.DoEvents();

            _hasError = false;

            _isProcessing = true;

            // Hook current exception event.
            try
            {
                MainHost.Current.ExceptionOccurred += new ExceptionOccuredEventHandler(CurrentDownloadExceptionOccurred);
                PerformUpdateUI();

                performDownloadCore();
            }
            catch (Exception exc)
            {
                this.downloadProgressControl.LogError(exc);
                _hasError = true;
            }
            finally
            {
                // A call that is still pending, for example because an exception left the polling
                // loop, is aborted and dropped here; a completed call has already cleared the
                // reference.
                if (this.receivingWS != null)
                {
                    this.receivingWS.Abort();
                    this.receivingWS = null;
                }

                _isProcessing = false;

                // Unhook current exception event.
                MainHost.Current.ExceptionOccurred -= new ExceptionOccuredEventHandler(CurrentDownloadExceptionOccurred);
            }

            if (_hasError)
            {
                this.downloadingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                this.downloadingWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                this.downloadingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }
            else
            {
                // Setting the page raises WizardPageChanged for the source page while the handler
                // for the downloading page is still running.
                this.wizardControl.SelectedPage = sourceSelectionWizardPage;
            }
            base.PerformUpdateUI();
        }

        #endregion
        #region CurrentExceptionOccured

        /// <summary>
        /// Reports a host exception raised during the download in the download log and marks it
        /// handled.
        /// </summary>
        private void CurrentDownloadExceptionOccurred(object sender, ExceptionOccurredEventArgs args)
        {
            this.downloadProgressControl.StatusMessage = Properties.Resources.Str_WebProjectForm_ExceptionOccured;
            this.downloadProgressControl.LogError(args.Exception);
            args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.Handled;
        }

        /// <summary>
        /// Same as the download handler, but writes to the receive page's progress control and
        /// marks the receive as failed.
        /// </summary>
        private void CurrentReceiveExceptionOccurred(object sender, ExceptionOccurredEventArgs args)
        {
            _hasError = true;
            this.receiveProgressControl.StatusMessage = Properties.Resources.Str_WebProjectForm_ExceptionOccured;
            this.receiveProgressControl.LogError(args.Exception);
            args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.Handled;
        }

        #endregion
        #region Perform Download Core

        /// <summary>
        /// Starts the download of the selected package by its UniqueID as an asynchronous
        /// web-service call, then blocks in a polling loop. The completion event reaches this form
        /// only through the message pumping in the loop, and the handler ends the loop by clearing
        /// receivingWS.
        /// </summary>
        private void performDownloadCore()
        {
            SendReceiveProjectInfoXmlFile sr;
            sr = (SendReceiveProjectInfoXmlFile)projectsListView.SelectedItems[0].Tag;

            downloadProgressControl.Log(
                string.Format(Properties.Resources.Str_UITools_DownloadingCompressedFile, StringHelper.FormatFileSize(sr.TotalContentFileSizeBytes)));

            receivingWS = WebServiceManager.Current.CreateSendReceiveProjectsWS();
            receivingWS.DownloadContentCompleted += new DownloadContentCompletedEventHandler(ws_DownloadContentCompleted);
            receivingWS.DownloadContentAsync(BackendRuntime.Code.SendReceiveProjectInfoXmlFile.WebServiceMagic, sr.UniqueID);

            // Pumps messages and advances the progress bar about once a second; a download that
            // takes five seconds steps the bar about five times.
            while (receivingWS != null)
            {
                Thread.Sleep(0);
                Thread.Sleep(1000);
                Application.DoEvents();
                this.downloadProgressControl.StepProgressLoopTimed();
            }
        }

        #endregion

        #region receivingWS

        /// <summary>
        /// Guards _receivingWS, which both the polling loop and the completion handler read and
        /// write.
        /// </summary>
        private readonly Object _thisLock = new object();

        /// <summary>
        /// Every read and write of the web-service reference goes through this lock.
        /// </summary>
        private NorvoFen.Main.SendReceiveProject.SendReceiveProject receivingWS
        {
            get
            {
                NorvoFen.Main.SendReceiveProject.SendReceiveProject value;
                lock (_thisLock)
                {
                    value = _receivingWS;
                }
                return value;
            }
            set
            {
                lock (_thisLock)
                {
                    _receivingWS = value;
                }
            }
        }

        #endregion

        #region Cancellation support

        #region ICopyFileEventsSink2 Members

        /// <summary>
        /// Called by the folder copy in performReceiveCoreToNewProject; it pumps messages so the
        /// window repaints, and always returns true for every folder.
        /// </summary>
        public bool OnProgressFolder(
            DirectoryInfo sourceFolderPath,
            DirectoryInfo destinationFolderPath)
        {
            Application.DoEvents();

            return true;
        }

        /// <summary>
        /// Same as the folder callback, once per copied file, and it also always returns true.
        /// </summary>
        public bool OnProgressFile(
            FileInfo sourceFilePath,
            FileInfo destinationFilePath)
        {
            Application.DoEvents();

            return true;
        }

        #endregion

        #region ICopyFileEventsSink Members

        /// <summary>
        /// Byte-level copy progress only pumps messages; nothing is shown.
        /// </summary>
        public void OnProgress(
            string sourcePath,
            string destinationPath,
            int totalBytes,
            int bytesCopied)
        {
            Application.DoEvents();
        }

        #endregion

        #endregion

        #region Form Handling

        #region Form_Load

        /// <summary>
        /// Returns at once in the designer; at run time it restores saved form and e-mail state,
        /// centers on the owner, fills the lists, sizes the columns and runs the first validation.
        /// </summary>
        private void receiveProjectForm_Load(object sender, EventArgs e)
        {
            // If this is just used for Visual Studio designer.
            if (DesignMode)
                return;

            // Restore controls' state.
            this.RestoreState();
            emailAddressTextBox.RestoreState();

            // Center on Parent.
            CenterToParent();

            InitiallyFillLists();

            this.FillItemToControls();
            // Calls the size handler directly so the columns get their proportions before any
            // resize happens.
            projectsListView_SizeChanged(null, null);
            PerformUpdateUI();
        }

        #endregion

        #region Form_Closing

        /// <summary>
        /// A close during download or receive is refused; otherwise the form and e-mail state are
        /// saved for the next run.
        /// </summary>
        private void receiveProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isProcessing)
            {
                e.Cancel = true;
                return;
            }

            // Save controls' state.
            this.SaveState();
            emailAddressTextBox.SaveState();

            // Fill Data Item.
            this.FillControlsToItem();
        }

        #endregion

        #region wizardControl_FinishButtonClick

        /// <summary>
        /// Finish only switches to the receiving page; entering that page runs performReceive,
        /// which closes the form on success.
        /// </summary>
        private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
        {
            wizardControl.SelectedPage = receivingWizardPage;
        }

        #endregion

        #endregion

        #region ws_DownloadContentCompleted

        /// <summary>
        /// Runs on the UI thread while performDownloadCore pumps messages. The reference is cleared
        /// before the error check, so the polling loop ends in every case; errors and cancellations
        /// are written to the download log.
        /// </summary>
        private void ws_DownloadContentCompleted(object sender, DownloadContentCompletedEventArgs e)
        {
            this.receivingWS = null;
            if (e.Error != null)
            {
                this.downloadProgressControl.StatusMessage = Properties.Resources.Str_WebProjectForm_ExceptionOccured;
                this.downloadProgressControl.LogError(e.Error);
                _hasError = true;
            }
            else if (e.Cancelled)
            {
                this.downloadProgressControl.StatusMessage = Properties.Resources.Str_UITools_CanceledByUser;
                this.downloadProgressControl.LogError(Properties.Resources.Str_UITools_CanceledByUser);
                _hasError = true;
            }
            else
            {
                _downloadedContent = e.Result;
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// Each of these input handlers re-runs DoUpdateUI so the visible page's buttons follow the
        /// current input.
        /// </summary>
        private void emailAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #region projectsListView_SelectedIndexChanged

        private void projectsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion
        #region projectsListView_SizeChanged

        /// <summary>
        /// Splits the width 65/20/15 percent over the name, sent-date and size columns, in the
        /// order the subitems are filled.
        /// </summary>
        private void projectsListView_SizeChanged(object sender, EventArgs e)
        {
            FormHelper.ResizeListViewColumns(this.projectsListView, new double[] { 0.65, 0.20, 0.15 });
        }

        #endregion
        #region replaceCurrentProjectRadioButton_CheckedChanged

        private void replaceCurrentProjectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion
        #region createNewProjectRadioButton_CheckedChanged

        private void createNewProjectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion
        #region newProjectNameTextBox_TextChanged

        private void newProjectNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }
        #endregion

        /// <summary>
        /// Pages entered at least once; the projects page uses it to load its list only on first
        /// entry.
        /// </summary>
        private readonly Set<DevComponents.DotNetBar.WizardPage> _everInitializedPage = new Set<DevComponents.DotNetBar.WizardPage>();

        #region wizardControl_WizardPageChanged

        /// <summary>
        /// Starts the work tied to each page at the moment it is entered, then records the page and
        /// re-validates.
        /// </summary>
        private void wizardControl_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            // Computed before the page is added at the end of this method, so it is true on the
            // first entry only.
            bool firstTimeEntry = !_everInitializedPage.Contains(wizardControl.SelectedPage);
            if ((wizardControl.SelectedPage == welcomeWizardPage)
                || (wizardControl.SelectedPage == emailWizardPage))
            {
                // Nothing to do.
            }
            else if (wizardControl.SelectedPage == projectsWizardPage)
            {
                // Initialize only if first time entry.
                if ((firstTimeEntry)
                    || (e.OldPage == emailWizardPage))
                {
                    using (WaitCursor cws = new WaitCursor(this.FindForm()))
                    {
                        // Buttons stay disabled during the blocking service call and are restored
                        // in finally, even when the call throws.
                        projectsWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                        projectsWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                        projectsWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                        
                        try
                        {
                            Application.DoEvents();

                            projectsListView.BeginUpdate();
                            try
                            {
                                projectsListView.Items.Clear();

                                NorvoFen.Main.SendReceiveProject.SendReceiveProject sr;
                                // A synchronous call: the window does not respond until the
                                // service answers.
                                sr = WebServiceManager.Current.CreateSendReceiveProjectsWS();

                                string[] contents;
                                contents = sr.GetInfoXmlDocumentsForEMailAddress(
                                    BackendRuntime.Code.SendReceiveProjectInfoXmlFile.WebServiceMagic,
                                    this.emailAddressTextBox.Text.Trim());

                                // Each returned string is parsed into a package description that
                                // becomes the item's Tag and fills the three columns.
                                foreach (string content in contents)
                                {
                                    SendReceiveProjectInfoXmlFile sri;
                                    sri = new SendReceiveProjectInfoXmlFile();
                                    sri.LoadFromString(content);

                                    ListViewItem lvi = new ListViewItem();
                                    // A new ListViewItem starts with one subitem, so two more are
                                    // added to make indices 0 to 2 valid.
                                    while (lvi.SubItems.Count < 3)
                                        lvi.SubItems.Add(string.Empty);
                                    lvi.Tag = sri;
                                    lvi.ImageKey = "project";

                                    lvi.SubItems[0].Text = sri.WebProjectName;
                                    lvi.SubItems[1].Text = ProducerStringHelper.FormatDateAndTime(sri.SentDate);
                                    lvi.SubItems[2].Text = StringHelper.FormatFileSize(sri.TotalContentFileSizeBytes);

                                    projectsListView.Items.Add(lvi);
                                }
                                // Assigning the sorter sorts the list right away, newest package
                                // first.
                                projectsListView.ListViewItemSorter = new ProjectsListViewItemSorter();

                                // Just select first item.
                                if (this.projectsListView.Items.Count > 0)
                                {
                                    // After sorting, the first item is the most recently sent
                                    // package.
                                    this.projectsListView.Items[0].Selected = true;
                                }
                            }
                            finally
                            {
                                projectsListView.EndUpdate();
                            }
                        }
                        finally
                        {
                            projectsWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                            projectsWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                            projectsWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                        }
                    }
                }
            }
            else if (wizardControl.SelectedPage == downloadingWizardPage)
            {
                performDownload();
            }
            else if (wizardControl.SelectedPage == sourceSelectionWizardPage)
            {
                // Back is disabled here because going back would re-enter the downloading page and
                // start the download again.
                sourceSelectionWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
                SendReceiveProjectInfoXmlFile info;
                info = (SendReceiveProjectInfoXmlFile)projectsListView.SelectedItems[0].Tag;
                // The checkboxes and template list are reset to the package contents on every
                // entry, with all templates checked, so earlier choices on this page are lost.
                receiveWebProjectCheckBox.Checked = info.IsWebProjectContained;
                receiveWebProjectAssetsCheckBox.Checked = info.AreWebProjectAssetsContained;
                templateProjectsCheckedListBox.Items.Clear();
                foreach (SendReceiveProjectInfoXmlFile.TemplateProjectInfo tpi in info.ContainedTemplateProjects)
                {
                    int idx;
                    idx = templateProjectsCheckedListBox.Items.Add(tpi);
                    templateProjectsCheckedListBox.SetItemChecked(idx, true);
                }
            }
            else if (wizardControl.SelectedPage == destinationSelectionWizardPage)
            {
                // Disable option replace current project when current project is not loaded.
                if (!MainHost.Current.WebProject.IsLoaded)
                {
                    this.replaceCurrentProjectRadioButton.Enabled = false;
                    this.createBackupCheckBox.Checked = true;
                    this.createNewProjectRadioButton.Checked = true;
                    this.replaceCurrentProjectRadioButton.Checked = false;
                }
            }
            else if (wizardControl.SelectedPage == receivingWizardPage)
            {
                // Runs the whole receive before the page change returns.
                performReceive();
            }
            else
            {
                Debug.Assert(false);
            }

            // Recorded after the work, so a failing first entry of the projects page that throws
            // is not recorded.
            _everInitializedPage.Add(wizardControl.SelectedPage);
            PerformUpdateUI();
        }

        #endregion

        #endregion

        #region sort class
        /// <summary>
        /// Sorts list items by the SentDate of their Tag, newest first.
        /// </summary>
        private class ProjectsListViewItemSorter :
            System.Collections.IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                ListViewItem lviX = (ListViewItem)x;
                ListViewItem lviY = (ListViewItem)y;

                SendReceiveProjectInfoXmlFile sriX;
                SendReceiveProjectInfoXmlFile sriY;
                sriX = (SendReceiveProjectInfoXmlFile)lviX.Tag;
                sriY = (SendReceiveProjectInfoXmlFile)lviY.Tag;
                // The comparison is negated: when x was sent after y, CompareTo is positive and
                // becomes negative, so x comes first.
                return sriX.SentDate.CompareTo(sriY.SentDate) * (-1);
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Designer disposal pattern; the components container owns the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Wizard wizardControl;
        private DevComponents.DotNetBar.WizardPage welcomeWizardPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.WizardPage emailWizardPage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox emailAddressTextBox;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.WizardPage sourceSelectionWizardPage;
        private System.Windows.Forms.CheckedListBox templateProjectsCheckedListBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox receiveWebProjectAssetsCheckBox;
        private System.Windows.Forms.CheckBox receiveWebProjectCheckBox;
        private DevComponents.DotNetBar.WizardPage downloadingWizardPage;
        private DevComponents.DotNetBar.WizardPage receivingWizardPage;
        private WizardProgressUserControlEx downloadProgressControl;
        private WizardProgressUserControlEx receiveProgressControl;
        private DevComponents.DotNetBar.WizardPage projectsWizardPage;
        private ExtendedListViewControl projectsListView;
        private System.Windows.Forms.ImageList projectsImageList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel projectDetailsPanel;
        private System.Windows.Forms.TextBox projectDetailsTextBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.WizardPage destinationSelectionWizardPage;
        private System.Windows.Forms.TextBox newProjectNameTextBox;
        private System.Windows.Forms.Label newProjectNameLabel;
        private System.Windows.Forms.RadioButton createNewProjectRadioButton;
        private System.Windows.Forms.CheckBox createBackupCheckBox;
        private System.Windows.Forms.RadioButton replaceCurrentProjectRadioButton;
        private System.Windows.Forms.PictureBox pictureBox2;

        /// <summary>
        /// Designer-generated layout; the order in WizardPages.AddRange sets the page sequence that
        /// Next and Back follow, and the event wiring here connects the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveProjectWizardForm));
            this.wizardControl = new DevComponents.DotNetBar.Wizard();
            this.welcomeWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.emailWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.label5 = new System.Windows.Forms.Label();
            this.emailAddressTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.projectsWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.projectDetailsPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.projectDetailsTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.projectsListView = new ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.projectsImageList = new System.Windows.Forms.ImageList(this.components);
            this.downloadingWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.downloadProgressControl = new WizardProgressUserControlEx();
            this.sourceSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.templateProjectsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.receiveWebProjectAssetsCheckBox = new System.Windows.Forms.CheckBox();
            this.receiveWebProjectCheckBox = new System.Windows.Forms.CheckBox();
            this.destinationSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.newProjectNameTextBox = new System.Windows.Forms.TextBox();
            this.newProjectNameLabel = new System.Windows.Forms.Label();
            this.createNewProjectRadioButton = new System.Windows.Forms.RadioButton();
            this.createBackupCheckBox = new System.Windows.Forms.CheckBox();
            this.replaceCurrentProjectRadioButton = new System.Windows.Forms.RadioButton();
            this.receivingWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.receiveProgressControl = new WizardProgressUserControlEx();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.emailWizardPage.SuspendLayout();
            this.projectsWizardPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.projectDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.downloadingWizardPage.SuspendLayout();
            this.sourceSelectionWizardPage.SuspendLayout();
            this.destinationSelectionWizardPage.SuspendLayout();
            this.receivingWizardPage.SuspendLayout();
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
                this.emailWizardPage,
                this.projectsWizardPage,
                this.downloadingWizardPage,
                this.sourceSelectionWizardPage,
                this.destinationSelectionWizardPage,
                this.receivingWizardPage});
            this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
            this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Controls.Add(this.pictureBox2);
            this.welcomeWizardPage.Controls.Add(this.label1);
            this.welcomeWizardPage.Controls.Add(this.label2);
            this.welcomeWizardPage.Controls.Add(this.label3);
            this.welcomeWizardPage.InteriorPage = false;
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Style.BackColor = System.Drawing.Color.White;
            this.welcomeWizardPage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Style.BackgroundImage")));
            this.welcomeWizardPage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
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
            // emailWizardPage
            // 
            resources.ApplyResources(this.emailWizardPage, "emailWizardPage");
            this.emailWizardPage.AntiAlias = false;
            this.emailWizardPage.Controls.Add(this.label5);
            this.emailWizardPage.Controls.Add(this.emailAddressTextBox);
            this.emailWizardPage.Controls.Add(this.label4);
            this.emailWizardPage.Name = "emailWizardPage";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // emailAddressTextBox
            // 
            resources.ApplyResources(this.emailAddressTextBox, "emailAddressTextBox");
            this.emailAddressTextBox.Name = "emailAddressTextBox";
            this.emailAddressTextBox.TextChanged += new System.EventHandler(this.emailAddressTextBox_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // projectsWizardPage
            // 
            resources.ApplyResources(this.projectsWizardPage, "projectsWizardPage");
            this.projectsWizardPage.Controls.Add(this.groupBox1);
            this.projectsWizardPage.Controls.Add(this.label8);
            this.projectsWizardPage.Controls.Add(this.projectsListView);
            this.projectsWizardPage.Name = "projectsWizardPage";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.projectDetailsPanel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // projectDetailsPanel
            // 
            this.projectDetailsPanel.Controls.Add(this.pictureBox1);
            this.projectDetailsPanel.Controls.Add(this.projectDetailsTextBox);
            resources.ApplyResources(this.projectDetailsPanel, "projectDetailsPanel");
            this.projectDetailsPanel.Name = "projectDetailsPanel";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // projectDetailsTextBox
            // 
            resources.ApplyResources(this.projectDetailsTextBox, "projectDetailsTextBox");
            this.projectDetailsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.projectDetailsTextBox.Name = "projectDetailsTextBox";
            this.projectDetailsTextBox.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // projectsListView
            // 
            resources.ApplyResources(this.projectsListView, "projectsListView");
            this.projectsListView.AutoCheckSelected = true;
            this.projectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3});
            this.projectsListView.FullRowSelect = true;
            this.projectsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.projectsListView.HideSelection = false;
            this.projectsListView.MultiSelect = false;
            this.projectsListView.Name = "projectsListView";
            this.projectsListView.ShowItemToolTips = true;
            this.projectsListView.SmallImageList = this.projectsImageList;
            this.projectsListView.UseCompatibleStateImageBehavior = false;
            this.projectsListView.UseTriStateCheckBoxes = false;
            this.projectsListView.View = System.Windows.Forms.View.Details;
            this.projectsListView.SelectedIndexChanged += new System.EventHandler(this.projectsListView_SelectedIndexChanged);
            this.projectsListView.SizeChanged += new System.EventHandler(this.projectsListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // projectsImageList
            // 
            this.projectsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("projectsImageList.ImageStream")));
            this.projectsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.projectsImageList.Images.SetKeyName(0, "project");
            // 
            // downloadingWizardPage
            // 
            resources.ApplyResources(this.downloadingWizardPage, "downloadingWizardPage");
            this.downloadingWizardPage.AntiAlias = false;
            this.downloadingWizardPage.Controls.Add(this.downloadProgressControl);
            this.downloadingWizardPage.Name = "downloadingWizardPage";
            // 
            // downloadProgressControl
            // 
            resources.ApplyResources(this.downloadProgressControl, "downloadProgressControl");
            this.downloadProgressControl.MaximumProgressValue = 100;
            this.downloadProgressControl.MinimumProgressValue = 0;
            this.downloadProgressControl.Name = "downloadProgressControl";
            this.downloadProgressControl.ProgressValue = 0;
            this.downloadProgressControl.UseProgressBarMarquee = false;
            // 
            // sourceSelectionWizardPage
            // 
            resources.ApplyResources(this.sourceSelectionWizardPage, "sourceSelectionWizardPage");
            this.sourceSelectionWizardPage.AntiAlias = false;
            this.sourceSelectionWizardPage.Controls.Add(this.templateProjectsCheckedListBox);
            this.sourceSelectionWizardPage.Controls.Add(this.label6);
            this.sourceSelectionWizardPage.Controls.Add(this.receiveWebProjectAssetsCheckBox);
            this.sourceSelectionWizardPage.Controls.Add(this.receiveWebProjectCheckBox);
            this.sourceSelectionWizardPage.Name = "sourceSelectionWizardPage";
            // 
            // templateProjectsCheckedListBox
            // 
            resources.ApplyResources(this.templateProjectsCheckedListBox, "templateProjectsCheckedListBox");
            this.templateProjectsCheckedListBox.FormattingEnabled = true;
            this.templateProjectsCheckedListBox.Name = "templateProjectsCheckedListBox";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // receiveWebProjectAssetsCheckBox
            // 
            resources.ApplyResources(this.receiveWebProjectAssetsCheckBox, "receiveWebProjectAssetsCheckBox");
            this.receiveWebProjectAssetsCheckBox.Name = "receiveWebProjectAssetsCheckBox";
            this.receiveWebProjectAssetsCheckBox.UseVisualStyleBackColor = true;
            // 
            // receiveWebProjectCheckBox
            // 
            resources.ApplyResources(this.receiveWebProjectCheckBox, "receiveWebProjectCheckBox");
            this.receiveWebProjectCheckBox.Name = "receiveWebProjectCheckBox";
            this.receiveWebProjectCheckBox.UseVisualStyleBackColor = true;
            // 
            // destinationSelectionWizardPage
            // 
            resources.ApplyResources(this.destinationSelectionWizardPage, "destinationSelectionWizardPage");
            this.destinationSelectionWizardPage.AntiAlias = false;
            this.destinationSelectionWizardPage.Controls.Add(this.newProjectNameTextBox);
            this.destinationSelectionWizardPage.Controls.Add(this.newProjectNameLabel);
            this.destinationSelectionWizardPage.Controls.Add(this.createNewProjectRadioButton);
            this.destinationSelectionWizardPage.Controls.Add(this.createBackupCheckBox);
            this.destinationSelectionWizardPage.Controls.Add(this.replaceCurrentProjectRadioButton);
            this.destinationSelectionWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.destinationSelectionWizardPage.Name = "destinationSelectionWizardPage";
            this.destinationSelectionWizardPage.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            // 
            // newProjectNameTextBox
            // 
            resources.ApplyResources(this.newProjectNameTextBox, "newProjectNameTextBox");
            this.newProjectNameTextBox.Name = "newProjectNameTextBox";
            this.newProjectNameTextBox.TextChanged += new System.EventHandler(this.newProjectNameTextBox_TextChanged);
            // 
            // newProjectNameLabel
            // 
            resources.ApplyResources(this.newProjectNameLabel, "newProjectNameLabel");
            this.newProjectNameLabel.Name = "newProjectNameLabel";
            // 
            // createNewProjectRadioButton
            // 
            resources.ApplyResources(this.createNewProjectRadioButton, "createNewProjectRadioButton");
            this.createNewProjectRadioButton.Name = "createNewProjectRadioButton";
            this.createNewProjectRadioButton.UseVisualStyleBackColor = true;
            this.createNewProjectRadioButton.CheckedChanged += new System.EventHandler(this.createNewProjectRadioButton_CheckedChanged);
            // 
            // createBackupCheckBox
            // 
            resources.ApplyResources(this.createBackupCheckBox, "createBackupCheckBox");
            this.createBackupCheckBox.Checked = true;
            this.createBackupCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.createBackupCheckBox.Name = "createBackupCheckBox";
            this.createBackupCheckBox.UseVisualStyleBackColor = true;
            // 
            // replaceCurrentProjectRadioButton
            // 
            resources.ApplyResources(this.replaceCurrentProjectRadioButton, "replaceCurrentProjectRadioButton");
            this.replaceCurrentProjectRadioButton.Checked = true;
            this.replaceCurrentProjectRadioButton.Name = "replaceCurrentProjectRadioButton";
            this.replaceCurrentProjectRadioButton.TabStop = true;
            this.replaceCurrentProjectRadioButton.UseVisualStyleBackColor = true;
            this.replaceCurrentProjectRadioButton.CheckedChanged += new System.EventHandler(this.replaceCurrentProjectRadioButton_CheckedChanged);
            // 
            // receivingWizardPage
            // 
            resources.ApplyResources(this.receivingWizardPage, "receivingWizardPage");
            this.receivingWizardPage.AntiAlias = false;
            this.receivingWizardPage.Controls.Add(this.receiveProgressControl);
            this.receivingWizardPage.Name = "receivingWizardPage";
            // 
            // receiveProgressControl
            // 
            resources.ApplyResources(this.receiveProgressControl, "receiveProgressControl");
            this.receiveProgressControl.MaximumProgressValue = 100;
            this.receiveProgressControl.MinimumProgressValue = 0;
            this.receiveProgressControl.Name = "receiveProgressControl";
            this.receiveProgressControl.ProgressValue = 0;
            this.receiveProgressControl.UseProgressBarMarquee = false;
            // 
            // ReceiveProjectWizardForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiveProjectWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.receiveProjectForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.receiveProjectForm_FormClosing);
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.emailWizardPage.ResumeLayout(false);
            this.emailWizardPage.PerformLayout();
            this.projectsWizardPage.ResumeLayout(false);
            this.projectsWizardPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.projectDetailsPanel.ResumeLayout(false);
            this.projectDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.downloadingWizardPage.ResumeLayout(false);
            this.sourceSelectionWizardPage.ResumeLayout(false);
            this.sourceSelectionWizardPage.PerformLayout();
            this.destinationSelectionWizardPage.ResumeLayout(false);
            this.destinationSelectionWizardPage.PerformLayout();
            this.receivingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
