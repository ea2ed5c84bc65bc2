/*
 * Keeps six radio-style check edits, one per publishing protocol, in step with a
 * WebPublishingServer's protocol. Assigning CurrentWebPublishingServer records the first non-null
 * server's protocol as a baseline, triggers a UI update and checks the matching box. Each
 * processed DoUpdateUI pass checks the box again from the server. SelectedPublishingProtocol reads
 * the boxes back, and DidManuallyChangeProtocol compares the server's present protocol with the
 * recorded baseline.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
  public partial class WSPProtocolChooserDetailPageControl : DevExpressXtraUserControlBase, IWspWizardPageContent
  {
    /// <summary>
    /// Server whose protocol is mirrored into the boxes; while null, the boxes are left as they
    /// are.
    /// </summary>
    private WebPublishingServer _currentWebPublishingServer;
    /// <summary>
    /// Protocol of the first non-null server assigned; it is set once and never cleared, so later
    /// assignments don't move the baseline.
    /// </summary>
    private WebPublishingProtocolType? _initialServerProtocol;

    public WSPProtocolChooserDetailPageControl()
    {
      InitializeComponent();

      if (!DesignModeHelper.IsDesignMode)
      {
        // Runtime default, replacing the SFTP default set in the designer; all six boxes share
        // RadioGroupIndex 1, so checking one unchecks the rest.
        checkEditProtocolFTP.Checked = true;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool DidManuallyChangeProtocol
    {
      get
      {
        // False until both a server and a baseline exist. Example: the first server had FTP and
        // the server now reports SFTP, so this is true. It reads the server's property, not the
        // boxes.
        return _currentWebPublishingServer != null && _initialServerProtocol.HasValue &&
               _initialServerProtocol.Value != _currentWebPublishingServer.WebPublishingProtocol;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingServer CurrentWebPublishingServer
    {
      set
      {
        // Only the first non-null value sets the baseline; assigning null clears the server but
        // keeps the baseline.
        if (!_initialServerProtocol.HasValue && value != null)
        {
          _initialServerProtocol = value.WebPublishingProtocol;
        }

        _currentWebPublishingServer = value;
        PerformUpdateUI();
        putCurrentPublishingServerToCheckBoxes();
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingProtocolType SelectedPublishingProtocol
    {
      get
      {
        // Boxes are tested in a fixed order and the first checked one wins; if none is checked,
        // the throw below is reached.
        if (checkEditProtocolFTP.Checked)
        {
          return WebPublishingProtocolType.FTP;
        }

        if (checkEditProtocolFTPSSL.Checked)
        {
          return WebPublishingProtocolType.FTPS;
        }

        if (checkEditProtocolSFTP.Checked)
        {
          return WebPublishingProtocolType.SFTP;
        }

        if (checkEditProtocolFileCopy.Checked)
        {
          return WebPublishingProtocolType.CopyInNetwork;
        }

        if (checkEditProtocolProducerHosting.Checked)
        {
          return WebPublishingProtocolType.ProducerHosting;
        }

        if (checkEditProtocolPhpFileTransfer.Checked)
        {
          return WebPublishingProtocolType.PhpFileTransfer;
        }

        throw new ArgumentOutOfRangeException();
      }
    }

    #region ICancellableWizardPage Members

    public void Initialize()
    {
    }

    public bool OnWantNext()
    {
      // Always true, so this page never blocks moving on.
      return true;
    }

    #endregion

    #region IWspWizardPageContent Members

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingServer PublishingServer { get; set; }

    #endregion

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

    public override void DoUpdateUI(global::NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
    {
      // Skipped in design mode, while the application is exiting, or when the controller declines
      // this update.
      if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);
        // Re-syncs the boxes from the server on every processed update, so a selection not stored
        // in the server is replaced.
        putCurrentPublishingServerToCheckBoxes();
      }
    }

    private void putCurrentPublishingServerToCheckBoxes()
    {
      if (_currentWebPublishingServer != null)
      {
        switch (_currentWebPublishingServer.WebPublishingProtocol)
        {
          case WebPublishingProtocolType.FTP:
            checkEditProtocolFTP.Checked = true;
            break;
          case WebPublishingProtocolType.FTPS:
            checkEditProtocolFTPSSL.Checked = true;
            break;
          case WebPublishingProtocolType.SFTP:
            checkEditProtocolSFTP.Checked = true;
            break;
          case WebPublishingProtocolType.CopyInNetwork:
            checkEditProtocolFileCopy.Checked = true;
            break;
          case WebPublishingProtocolType.ProducerHosting:
            checkEditProtocolProducerHosting.Checked = true;
            break;
          case WebPublishingProtocolType.PhpFileTransfer:
            checkEditProtocolPhpFileTransfer.Checked = true;
            break;
          default:
            // Any protocol outside these six throws, including when reached from the
            // CurrentWebPublishingServer setter or DoUpdateUI.
            throw new ArgumentOutOfRangeException();
        }
      }
    }

    private void WSPProtocolChooserDetailPageControl_Load(object sender, EventArgs e)
    {
    }
  }
}
