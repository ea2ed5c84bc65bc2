using System.Windows.Forms;

using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning;

using DevExpress.XtraEditors.Controls;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Project.PublishingSettings;

namespace NorvoFen.Main.UI.BuildPublish.UserInformation
{
  public partial class ProducerHostingQuotaExeededMessageBoxForm : DevExpressXtraFormBase
  {
    public static DialogResult ShowAsMessageBox(IWin32Window owner)
    {
      using (ProducerHostingQuotaExeededMessageBoxForm form = new ProducerHostingQuotaExeededMessageBoxForm())
        return form.ShowDialog(owner);
    }

    public ProducerHostingQuotaExeededMessageBoxForm()
    {
      this.InitializeComponent();

      if (!this.DesignMode)
        this.buttonFullDialog.ForeColor = SkinHelper.FormElementTextColor;
    }

    private void myLargeHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
    {
      e.Handled = true;
      MainHost.Current.ExecuteOnlineCommand("ZPHostingQuotaExceeded");
    }

    private void buttonFullDialog_OpenLink(object sender, OpenLinkEventArgs e)
    {
      e.Handled = true;

      using (ConfigurePublishingSkinnedWizardForm form = new ConfigurePublishingSkinnedWizardForm())
      {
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
