/*
 * Decides which prompt to show before publishing. NotifyBeforeManualPublish first shows the
 * hosting information dialog when hosting publishing is active, and returns that dialog's result
 * if it reports fallback. Otherwise it asks a Yes/No publish confirmation through the main host,
 * with No as the default button. CheckNotifyProducerHosting only shows the hosting information
 * dialog, owned by the main form, and ignores its result.
 */
using System.Windows.Forms;

using NorvoFen.Main.Properties;
using SolsaRel.Specialized.MessageBox;
using NorvoFen.RuntimeBase;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.BuildPublish.UserInformation
{
  internal static class PublishNotifyBeforeController
  {
    public static DialogResult NotifyBeforeManualPublish(IWin32Window owner)
    {
      if (ProducerHostingInformationMessageBoxForm.IsProducerHostingPublishing)
      {
        bool fallback;
        var result = ProducerHostingInformationMessageBoxForm.ShowAsMessageBox(owner, true, out fallback);
        // When fallback is false, the hosting dialog's result is dropped and the plain
        // confirmation below is shown as well.
        if (fallback)
          return result;
      }

      MyMessageBoxInformation info = new MyMessageBoxInformation()
      {
        Owner = owner,
        Text = Resources.SR_ConfirmPublish,
        Caption = RuntimeBaseConfiguration.ApplicationTitle,
        Buttons = MessageBoxButtons.YesNo,
        Icon = MessageBoxIcon.Question,
        DefaultButton = MessageBoxDefaultButton.Button2
      };
      // Yes and No keep their dialog results but show the publish and cancel texts.
      info.SetButtonText(DialogResult.Yes, Resources.SR_Publish);
      info.SetButtonText(DialogResult.No, Resources.SR_Cancel);

      return MainHost.Current.MessageBoxShow(info);
    }

    public static void CheckNotifyProducerHosting()
    {
      if (ProducerHostingInformationMessageBoxForm.IsProducerHostingPublishing)
      {
        bool fallback;
        ProducerHostingInformationMessageBoxForm.ShowAsMessageBox(MainHost.Current.ApplicationContext.MainForm, false, out fallback);
      }
    }
  }
}
