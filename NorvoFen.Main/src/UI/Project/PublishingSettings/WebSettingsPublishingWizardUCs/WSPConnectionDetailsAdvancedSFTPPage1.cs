/*
 * A wizard page that edits the SFTP-specific connection settings of a web publishing server: the
 * server port, an optional key file with its passphrase, and the proxy settings. The host assigns
 * PublishingServer and then calls Initialize. Initialize fills the proxy type list, copies the
 * server's values into the controls and refreshes which controls are enabled. Every checkbox and
 * text change re-runs that enable pass through PerformUpdateUI. FillControlsToItem and the
 * connection test both copy the controls back through storeToPublishingServerObject.
 * ValidateContent checks port, key file and proxy fields in that order, and test results are kept
 * in two flags that the wizard reads through the interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.Code;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTextEdit;
using SyvaZa.Runtime.Proxy;
using SyvaZa.Runtime.Protocols.SftpProtocol;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
  public class WSPConnectionDetailsAdvancedSFTPPage1 : DevExpressXtraUserControlBase, IWspWizardPageContent
  {
    /// <summary>
    /// Supplied through PublishingServer. It must be set before Initialize, FillItemToControls or
    /// any button handler runs, because they all dereference it without a null check.
    /// </summary>
    WebPublishingServer _currentPublishingServer;
    /// <summary>
    /// Becomes true once the test dialog has been shown and closed, whatever its outcome. Nothing
    /// in this class resets it.
    /// </summary>
    bool _testPerformed;
    /// <summary>
    /// Holds the test dialog's result after a test, and callers can also overwrite it through
    /// TestFailed.
    /// </summary>
    bool _testFailed;

    #region Eigene Methoden

    public WSPConnectionDetailsAdvancedSFTPPage1()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Skipped in the designer and while the application exits, and UuiController.ShouldProcess
    /// decides whether this particular update request is handled.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (!this.DesignMode && !MainHost.Current.IsExiting)
      {
        if (UuiController.ShouldProcess(information))
        {
          base.DoUpdateUI(information);

          // The test button only needs some non-blank port text. Whether that text is a valid
          // integer is checked later, in ValidateContent.
          buttonTestFtpConnection.Enabled = (textEditServerPort.Text.Trim().Length > 0);

          textEditCertKeyFilePath.Enabled = checkEditUseCertificate.Checked;
          // The passphrase box needs both the checkbox and a path: with the box checked but the
          // path empty, the passphrase stays disabled.
          textEditCertKeyFilePassphrase.Enabled = (checkEditUseCertificate.Checked && (textEditCertKeyFilePath.Text.Trim().Length > 0));
          buttonOpenCertKeyFile.Enabled = checkEditUseCertificate.Checked;

          comboBoxProxyServerType.Enabled = checkEditUseProxyServer.Checked;
          textEditProxyServerName.Enabled = checkEditUseProxyServer.Checked;
          textEditProxyServerPort.Enabled = checkEditUseProxyServer.Checked;
          buttonConfigureProxyServer.Enabled = checkEditUseProxyServer.Checked;
        }
      }
    }

    /// <summary>
    /// Order matters. The combo items must exist before FillItemToControls selects a proxy type,
    /// and the enable state is computed from the freshly filled values.
    /// </summary>
    public void Initialize()
    {
      InitiallyFillLists();
      FillItemToControls();

      PerformUpdateUI();

      textEditServerPort.Focus();
    }

    public override void FillItemToControls()
    {
      if (!this.DesignMode)
      {
        base.FillItemToControls();

        textEditServerPort.Text = ConvertHelper.ToString(_currentPublishingServer.Port);

        // A non-empty key file path is the only marker of certificate use, so an empty path loads
        // as unchecked.
        if (!string.IsNullOrEmpty(_currentPublishingServer.SftpSshSettings.KeyFilePath))
        {
          checkEditUseCertificate.Checked = true;
          textEditCertKeyFilePath.Text = _currentPublishingServer.SftpSshSettings.KeyFilePath;
          textEditCertKeyFilePassphrase.Text = _currentPublishingServer.SftpSshSettings.KeyFilePassphrase;

        }
        else
        {
          // If the box was checked before, this change fires
          // checkEditUseCertificate_CheckedChanged, which blanks the path and passphrase boxes.
          checkEditUseCertificate.Checked = false;
        }

        checkEditUseProxyServer.Checked = _currentPublishingServer.UseProxy;
        comboBoxProxyServerType.SelectedItem = _currentPublishingServer.ProxyType;
        textEditProxyServerName.Text = _currentPublishingServer.ProxyName;
        textEditProxyServerPort.Text = ConvertHelper.ToString(_currentPublishingServer.ProxyPort);
      }
    }

    /// <summary>
    /// Writes directly into the object given through PublishingServer, so the caller sees the edits
    /// on its own instance.
    /// </summary>
    public override void FillControlsToItem()
    {
      base.FillControlsToItem();

      storeToPublishingServerObject(_currentPublishingServer);
    }

    /// <summary>
    /// Items are appended rather than replaced, so each call adds one more entry per ProxyType
    /// value.
    /// </summary>
    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      foreach (ProxyType typ in Enum.GetValues(typeof(ProxyType)))
      {
        comboBoxProxyServerType.Properties.Items.Add(new DescriptionEnabledEnumInComboBox(typ));
      }

      // Selecting index 0 ensures SelectedItem is set, which the casts in ValidateContent and
      // storeToPublishingServerObject depend on.
      comboBoxProxyServerType.SelectedIndex = 0;
    }

    /// <summary>
    /// Each check runs only while retValue is still true, so at most one warning is shown per call.
    /// </summary>
    public bool ValidateContent()
    {
      bool retValue = true;

      // If the port text is not an integer, the certificate and proxy checks are skipped entirely.
      if (!ConvertHelper.IsInteger(textEditServerPort.Text.Trim()))
      {
        retValue = false;
        NotifyAboutValidationError(Resources.SR_WSPConnectionDetailsAdvancedFTPPage1_PleaseEnterValidPort);
      }

      if (retValue)
      {
        if (checkEditUseCertificate.Checked)
        {
          if (textEditCertKeyFilePath.Text.Trim().Length <= 0)
          {
            NotifyAboutValidationError(Resources.SR_WSPConnectionDetailsAdvancedFTPPage2_PleaseEnterCertificatePath);
            textEditCertKeyFilePath.Focus();
            retValue = false;
          }

          // The path is resolved through WebProject.CompletePaths before the existence check, so a
          // path relative to the project is accepted when the resolved file exists.
          if (retValue && !ZlpIOHelper.FileExists(_currentPublishingServer.WebProject.CompletePaths(textEditCertKeyFilePath.Text.Trim())))
          {
            NotifyAboutValidationError(Resources.SR_WSPConnectionDetailsAdvancedFTPPage2_CertificateFileNotExist);
            textEditCertKeyFilePath.Focus();
            retValue = false;
          }
        }
      }

      if (retValue)
      {
        ProxyType newProxyType = (ProxyType)((DescriptionEnabledEnumInComboBox)comboBoxProxyServerType.SelectedItem).Value;

        // Proxy name and port are required only when the proxy box is checked and the selected
        // type is not None. For example, checked with type None passes even with blank fields.
        if (checkEditUseProxyServer.Checked && newProxyType != ProxyType.None)
        {
          if (textEditProxyServerName.Text.Trim().Length <= 0)
          {
            retValue = false;
            NotifyAboutValidationError(Resources.Str_WebSettingsForm_EnterProxyName);
          }

          if (retValue)
          {
            if (!ConvertHelper.IsInteger(textEditProxyServerPort.Text.Trim()))
            {
              retValue = false;
              NotifyAboutValidationError(Resources.SR_WSPConnectionDetailsAdvancedSFTPPage1_PleaseEnterPostivePortForProxy);
            }
          }
        }
      }

      return retValue;
    }

    #endregion

    #region IWspWizardPageContent Members

    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingServer PublishingServer
    {
      get
      {
        return _currentPublishingServer;
      }

      set
      {
        _currentPublishingServer = value;
      }
    }

    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IWwwAddressHolder WwwAddressHolder
    {
      get;
      set;
    }

    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool WasTestPerformed
    {
      get
      {
        return _testPerformed;
      }
    }

    [Browsable(false),
     EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool TestFailed
    {
      get
      {
        return _testFailed;
      }

      set
      {
        _testFailed = value;
      }
    }

    #endregion

    #region Control Events

    private void checkEditUseProxyServer_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// The on-screen proxy values are pushed into the server before the dialog opens, so the dialog
    /// starts from what the user sees.
    /// </summary>
    private void buttonConfigureProxyServer_Click(object sender, EventArgs e)
    {
      using (WebSettingsPublishingProxyServerAdvancedForm form = new WebSettingsPublishingProxyServerAdvancedForm())
      {
        _currentPublishingServer.ProxyType = (ProxyType)((DescriptionEnabledEnumInComboBox)comboBoxProxyServerType.SelectedItem).Value;
        _currentPublishingServer.UseProxy = checkEditUseProxyServer.Checked;
        _currentPublishingServer.ProxyName = textEditProxyServerName.Text.Trim();
        _currentPublishingServer.ProxyPort = ConvertHelper.ToInt32(textEditProxyServerPort.Text.Trim());
        form.PublishingServer = _currentPublishingServer;

        // On Cancel the values pushed above stay on the server object and the controls are left
        // unchanged.
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          PerformUpdateUI();
          // On OK the values the dialog left on the server are read back into the proxy controls.
          comboBoxProxyServerType.SelectedItem = _currentPublishingServer.ProxyType;
          textEditProxyServerName.Text = _currentPublishingServer.ProxyName;
          textEditProxyServerPort.Text = ConvertHelper.ToString(_currentPublishingServer.ProxyPort);
        }
      }
    }

    /// <summary>
    /// The test uses a fresh WebPublishingServer, so running it leaves _currentPublishingServer
    /// untouched. This page's fields come from storeToPublishingServerObject, while protocol, host,
    /// folder and credentials are copied from the current server.
    /// </summary>
    private void buttonTestFtpConnection_Click(object sender, EventArgs e)
    {
      using (TestConnectionForm form = new TestConnectionForm())
      {
        WebPublishingServer webPublishingServer = new WebPublishingServer(MainHost.Current.WebProject);

        webPublishingServer.WebPublishingProtocol = _currentPublishingServer.WebPublishingProtocol;
        storeToPublishingServerObject(webPublishingServer);

        webPublishingServer.ServerName = _currentPublishingServer.ServerName;
        webPublishingServer.ServerFolder = _currentPublishingServer.ServerFolder;
        webPublishingServer.UserName = _currentPublishingServer.UserName;
        webPublishingServer.Password = _currentPublishingServer.Password;

        form.Initialize(webPublishingServer);
        form.ShowDialog(this);
        _testFailed = form.TestFailed;
      }

      // Set after the dialog is disposed, so a completed test is recorded whatever TestFailed
      // holds.
      _testPerformed = true;
    }

    private void textEditServerPort_TextChanged(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// Besides CheckedChanged, a change to the proxy checkbox's text also refreshes the enable
    /// state.
    /// </summary>
    private void checkEditUseProxyServer_TextChanged(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// Fires on both showing and hiding, and moves focus to the port box each time.
    /// </summary>
    private void WSPConnectionDetailsAdvancedFTPPage1_VisibleChanged(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        textEditServerPort.Focus();
      }
    }

    /// <summary>
    /// Unchecking blanks the path and passphrase, so storeToPublishingServerObject then saves an
    /// empty path. That matches the rule in FillItemToControls that an empty path means no
    /// certificate.
    /// </summary>
    private void checkEditUseCertificate_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        if (!checkEditUseCertificate.Checked)
        {
          textEditCertKeyFilePath.Text = string.Empty;
          textEditCertKeyFilePassphrase.Text = string.Empty;
        }

        PerformUpdateUI();
      }
    }

    private void textEditCertKeyFilePath_TextChanged(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        PerformUpdateUI();
      }
    }

    /// <summary>
    /// The path box is read-only, so this dialog is the only way to enter a path. CheckFileExists
    /// makes sure the chosen file exists at the moment it is picked.
    /// </summary>
    private void buttonOpenCertKeyFile_Click(object sender, EventArgs e)
    {
      using (OpenFileDialog dlg = new OpenFileDialog())
      {
        dlg.CheckFileExists = true;
        dlg.CheckPathExists = true;

        dlg.Filter = Resources.WSPConnectionDetailsAdvancedSFTPPage1_buttonOpenCertKeyFile_Click_PEM_files____pem____pem_All_files__________;

        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // Setting the text already fires textEditCertKeyFilePath_TextChanged, so the next call
          // repeats that enable pass.
          textEditCertKeyFilePath.Text = dlg.FileName;
          PerformUpdateUI();
        }

      }
    }

    #endregion

    /// <summary>
    /// Shared by FillControlsToItem and the connection test, so both write identical values. All
    /// text, including the passphrase, is trimmed before storing.
    /// </summary>
    private void storeToPublishingServerObject(WebPublishingServer publishingServer)
    {
      publishingServer.Port = ConvertHelper.ToInt32(textEditServerPort.Text.Trim());
      publishingServer.SftpSshSettings.KeyFilePath = textEditCertKeyFilePath.Text.Trim();
      publishingServer.SftpSshSettings.KeyFilePassphrase = textEditCertKeyFilePassphrase.Text.Trim();
      publishingServer.ProxyType = (ProxyType)((DescriptionEnabledEnumInComboBox)comboBoxProxyServerType.SelectedItem).Value;
      publishingServer.UseProxy = checkEditUseProxyServer.Checked;
      publishingServer.ProxyName = textEditProxyServerName.Text.Trim();
      publishingServer.ProxyPort = ConvertHelper.ToInt32(textEditProxyServerPort.Text.Trim());
    }

    /// <summary>
    /// Shows a modal warning owned by this page, titled with the application title.
    /// </summary>
    private void NotifyAboutValidationError(string message)
    {
      MainHost.Current.MessageBoxShow(this, message, NorvoFen.RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    #region Vom Designer generiert
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Frees the designer's component container, if one was created, before the base class
      // disposes the controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPConnectionDetailsAdvancedSFTPPage1));
      this.textEditProxyServerName = new MyTextEdit();
      this.label8 = new MyLabelControl();
      this.comboBoxProxyServerType = new MyComboBoxEdit();
      this.label3 = new MyLabelControl();
      this.textEditProxyServerPort = new MyTextEdit();
      this.label1 = new MyLabelControl();
      this.checkEditUseProxyServer = new MyCheckEdit();
      this.buttonConfigureProxyServer = new MySimpleButton();
      this.textEditServerPort = new MyTextEdit();
      this.label2 = new MyLabelControl();
      this.labelControl10 = new MyLabelControl();
      this.buttonTestFtpConnection = new MySimpleButton();
      this.textEditCertKeyFilePassphrase = new MyTextEdit();
      this.labelControl7 = new MyLabelControl();
      this.checkEditUseCertificate = new MyCheckEdit();
      this.labelControl6 = new MyLabelControl();
      this.buttonOpenCertKeyFile = new MySimpleButton();
      this.textEditCertKeyFilePath = new MyTextEdit();
      this.panel2 = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.textEditProxyServerName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxProxyServerType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditProxyServerPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditUseProxyServer.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditServerPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePassphrase.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditUseCertificate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePath.Properties)).BeginInit();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // textEditProxyServerName
      // 
      resources.ApplyResources(this.textEditProxyServerName, "textEditProxyServerName");
      this.textEditProxyServerName.Name = "textEditProxyServerName";
      this.textEditProxyServerName.Properties.AccessibleDescription = resources.GetString("textEditProxyServerName.Properties.AccessibleDescription");
      this.textEditProxyServerName.Properties.AccessibleName = resources.GetString("textEditProxyServerName.Properties.AccessibleName");
      this.textEditProxyServerName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditProxyServerName.Properties.Appearance.Font")));
      this.textEditProxyServerName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textEditProxyServerName.Properties.Appearance.GradientMode")));
      this.textEditProxyServerName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textEditProxyServerName.Properties.Appearance.Image")));
      this.textEditProxyServerName.Properties.Appearance.Options.UseFont = true;
      this.textEditProxyServerName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditProxyServerName.Properties.AutoHeight")));
      this.textEditProxyServerName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditProxyServerName.Properties.Mask.AutoComplete")));
      this.textEditProxyServerName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditProxyServerName.Properties.Mask.BeepOnError")));
      this.textEditProxyServerName.Properties.Mask.EditMask = resources.GetString("textEditProxyServerName.Properties.Mask.EditMask");
      this.textEditProxyServerName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditProxyServerName.Properties.Mask.IgnoreMaskBlank")));
      this.textEditProxyServerName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditProxyServerName.Properties.Mask.MaskType")));
      this.textEditProxyServerName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditProxyServerName.Properties.Mask.PlaceHolder")));
      this.textEditProxyServerName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditProxyServerName.Properties.Mask.SaveLiteral")));
      this.textEditProxyServerName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditProxyServerName.Properties.Mask.ShowPlaceHolders")));
      this.textEditProxyServerName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditProxyServerName.Properties.Mask.UseMaskAsDisplayFormat")));
      this.textEditProxyServerName.Properties.NullValuePrompt = resources.GetString("textEditProxyServerName.Properties.NullValuePrompt");
      this.textEditProxyServerName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditProxyServerName.Properties.NullValuePromptShowForEmptyValue")));
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label8.Appearance.BackColor")));
      this.label8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.DisabledImage")));
      this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
      this.label8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label8.Appearance.GradientMode")));
      this.label8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.HoverImage")));
      this.label8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.Image")));
      this.label8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.PressedImage")));
      this.label8.Name = "label8";
      // 
      // comboBoxProxyServerType
      // 
      resources.ApplyResources(this.comboBoxProxyServerType, "comboBoxProxyServerType");
      this.comboBoxProxyServerType.Name = "comboBoxProxyServerType";
      this.comboBoxProxyServerType.Properties.AccessibleDescription = resources.GetString("comboBoxProxyServerType.Properties.AccessibleDescription");
      this.comboBoxProxyServerType.Properties.AccessibleName = resources.GetString("comboBoxProxyServerType.Properties.AccessibleName");
      this.comboBoxProxyServerType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxProxyServerType.Properties.Appearance.Font")));
      this.comboBoxProxyServerType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("comboBoxProxyServerType.Properties.Appearance.GradientMode")));
      this.comboBoxProxyServerType.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("comboBoxProxyServerType.Properties.Appearance.Image")));
      this.comboBoxProxyServerType.Properties.Appearance.Options.UseFont = true;
      this.comboBoxProxyServerType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxProxyServerType.Properties.AutoHeight")));
      this.comboBoxProxyServerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxProxyServerType.Properties.Buttons"))))});
      this.comboBoxProxyServerType.Properties.NullValuePrompt = resources.GetString("comboBoxProxyServerType.Properties.NullValuePrompt");
      this.comboBoxProxyServerType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxProxyServerType.Properties.NullValuePromptShowForEmptyValue")));
      this.comboBoxProxyServerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label3.Appearance.BackColor")));
      this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
      this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
      this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
      this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
      this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
      this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
      this.label3.Name = "label3";
      // 
      // textEditProxyServerPort
      // 
      resources.ApplyResources(this.textEditProxyServerPort, "textEditProxyServerPort");
      this.textEditProxyServerPort.Name = "textEditProxyServerPort";
      this.textEditProxyServerPort.Properties.AccessibleDescription = resources.GetString("textEditProxyServerPort.Properties.AccessibleDescription");
      this.textEditProxyServerPort.Properties.AccessibleName = resources.GetString("textEditProxyServerPort.Properties.AccessibleName");
      this.textEditProxyServerPort.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditProxyServerPort.Properties.Appearance.Font")));
      this.textEditProxyServerPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textEditProxyServerPort.Properties.Appearance.GradientMode")));
      this.textEditProxyServerPort.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textEditProxyServerPort.Properties.Appearance.Image")));
      this.textEditProxyServerPort.Properties.Appearance.Options.UseFont = true;
      this.textEditProxyServerPort.Properties.AutoHeight = ((bool)(resources.GetObject("textEditProxyServerPort.Properties.AutoHeight")));
      this.textEditProxyServerPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditProxyServerPort.Properties.Mask.AutoComplete")));
      this.textEditProxyServerPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditProxyServerPort.Properties.Mask.BeepOnError")));
      this.textEditProxyServerPort.Properties.Mask.EditMask = resources.GetString("textEditProxyServerPort.Properties.Mask.EditMask");
      this.textEditProxyServerPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditProxyServerPort.Properties.Mask.IgnoreMaskBlank")));
      this.textEditProxyServerPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditProxyServerPort.Properties.Mask.MaskType")));
      this.textEditProxyServerPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditProxyServerPort.Properties.Mask.PlaceHolder")));
      this.textEditProxyServerPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditProxyServerPort.Properties.Mask.SaveLiteral")));
      this.textEditProxyServerPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditProxyServerPort.Properties.Mask.ShowPlaceHolders")));
      this.textEditProxyServerPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditProxyServerPort.Properties.Mask.UseMaskAsDisplayFormat")));
      this.textEditProxyServerPort.Properties.NullValuePrompt = resources.GetString("textEditProxyServerPort.Properties.NullValuePrompt");
      this.textEditProxyServerPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditProxyServerPort.Properties.NullValuePromptShowForEmptyValue")));
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label1.Appearance.BackColor")));
      this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
      this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
      this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
      this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
      this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
      this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
      this.label1.Name = "label1";
      // 
      // checkEditUseProxyServer
      // 
      resources.ApplyResources(this.checkEditUseProxyServer, "checkEditUseProxyServer");
      this.checkEditUseProxyServer.Name = "checkEditUseProxyServer";
      this.checkEditUseProxyServer.Properties.AccessibleDescription = resources.GetString("checkEditUseProxyServer.Properties.AccessibleDescription");
      this.checkEditUseProxyServer.Properties.AccessibleName = resources.GetString("checkEditUseProxyServer.Properties.AccessibleName");
      this.checkEditUseProxyServer.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditUseProxyServer.Properties.Appearance.Font")));
      this.checkEditUseProxyServer.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditUseProxyServer.Properties.Appearance.GradientMode")));
      this.checkEditUseProxyServer.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditUseProxyServer.Properties.Appearance.Image")));
      this.checkEditUseProxyServer.Properties.Appearance.Options.UseFont = true;
      this.checkEditUseProxyServer.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditUseProxyServer.Properties.AutoHeight")));
      this.checkEditUseProxyServer.Properties.AutoWidth = true;
      this.checkEditUseProxyServer.Properties.Caption = resources.GetString("checkEditUseProxyServer.Properties.Caption");
      this.checkEditUseProxyServer.Properties.DisplayValueChecked = resources.GetString("checkEditUseProxyServer.Properties.DisplayValueChecked");
      this.checkEditUseProxyServer.Properties.DisplayValueGrayed = resources.GetString("checkEditUseProxyServer.Properties.DisplayValueGrayed");
      this.checkEditUseProxyServer.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseProxyServer.Properties.DisplayValueUnchecked");
      this.checkEditUseProxyServer.CheckedChanged += new System.EventHandler(this.checkEditUseProxyServer_CheckedChanged);
      this.checkEditUseProxyServer.TextChanged += new System.EventHandler(this.checkEditUseProxyServer_TextChanged);
      // 
      // buttonConfigureProxyServer
      // 
      resources.ApplyResources(this.buttonConfigureProxyServer, "buttonConfigureProxyServer");
      this.buttonConfigureProxyServer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConfigureProxyServer.Appearance.Font")));
      this.buttonConfigureProxyServer.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonConfigureProxyServer.Appearance.GradientMode")));
      this.buttonConfigureProxyServer.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonConfigureProxyServer.Appearance.Image")));
      this.buttonConfigureProxyServer.Appearance.Options.UseFont = true;
      this.buttonConfigureProxyServer.Name = "buttonConfigureProxyServer";
      this.buttonConfigureProxyServer.Click += new System.EventHandler(this.buttonConfigureProxyServer_Click);
      // 
      // textEditServerPort
      // 
      resources.ApplyResources(this.textEditServerPort, "textEditServerPort");
      this.textEditServerPort.Name = "textEditServerPort";
      this.textEditServerPort.Properties.AccessibleDescription = resources.GetString("textEditServerPort.Properties.AccessibleDescription");
      this.textEditServerPort.Properties.AccessibleName = resources.GetString("textEditServerPort.Properties.AccessibleName");
      this.textEditServerPort.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditServerPort.Properties.Appearance.Font")));
      this.textEditServerPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textEditServerPort.Properties.Appearance.GradientMode")));
      this.textEditServerPort.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textEditServerPort.Properties.Appearance.Image")));
      this.textEditServerPort.Properties.Appearance.Options.UseFont = true;
      this.textEditServerPort.Properties.AutoHeight = ((bool)(resources.GetObject("textEditServerPort.Properties.AutoHeight")));
      this.textEditServerPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditServerPort.Properties.Mask.AutoComplete")));
      this.textEditServerPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditServerPort.Properties.Mask.BeepOnError")));
      this.textEditServerPort.Properties.Mask.EditMask = resources.GetString("textEditServerPort.Properties.Mask.EditMask");
      this.textEditServerPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditServerPort.Properties.Mask.IgnoreMaskBlank")));
      this.textEditServerPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditServerPort.Properties.Mask.MaskType")));
      this.textEditServerPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditServerPort.Properties.Mask.PlaceHolder")));
      this.textEditServerPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditServerPort.Properties.Mask.SaveLiteral")));
      this.textEditServerPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditServerPort.Properties.Mask.ShowPlaceHolders")));
      this.textEditServerPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditServerPort.Properties.Mask.UseMaskAsDisplayFormat")));
      this.textEditServerPort.Properties.NullValuePrompt = resources.GetString("textEditServerPort.Properties.NullValuePrompt");
      this.textEditServerPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditServerPort.Properties.NullValuePromptShowForEmptyValue")));
      this.textEditServerPort.TextChanged += new System.EventHandler(this.textEditServerPort_TextChanged);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("label2.Appearance.BackColor")));
      this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
      this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
      this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
      this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
      this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
      this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
      this.label2.Name = "label2";
      // 
      // labelControl10
      // 
      resources.ApplyResources(this.labelControl10, "labelControl10");
      this.labelControl10.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl10.Appearance.DisabledImage")));
      this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
      this.labelControl10.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl10.Appearance.ForeColor")));
      this.labelControl10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl10.Appearance.GradientMode")));
      this.labelControl10.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl10.Appearance.HoverImage")));
      this.labelControl10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl10.Appearance.Image")));
      this.labelControl10.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl10.Appearance.PressedImage")));
      this.labelControl10.Name = "labelControl10";
      // 
      // buttonTestFtpConnection
      // 
      resources.ApplyResources(this.buttonTestFtpConnection, "buttonTestFtpConnection");
      this.buttonTestFtpConnection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonTestFtpConnection.Appearance.Font")));
      this.buttonTestFtpConnection.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonTestFtpConnection.Appearance.GradientMode")));
      this.buttonTestFtpConnection.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonTestFtpConnection.Appearance.Image")));
      this.buttonTestFtpConnection.Appearance.Options.UseFont = true;
      this.buttonTestFtpConnection.Name = "buttonTestFtpConnection";
      this.buttonTestFtpConnection.Click += new System.EventHandler(this.buttonTestFtpConnection_Click);
      // 
      // textEditCertKeyFilePassphrase
      // 
      resources.ApplyResources(this.textEditCertKeyFilePassphrase, "textEditCertKeyFilePassphrase");
      this.textEditCertKeyFilePassphrase.Name = "textEditCertKeyFilePassphrase";
      this.textEditCertKeyFilePassphrase.Properties.AccessibleDescription = resources.GetString("textEditCertKeyFilePassphrase.Properties.AccessibleDescription");
      this.textEditCertKeyFilePassphrase.Properties.AccessibleName = resources.GetString("textEditCertKeyFilePassphrase.Properties.AccessibleName");
      this.textEditCertKeyFilePassphrase.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Appearance.Font")));
      this.textEditCertKeyFilePassphrase.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Appearance.GradientMode")));
      this.textEditCertKeyFilePassphrase.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Appearance.Image")));
      this.textEditCertKeyFilePassphrase.Properties.Appearance.Options.UseFont = true;
      this.textEditCertKeyFilePassphrase.Properties.AutoHeight = ((bool)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.AutoHeight")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.AutoComplete")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.BeepOnError")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.EditMask = resources.GetString("textEditCertKeyFilePassphrase.Properties.Mask.EditMask");
      this.textEditCertKeyFilePassphrase.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.IgnoreMaskBlank")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.MaskType")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.PlaceHolder")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.SaveLiteral")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.ShowPlaceHolders")));
      this.textEditCertKeyFilePassphrase.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.Mask.UseMaskAsDisplayFormat")));
      this.textEditCertKeyFilePassphrase.Properties.NullValuePrompt = resources.GetString("textEditCertKeyFilePassphrase.Properties.NullValuePrompt");
      this.textEditCertKeyFilePassphrase.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditCertKeyFilePassphrase.Properties.NullValuePromptShowForEmptyValue")));
      this.textEditCertKeyFilePassphrase.Properties.PasswordChar = '●';
      // 
      // labelControl7
      // 
      resources.ApplyResources(this.labelControl7, "labelControl7");
      this.labelControl7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.DisabledImage")));
      this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
      this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
      this.labelControl7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.HoverImage")));
      this.labelControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.Image")));
      this.labelControl7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.PressedImage")));
      this.labelControl7.Name = "labelControl7";
      // 
      // checkEditUseCertificate
      // 
      resources.ApplyResources(this.checkEditUseCertificate, "checkEditUseCertificate");
      this.checkEditUseCertificate.Name = "checkEditUseCertificate";
      this.checkEditUseCertificate.Properties.AccessibleDescription = resources.GetString("checkEditUseCertificate.Properties.AccessibleDescription");
      this.checkEditUseCertificate.Properties.AccessibleName = resources.GetString("checkEditUseCertificate.Properties.AccessibleName");
      this.checkEditUseCertificate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEditUseCertificate.Properties.Appearance.Font")));
      this.checkEditUseCertificate.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditUseCertificate.Properties.Appearance.GradientMode")));
      this.checkEditUseCertificate.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEditUseCertificate.Properties.Appearance.Image")));
      this.checkEditUseCertificate.Properties.Appearance.Options.UseFont = true;
      this.checkEditUseCertificate.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditUseCertificate.Properties.AutoHeight")));
      this.checkEditUseCertificate.Properties.AutoWidth = true;
      this.checkEditUseCertificate.Properties.Caption = resources.GetString("checkEditUseCertificate.Properties.Caption");
      this.checkEditUseCertificate.Properties.DisplayValueChecked = resources.GetString("checkEditUseCertificate.Properties.DisplayValueChecked");
      this.checkEditUseCertificate.Properties.DisplayValueGrayed = resources.GetString("checkEditUseCertificate.Properties.DisplayValueGrayed");
      this.checkEditUseCertificate.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseCertificate.Properties.DisplayValueUnchecked");
      this.checkEditUseCertificate.CheckedChanged += new System.EventHandler(this.checkEditUseCertificate_CheckedChanged);
      // 
      // labelControl6
      // 
      resources.ApplyResources(this.labelControl6, "labelControl6");
      this.labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
      this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
      this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
      this.labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
      this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
      this.labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
      this.labelControl6.Name = "labelControl6";
      // 
      // buttonOpenCertKeyFile
      // 
      resources.ApplyResources(this.buttonOpenCertKeyFile, "buttonOpenCertKeyFile");
      this.buttonOpenCertKeyFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOpenCertKeyFile.Appearance.Font")));
      this.buttonOpenCertKeyFile.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOpenCertKeyFile.Appearance.GradientMode")));
      this.buttonOpenCertKeyFile.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenCertKeyFile.Appearance.Image")));
      this.buttonOpenCertKeyFile.Appearance.Options.UseFont = true;
      this.buttonOpenCertKeyFile.Name = "buttonOpenCertKeyFile";
      this.buttonOpenCertKeyFile.Click += new System.EventHandler(this.buttonOpenCertKeyFile_Click);
      // 
      // textEditCertKeyFilePath
      // 
      resources.ApplyResources(this.textEditCertKeyFilePath, "textEditCertKeyFilePath");
      this.textEditCertKeyFilePath.Name = "textEditCertKeyFilePath";
      this.textEditCertKeyFilePath.Properties.AccessibleDescription = resources.GetString("textEditCertKeyFilePath.Properties.AccessibleDescription");
      this.textEditCertKeyFilePath.Properties.AccessibleName = resources.GetString("textEditCertKeyFilePath.Properties.AccessibleName");
      this.textEditCertKeyFilePath.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditCertKeyFilePath.Properties.Appearance.Font")));
      this.textEditCertKeyFilePath.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textEditCertKeyFilePath.Properties.Appearance.GradientMode")));
      this.textEditCertKeyFilePath.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textEditCertKeyFilePath.Properties.Appearance.Image")));
      this.textEditCertKeyFilePath.Properties.Appearance.Options.UseFont = true;
      this.textEditCertKeyFilePath.Properties.AutoHeight = ((bool)(resources.GetObject("textEditCertKeyFilePath.Properties.AutoHeight")));
      this.textEditCertKeyFilePath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.AutoComplete")));
      this.textEditCertKeyFilePath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.BeepOnError")));
      this.textEditCertKeyFilePath.Properties.Mask.EditMask = resources.GetString("textEditCertKeyFilePath.Properties.Mask.EditMask");
      this.textEditCertKeyFilePath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.IgnoreMaskBlank")));
      this.textEditCertKeyFilePath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.MaskType")));
      this.textEditCertKeyFilePath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.PlaceHolder")));
      this.textEditCertKeyFilePath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.SaveLiteral")));
      this.textEditCertKeyFilePath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.ShowPlaceHolders")));
      this.textEditCertKeyFilePath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditCertKeyFilePath.Properties.Mask.UseMaskAsDisplayFormat")));
      this.textEditCertKeyFilePath.Properties.NullValuePrompt = resources.GetString("textEditCertKeyFilePath.Properties.NullValuePrompt");
      this.textEditCertKeyFilePath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditCertKeyFilePath.Properties.NullValuePromptShowForEmptyValue")));
      this.textEditCertKeyFilePath.Properties.ReadOnly = true;
      this.textEditCertKeyFilePath.TextChanged += new System.EventHandler(this.textEditCertKeyFilePath_TextChanged);
      // 
      // panel2
      // 
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Controls.Add(this.buttonTestFtpConnection);
      this.panel2.Controls.Add(this.textEditCertKeyFilePassphrase);
      this.panel2.Controls.Add(this.label1);
      this.panel2.Controls.Add(this.labelControl7);
      this.panel2.Controls.Add(this.textEditProxyServerPort);
      this.panel2.Controls.Add(this.checkEditUseCertificate);
      this.panel2.Controls.Add(this.label3);
      this.panel2.Controls.Add(this.labelControl6);
      this.panel2.Controls.Add(this.comboBoxProxyServerType);
      this.panel2.Controls.Add(this.buttonOpenCertKeyFile);
      this.panel2.Controls.Add(this.label8);
      this.panel2.Controls.Add(this.textEditCertKeyFilePath);
      this.panel2.Controls.Add(this.textEditProxyServerName);
      this.panel2.Controls.Add(this.checkEditUseProxyServer);
      this.panel2.Controls.Add(this.labelControl10);
      this.panel2.Controls.Add(this.buttonConfigureProxyServer);
      this.panel2.Controls.Add(this.textEditServerPort);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Name = "panel2";
      // 
      // WSPConnectionDetailsAdvancedSFTPPage1
      // 
      resources.ApplyResources(this, "$this");
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("WSPConnectionDetailsAdvancedSFTPPage1.Appearance.BackColor")));
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WSPConnectionDetailsAdvancedSFTPPage1.Appearance.Font")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("WSPConnectionDetailsAdvancedSFTPPage1.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("WSPConnectionDetailsAdvancedSFTPPage1.Appearance.Image")));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel2);
      this.Name = "WSPConnectionDetailsAdvancedSFTPPage1";
      this.VisibleChanged += new System.EventHandler(this.WSPConnectionDetailsAdvancedFTPPage1_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.textEditProxyServerName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxProxyServerType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditProxyServerPort.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditUseProxyServer.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditServerPort.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePassphrase.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditUseCertificate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePath.Properties)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Never assigned in this class, so it stays null unless set elsewhere, and Dispose then has
    /// nothing extra to free.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private MyTextEdit textEditProxyServerName;
    private MyLabelControl label8;
    private MyComboBoxEdit comboBoxProxyServerType;
    private MyLabelControl label3;
    private MyTextEdit textEditProxyServerPort;
    private MyLabelControl label1;
    private MyCheckEdit checkEditUseProxyServer;
    private MySimpleButton buttonConfigureProxyServer;
    private MyLabelControl label2;
    private MyTextEdit textEditServerPort;
    private MyLabelControl labelControl10;
    private MySimpleButton buttonTestFtpConnection;
    private MyTextEdit textEditCertKeyFilePassphrase;
    private MyLabelControl labelControl7;
    private MyCheckEdit checkEditUseCertificate;
    private MyLabelControl labelControl6;
    private MySimpleButton buttonOpenCertKeyFile;
    /// <summary>
    /// Configured read-only in InitializeComponent, and its TextChanged handler re-runs the enable
    /// pass for the passphrase box.
    /// </summary>
    private MyTextEdit textEditCertKeyFilePath;
    private System.Windows.Forms.Panel panel2;

    #endregion
  }
}
