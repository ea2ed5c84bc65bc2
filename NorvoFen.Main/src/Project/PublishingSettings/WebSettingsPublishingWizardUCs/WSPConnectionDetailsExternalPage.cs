/*
 * Edits the settings of a WebPublishingServer that publishes through external programs rather than
 * a built-in protocol. Initialize fills the upload-style combo, copies the server's stored
 * commands and credentials into the text boxes, then refreshes the UI. DoUpdateUI shows the tab
 * pages for the chosen style and enables the test button and credential fields. FillControlsToItem
 * and the link handler write the edits back through storeToPublishingServerObject, which builds a
 * new command collection each time. PublishingServer and the
 * IWspWizardPageContent.WwwAddressHolder must be set before Initialize, because FillItemToControls
 * reads both.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using WindowState=SyvaZa.Runtime.Protocols.ExternalProtocol.WindowState;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
  public partial class WSPConnectionDetailsExternalPage : DevExpressXtraUserControlBase, IWspWizardPageContent
  {
    /// <summary>
    /// Server being edited; set by the wizard through PublishingServer and written by
    /// storeToPublishingServerObject.
    /// </summary>
    private WebPublishingServer _currentPublishingServer;

    /// <summary>
    /// Result of the last test dialog; stays false until a test has run unless set from outside
    /// through TestFailed.
    /// </summary>
    private bool _testFailed;
    /// <summary>
    /// Set only by buttonTestConnection_Click, and set even when the dialog is closed without a
    /// result.
    /// </summary>
    private bool _testPerformed;

    public WSPConnectionDetailsExternalPage()
    {
      InitializeComponent();
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool WasTestPerformed
    {
      // Lets the wizard tell "never tested" apart from "tested and passed", since TestFailed is
      // false in both cases.
      get { return _testPerformed; }
    }


    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool TestFailed
    {
      get { return _testFailed; }
      set { _testFailed = value; }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingProtocolUploadBlockStyle SelectedBlockStyle
    {
        get 
        {
            // Assumes the combo holds a selected DescriptionEnabledEnumInComboBox; with nothing
            // selected the cast of SelectedItem fails.
            return (WebPublishingProtocolUploadBlockStyle)( (DescriptionEnabledEnumInComboBox)comboBoxEditCallingMethod.SelectedItem).Value;
        }
    }

    public void Initialize()
    {
      // Lists come first so the combo has items before FillItemToControls selects one, and the UI
      // refresh runs last so tab visibility matches the loaded style.
      this.InitiallyFillLists();
      this.FillItemToControls();
      PerformUpdateUI();

      textBoxSendFolderAppFilename.Focus();
    }

    public bool OnWantNext()
    {
      // Never blocks navigation itself; the checks with user messages are in ValidateContent.
      return true;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingServer PublishingServer
    {
      get { return _currentPublishingServer; }
      set { _currentPublishingServer = value; }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Skips all work in the designer, while the application is exiting, and when UuiController
      // rejects this update.
      if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);

        // The two style checks are separate ifs; the combo only offers these two values, so one of
        // them always applies. The impersonation tab is never hidden.
        if( (WebPublishingProtocolUploadBlockStyle)((DescriptionEnabledEnumInComboBox)comboBoxEditCallingMethod.SelectedItem).Value == 
            WebPublishingProtocolUploadBlockStyle.UploadWholeWebProjectInOneSendCommand)
        {
          tabPageWholeProject.PageVisible = true;

          tabPageSendFileCommand.PageVisible = false;
          tabPageRemoveFileCommand.PageVisible = false;
          tabPageRemoveFolderCommand.PageVisible = false;
        }

        if ((WebPublishingProtocolUploadBlockStyle)((DescriptionEnabledEnumInComboBox)comboBoxEditCallingMethod.SelectedItem).Value ==
            WebPublishingProtocolUploadBlockStyle.UploadAndDeleteSingleFiles)
        {
          tabPageWholeProject.PageVisible = false;

          tabPageSendFileCommand.PageVisible = true;
          tabPageRemoveFileCommand.PageVisible = true;
          tabPageRemoveFolderCommand.PageVisible = true;
        }


          buttonTestConnection.Enabled =
            (SelectedBlockStyle == WebPublishingProtocolUploadBlockStyle.UploadWholeWebProjectInOneSendCommand &&
             textBoxSendFolderAppFilename.Text.Trim().Length > 0 &&
             ZlpIOHelper.FileExists(textBoxSendFolderAppFilename.Text.Trim()) &&
             textBoxSendFolderWorkingDir.Text.Trim().Length > 0) 
            || 
              (SelectedBlockStyle != WebPublishingProtocolUploadBlockStyle.UploadWholeWebProjectInOneSendCommand &&
               textBoxSendFileAppFilename.Text.Trim().Length > 0 &&
               ZlpIOHelper.FileExists(textBoxSendFileAppFilename.Text.Trim()) &&
               textBoxSendFileWorkingDir.Text.Trim().Length > 0);

        // Credential boxes follow the check box, so they are greyed out whenever impersonation is
        // off.
        textBoxUserName.Enabled = checkEditUseOtherUserAccount.Checked;
        textBoxPassword.Enabled = checkEditUseOtherUserAccount.Checked;
        textBoxDomain.Enabled = checkEditUseOtherUserAccount.Checked;
      }
    }

    public override void FillItemToControls()
    {
      if (!DesignMode)
      {
        base.FillItemToControls();

        // The address is shown in display form and turned back into a real address by
        // MakeRealWwwAddress when it is stored.
        wwwAddressTextBox.Text = WwwHelper.MakeDisplayableWwwAddress(((IWspWizardPageContent) this).WwwAddressHolder.WwwAddress);

        comboBoxEditCallingMethod.SelectedItem = _currentPublishingServer.UploadBlockStyle;

        // Impersonation counts as on only when a user name is stored; password and domain are
        // loaded only in that case.
        if (!string.IsNullOrEmpty(_currentPublishingServer.UserName))
        {
          checkEditUseOtherUserAccount.Checked = true;
          textBoxUserName.Text = _currentPublishingServer.UserName;
          textBoxPassword.Text = _currentPublishingServer.Password;
          textBoxDomain.Text = _currentPublishingServer.Domain;
        }

        // copy details
        if (_currentPublishingServer.ExternalProcessStartConfigurations != null)
        {
          // Each command type fills its own tab. If a type appears more than once, the last entry
          // wins. With a null collection the boxes keep their current text.
          foreach (ExternalProcessStartConfigurationExt externalCommand in _currentPublishingServer.ExternalProcessStartConfigurations)
          {
            if (externalCommand.CommandType == ExternalProcessCommandType.SendFolder)
            {
              textBoxSendFolderAppFilename.Text = externalCommand.ProgramFilePath;
              textBoxSendFolderArguments.Text = externalCommand.ProgramArguments;
              textBoxSendFolderWorkingDir.Text = externalCommand.ProgramStartFolder;
            }

            if (externalCommand.CommandType == ExternalProcessCommandType.SendFile)
            {
              textBoxSendFileAppFilename.Text = externalCommand.ProgramFilePath;
              textBoxSendFileArguments.Text = externalCommand.ProgramArguments;
              textBoxSendFileWorkingDir.Text = externalCommand.ProgramStartFolder;
            }

            if (externalCommand.CommandType == ExternalProcessCommandType.RemoveFile)
            {
              textBoxRemoveFileAppFilename.Text = externalCommand.ProgramFilePath;
              textBoxRemoveFileArguments.Text = externalCommand.ProgramArguments;
              textBoxRemoveFileWorkingDir.Text = externalCommand.ProgramStartFolder;
            }

            if (externalCommand.CommandType == ExternalProcessCommandType.RemoveFolder)
            {
              textBoxRemoveFolderAppFilename.Text = externalCommand.ProgramFilePath;
              textBoxRemoveFolderArguments.Text = externalCommand.ProgramArguments;
              textBoxRemoveFolderWorkingDir.Text = externalCommand.ProgramStartFolder;
            }
          }
        }
      }
    }

    public override void FillControlsToItem()
    {
      // The address goes to the shared address holder rather than to the server object. Everything
      // else goes through storeToPublishingServerObject.
      base.FillControlsToItem();

      ((IWspWizardPageContent)this).WwwAddressHolder.WwwAddress = WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());

      storeToPublishingServerObject(_currentPublishingServer);
    }

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();
      // Cleared first so that calling Initialize again does not add duplicate entries.
      comboBoxEditCallingMethod.Properties.Items.Clear();

      foreach (object enumValue in Enum.GetValues(typeof(WebPublishingProtocolUploadBlockStyle)) )
      {
          // Only these two upload styles are offered, in the enum's value order; other members of
          // the enum never appear.
          if ((WebPublishingProtocolUploadBlockStyle) enumValue == WebPublishingProtocolUploadBlockStyle.UploadWholeWebProjectInOneSendCommand ||
              (WebPublishingProtocolUploadBlockStyle) enumValue == WebPublishingProtocolUploadBlockStyle.UploadAndDeleteSingleFiles )
          {
              comboBoxEditCallingMethod.Properties.Items.Add(new DescriptionEnabledEnumInComboBox((Enum)enumValue));          
          }
      }
    }

    public bool ValidateContent()
    {
      bool ok = true;

      // This first check does not stop later ones. With an invalid address and an empty first file
      // name, the user sees two warnings in a row; every later check needs ok and is skipped.
      if (!WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim()))
      {
          ok = false;
          notifyAboutValidationError(Resources.Str_WebSettingsForm_EnsureHttp);
      }

      // Whole-project style needs the send-folder program and working folder. Single-file style
      // needs program and working folder for all three commands, checked in tab order and stopping
      // at the first gap.
      if (SelectedBlockStyle == WebPublishingProtocolUploadBlockStyle.UploadWholeWebProjectInOneSendCommand)
      {
          if (string.IsNullOrEmpty(textBoxSendFolderAppFilename.Text.Trim()))
              {
                  ok = false;
                  notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_PleaseEnterExternalExecutableFilename);
              }

          if (ok && string.IsNullOrEmpty(textBoxSendFolderWorkingDir.Text.Trim()))
          {
              ok = false;
              notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_EnterWorkingDirectory);
          }
      } else if (SelectedBlockStyle == WebPublishingProtocolUploadBlockStyle.UploadAndDeleteSingleFiles)
      {
          if (string.IsNullOrEmpty(textBoxSendFileAppFilename.Text.Trim()))
          {
              ok = false;
              notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_PleaseEnterExternalExecutableFilenameForSendFileCommand);
          }

          if (ok && string.IsNullOrEmpty(textBoxSendFileWorkingDir.Text.Trim()))
          {
              ok = false;
              notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_EnterWorkingDirectoryForSendFileCommand);
          }


          if (ok && string.IsNullOrEmpty(textBoxRemoveFileAppFilename.Text.Trim()))
          {
              ok = false;
              notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_PleaseEnterExternalExecutableFilenameForRemoveFileCommand);
          }

          if (ok && string.IsNullOrEmpty(textBoxRemoveFileWorkingDir.Text.Trim()))
          {
              ok = false;
              notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_EnterWorkingDirectoryForRemoveFileCommand);
          }



          if (ok && string.IsNullOrEmpty(textBoxRemoveFolderAppFilename.Text.Trim()))
          {
              ok = false;
              notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_PleaseEnterExternalExecutableFilenameForSendFolderCommand);
          }

          if (ok && string.IsNullOrEmpty(textBoxRemoveFolderWorkingDir.Text.Trim()))
          {
              ok = false;
              notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_EnterWorkingDirectoryForRemoveFolderCommand);
          }
      }

      // User name is the only required credential; password and domain may be empty.
      if (ok && checkEditUseOtherUserAccount.Checked)
      {
        if (string.IsNullOrEmpty(textBoxUserName.Text.Trim()))
            {
                ok = false;
                notifyAboutValidationError(Resources.SR_WSPConnectionDetailsExternalPage_PleaseEnterUsernameForImpersonation);
            }
      }

      return ok;
    }

    private void buttonFindFile_Click(object sender, EventArgs e)
    {
      // Every find-file button also passes its working-folder box, so choosing a program fills in
      // that program's folder too.
      findFile(textBoxSendFolderAppFilename, textBoxSendFolderWorkingDir);
    }

    private void btnFindWorkingDir_Click(object sender, EventArgs e)
    {
      findWorkingDir(textBoxSendFolderWorkingDir);
    }
    
    private void buttonFindFileSendFile_Click(object sender, EventArgs e)
    {
        findFile(textBoxSendFileAppFilename, textBoxSendFileWorkingDir);
    }

    private void btnFindWorkingDirSendFile_Click(object sender, EventArgs e)
    {
        findWorkingDir(textBoxSendFileWorkingDir);
    }

        private void buttonFindFileRemoveFile_Click(object sender, EventArgs e)
    {
        findFile(textBoxRemoveFileAppFilename, textBoxRemoveFileWorkingDir);
    }

    private void btnFindWorkingDirRemoveFile_Click(object sender, EventArgs e)
    {
        findWorkingDir(textBoxRemoveFileWorkingDir);
    }



    private void buttonFindFileRemoveFolder_Click(object sender, EventArgs e)
    {
        findFile(textBoxRemoveFolderAppFilename, textBoxRemoveFolderWorkingDir);
    }

    private void btnFindWorkingDirRemoveFolder_Click(object sender, EventArgs e)
    {
        findWorkingDir(textBoxRemoveFolderWorkingDir);
    }







    private void buttonTestConnection_Click(object sender, EventArgs e)
    {
      // A new server object is filled from the controls and tested, so the test does not change
      // _currentPublishingServer. The address holder passed is the hosting form, cast to
      // IWwwAddressHolder, so that form must implement it.
      using (TestConnectionForm testFtpConnectionForm = new TestConnectionForm())
      {
        WebPublishingServer webPublishingServer = new WebPublishingServer( MainHost.Instance.WebProject );
        storeToPublishingServerObject(webPublishingServer);

        testFtpConnectionForm.Initialize(webPublishingServer, (IWwwAddressHolder) FindForm());

        testFtpConnectionForm.ShowDialog(this);

        // Read before the using block disposes the form.
        _testFailed = testFtpConnectionForm.TestFailed;
      }

      _testPerformed = true;
    }

    private void WSPConnectionDetailsExternalPage_VisibleChanged(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            // Runs on both show and hide, so focus moves to the first program box whenever the
            // page becomes visible.
            textBoxSendFolderAppFilename.Focus();
        }
    }

    private void comboBoxEditCallingMethod_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        // A style change switches which tabs are visible and which fields the test button depends
        // on.
        PerformUpdateUI();
      }
    }

    private void checkEditUseOtherUserAccount_CheckedChanged(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        // Clearing on uncheck means checking the box again starts with empty credentials; the
        // stored values are gone unless the page is reloaded.
        if (!checkEditUseOtherUserAccount.Checked)
        {
          textBoxUserName.Text = string.Empty;
          textBoxPassword.Text = string.Empty;
          textBoxDomain.Text = string.Empty;
        }

        PerformUpdateUI();
      }
    }

    /// <summary>
    /// Program-path edits refresh the UI so the test button follows the file-existence check as the
    /// user types.
    /// </summary>
    private void textBoxSendFolderAppFilename_TextChanged(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            PerformUpdateUI();
        }
    }

    private void textBoxSendFileAppFilename_TextChanged(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            PerformUpdateUI();
        }
    }

    private void textBoxRemoveFileAppFilename_TextChanged(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            PerformUpdateUI();
        }
    }

    private void textBoxRemoveFolderAppFilename_TextChanged(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            PerformUpdateUI();
        }
    }

    private void storeToPublishingServerObject(WebPublishingServer publishingServer)
    {
        // The protocol is copied from the edited server, so a fresh test object gets the same
        // protocol as the real one.
        publishingServer.WebPublishingProtocol = _currentPublishingServer.WebPublishingProtocol;

        // Uses the same SelectedItem cast as SelectedBlockStyle, so an item must be selected.
        publishingServer.UploadBlockStyle = (WebPublishingProtocolUploadBlockStyle) ( (DescriptionEnabledEnumInComboBox) comboBoxEditCallingMethod.SelectedItem).Value;

        if (checkEditUseOtherUserAccount.Checked)
        {
            publishingServer.UserName = textBoxUserName.Text.Trim();
            // The password is kept exactly as typed, without trimming, while user name and domain
            // are trimmed.
            publishingServer.Password = textBoxPassword.Text;
            publishingServer.Domain = textBoxDomain.Text.Trim();
        }
        else
        {
            // Turning impersonation off clears any stored credentials rather than leaving them on
            // the server.
            publishingServer.UserName = string.Empty;
            publishingServer.Password = string.Empty;
            publishingServer.Domain = string.Empty;
        }

        // A new collection replaces the old one entirely. After a switch to whole-project style,
        // the three single-file commands are dropped, and the reverse.
        ExternalProcessStartConfigurationExtCollection processStartConfigurations = new ExternalProcessStartConfigurationExtCollection();

        string serverName;

        if( SelectedBlockStyle == WebPublishingProtocolUploadBlockStyle.UploadWholeWebProjectInOneSendCommand)
        {
            // ServerName is set to the program path of the send command: send-folder here,
            // send-file in the other branch.
            serverName = textBoxSendFolderAppFilename.Text.Trim();

            // SendFolder comamnd
            ExternalProcessStartConfigurationExt sendFolderCommand = new ExternalProcessStartConfigurationExt
                {
                    CommandType = ExternalProcessCommandType.SendFolder,
                    InitialWindowState = WindowState.Minimized,
                    ProgramArguments = textBoxSendFolderArguments.Text.Trim(),
                    ProgramFilePath = serverName,
                    ProgramStartFolder = textBoxSendFolderWorkingDir.Text.Trim(),
                };
            processStartConfigurations.Add(sendFolderCommand);
        } else
        {
            // Three commands are built in the else branch; each, like the send-folder command,
            // starts its program minimized.
            serverName = textBoxSendFileAppFilename.Text.Trim();

              //  SendFile comamnd
                ExternalProcessStartConfigurationExt sendFileCommand = new ExternalProcessStartConfigurationExt
                {
                    CommandType = ExternalProcessCommandType.SendFile,
                    InitialWindowState = WindowState.Minimized,
                    ProgramArguments = textBoxSendFileArguments.Text.Trim(),
                    ProgramFilePath = textBoxSendFileAppFilename.Text.Trim(),
                    ProgramStartFolder = textBoxSendFileWorkingDir.Text.Trim(),
                };
                processStartConfigurations.Add(sendFileCommand);
    
                //  RemoveFile comamnd
                ExternalProcessStartConfigurationExt removeFileCommand = new ExternalProcessStartConfigurationExt
                {
                    CommandType = ExternalProcessCommandType.RemoveFile,
                    InitialWindowState = WindowState.Minimized,
                    ProgramArguments = textBoxRemoveFileArguments.Text.Trim(),
                    ProgramFilePath = textBoxRemoveFileAppFilename.Text.Trim(),
                    ProgramStartFolder = textBoxRemoveFileWorkingDir.Text.Trim(),
                };
                processStartConfigurations.Add(removeFileCommand);
    
              //  RemoveFolder comamnd
                ExternalProcessStartConfigurationExt removeFolderCommand = new ExternalProcessStartConfigurationExt
                {
                    CommandType = ExternalProcessCommandType.RemoveFolder,
                    InitialWindowState = WindowState.Minimized,
                    ProgramArguments = textBoxRemoveFolderArguments.Text.Trim(),
                    ProgramFilePath = textBoxRemoveFolderAppFilename.Text.Trim(),
                    ProgramStartFolder = textBoxRemoveFolderWorkingDir.Text.Trim(),
                };
                processStartConfigurations.Add(removeFolderCommand);
        }

        // Both assignments happen after the branch, so ServerName and the collection always
        // describe the same style.
        publishingServer.ServerName = serverName;
        publishingServer.ExternalProcessStartConfigurations = processStartConfigurations;
    }

    private void findWorkingDir(Control textBoxDestination)
    {
        using (FolderBrowserDialog fileBrowserDialog = new FolderBrowserDialog())
        {
            fileBrowserDialog.Description = Resources.SR_WSPConnectionDetailsExternalPage_ChooseWorkingDirectory;

            // The dialog starts in the box's folder only if that text names an existing directory;
            // otherwise the dialog's default start is used.
            if (!string.IsNullOrEmpty(textBoxDestination.Text.Trim()) &&
                ZlpIOHelper.DirectoryExists(textBoxDestination.Text.Trim()))
                fileBrowserDialog.SelectedPath = textBoxDestination.Text.Trim();

            if (fileBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The box is left unchanged if the dialog is cancelled.
                textBoxDestination.Text = fileBrowserDialog.SelectedPath;
            }
        }
    }

    private void findFile(Control textBoxDestination, Control textBoxDestinationWorkingDir)
    {
      using (OpenFileDialog openFileDialog = new OpenFileDialog())
      {
        openFileDialog.CheckFileExists = true;
          openFileDialog.CheckPathExists = true;
          // The filter lists executables first, so that entry is the default, with all files as
          // the second choice.
          openFileDialog.Filter = string.Format("{0} (*.exe)|*.exe|{1} (*.*)|*.*", Resources.ExeFiles, Resources.AllFiles);
        if (openFileDialog.ShowDialog(this) == DialogResult.OK)
        {
          textBoxDestination.Text = openFileDialog.FileName;
          // All callers pass a working-folder box. The null check lets a caller fill only the
          // program path.
          if (textBoxDestinationWorkingDir != null)
          {
            textBoxDestinationWorkingDir.Text = ZlpPathHelper.GetDirectoryPathNameFromFilePath(openFileDialog.FileName);
          }
          PerformUpdateUI();          
        }
      }
    }

    private void notifyAboutValidationError(string message)
    {
      // Shows a modal warning titled with the application name; each call waits until the user
      // dismisses it, so ValidateContent's messages appear one after another.
      MainHost.Instance.MessageBoxShow(this,
                                       message,
                                       RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
    }

    private void wwwAddressTextBox_EditValueChanged(object sender, EventArgs e)
    {
        // The open link starts hidden and only appears while the typed address passes the same
        // check ValidateContent uses.
        testUrlHyperLinkControl.Visible = WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim());
    }

    private void testUrlHyperLinkControl_OpenLink(object sender, OpenLinkEventArgs e)
    {
        // notwendig, damit in den Publizierer auch die richtige URL eingesetzt wird
        // auch im Publizierungsvorgang basiert alle weitergehende Verarbeitung
        // auf der gespeicherten URL im IPublishingPreparationSettings Object!!
        ((IWspWizardPageContent)this).WwwAddressHolder.WwwAddress = WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());

        // Opening the link also commits the page's current command and credential settings to the
        // edited server.
        storeToPublishingServerObject(_currentPublishingServer);

        // Marking the event handled stops the control from opening its own fixed text; the typed
        // address, in real form, is opened instead.
        e.Handled = true;
        MainHost.Instance.ShellExecute(WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim()));
    }
  }
}
