/*
 * Shows a fixed-size modal dialog whose only button returns Cancel, and that button answers both
 * Enter and Escape. ShowAsMessageBox creates the form, shows it and disposes it in one call. One
 * link passes a named command to the main host's online command runner. The other link opens the
 * publishing configuration wizard and refreshes the UI when that wizard returns OK.
 */
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

using DevExpress.XtraEditors.Controls;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.PublishingSettings;

namespace NorvoFen.Main.BuildPublish.UserInformation
{
  public partial class ProducerHostingQuotaExeededMessageBoxForm : DevExpressXtraFormBase
  {
    /// <summary>
    /// The form is disposed as soon as ShowDialog returns, so the dialog result is all the caller
    /// gets back.
    /// </summary>
    public static DialogResult ShowAsMessageBox(IWin32Window owner)
    {
      using (ProducerHostingQuotaExeededMessageBoxForm form = new ProducerHostingQuotaExeededMessageBoxForm())
        return form.ShowDialog(owner);
    }

    public ProducerHostingQuotaExeededMessageBoxForm()
    {
      this.InitializeComponent();

      // The skin colour is read only at run time; in the designer the link keeps the colour from
      // the resources.
      if (!this.DesignMode)
        this.buttonFullDialog.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
    }

    private void myLargeHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
    {
      // Marking the event handled stops the link control's default open action, so only the host
      // command runs.
      e.Handled = true;
      MainHost.Current.ExecuteOnlineCommand("ZPHostingQuotaExceeded");
    }

    private void buttonFullDialog_OpenLink(object sender, OpenLinkEventArgs e)
    {
      e.Handled = true;

      using (ConfigurePublishingSkinnedWizardForm form = new ConfigurePublishingSkinnedWizardForm())
      {
        // The UI is refreshed only after OK; cancelling the wizard leaves this dialog as it was.
        if (form.ShowDialog(this) == DialogResult.OK)
          this.PerformUpdateUI(null);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
