/*
 * Lets the user pick one publishing protocol for a web publishing server, using six check edits
 * that the designer places in one panel, all with RadioGroupIndex 1. Assigning
 * CurrentWebPublishingServer stores the server and calls PerformUpdateUI. DoUpdateUI then checks
 * the box for that server's protocol. SelectedPublishingProtocol reads the chosen protocol back
 * from the boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.WSPWizard;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
  public partial class WSPProtocolChooserDetailPageControl : DevExpressXtraUserControlBase, IWspWizardPageContent
  {
    /// <summary>
    /// Server whose protocol DoUpdateUI copies into the check boxes; while it is null, DoUpdateUI
    /// leaves the boxes unchanged.
    /// </summary>
    private WebPublishingServer _currentWebPublishingServer;

    public WSPProtocolChooserDetailPageControl()
    {
      InitializeComponent();
      // Checks FTP by default, so SelectedPublishingProtocol has a checked box to return before
      // any server is assigned; this is skipped in the designer.
      if (DesignMode == false)
      {
        checkEditProtocolFTP.Checked = true;
      }
    }

    public void Initialize()
    {
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Skips the refresh in design mode, while the host is exiting, or when UuiController says
      // this information should not be processed.
      if (DesignMode == false
        && MainHost.Current.IsExiting == false
        && UuiController.ShouldProcess(information)
        )
      {
        base.DoUpdateUI(information);
        if (_currentWebPublishingServer != null)
        {
          // Any protocol value without a case here throws ArgumentOutOfRangeException instead of
          // leaving the previous box checked.
          switch (_currentWebPublishingServer.WebPublishingProtocol)
          {
            case WebPublishingProtocolType.FTP:
              checkEditProtocolFTP.Checked = true;
              break;

            case WebPublishingProtocolType.FTPSSL:
              checkEditProtocolFTPSSL.Checked = true;
              break;

            case WebPublishingProtocolType.SFTP:
              checkEditProtocolSFTP.Checked = true;
              break;

            case WebPublishingProtocolType.FileCopy:
              checkEditProtocolFileCopy.Checked = true;
              break;

            case WebPublishingProtocolType.ExternalApplication:
              checkEditProtocolExternalApplication.Checked = true;
              break;

            case WebPublishingProtocolType.ProducerHosting:
              checkEditProtocolProducerHosting.Checked = true;
              break;

            default:
              throw new ArgumentOutOfRangeException();
          }
        }
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingServer CurrentWebPublishingServer
    {
      get
      {
        return _currentWebPublishingServer;
      }
      set
      {
        // The field is set before PerformUpdateUI(null) so the refresh sees the new server.
        _currentWebPublishingServer = value;
        PerformUpdateUI(null);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingProtocolType SelectedPublishingProtocol
    {
      get
      {
        // Tests the boxes in a fixed order (FTP, FTPSSL, SFTP, FileCopy, ExternalApplication,
        // ProducerHosting) and returns the first checked one; it throws if none is checked.
        if (checkEditProtocolFTP.Checked)
        {
          return WebPublishingProtocolType.FTP;
        }

        if (checkEditProtocolFTPSSL.Checked)
        {
          return WebPublishingProtocolType.FTPSSL;
        }

        if (checkEditProtocolSFTP.Checked)
        {
          return WebPublishingProtocolType.SFTP;
        }

        
        if (checkEditProtocolFileCopy.Checked)
        {
          return WebPublishingProtocolType.FileCopy;
        }

        if (checkEditProtocolExternalApplication.Checked)
        {
          return WebPublishingProtocolType.ExternalApplication;
        }

        if (checkEditProtocolProducerHosting.Checked)
        {
          return WebPublishingProtocolType.ProducerHosting;
        }

        
        throw new ArgumentOutOfRangeException();
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IWwwAddressHolder WwwAddressHolder { get; set; }

    /// <summary>
    /// Plain auto-property, separate from CurrentWebPublishingServer; setting it triggers no UI
    /// refresh.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebPublishingServer PublishingServer { get; set; }

    private void WSPProtocolChooserDetailPageControl_Load(
        object sender, 
        EventArgs e
        )
    {
      
    }

  }
}
