/*
 * Shows confirmation dialogs before publishing. For a manual publish, the producer-hosting
 * information box is shown first while that publishing mode is active, and its result is used only
 * when its out flag is true. Otherwise a Yes/No confirmation appears with No as the default. The
 * hosting check shows the box at most three times per lookup key, counting each show in user
 * persistent storage, and returns true once the limit is reached or when hosting publishing is
 * inactive.
 */
namespace NorvoFen.Main.BuildPublish.UserInformation;

using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;

internal static class PublishNotifyBeforeController
{
    /// <summary>
    /// Counts 0, 1 and 2 each lead to a show, so the box appears three times per key.
    /// </summary>
    private const int ShowCount = 3;

    public static DialogResult NotifyBeforeManualPublish(IWin32Window owner)
    {
        if (ProducerHostingInformationMessageBoxForm.IsProducerHostingPublishing)
        {
            var result = ProducerHostingInformationMessageBoxForm.ShowAsMessageBox(owner, out var ok);
            if (ok)
            {
                return result;
            }
        }

        return MainHost.Instance.MessageBoxShow(
            new MyMessageBoxInformation
            {
                Owner = owner,
                Text = Resources.SR_ConfirmPublish,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }
            .SetButtonText(DialogResult.Yes, Resources.SR_Publish)
            .SetButtonText(DialogResult.No, Resources.SR_Cancel));
    }

    public static bool CheckNotifyProducerHosting(string countLookupKey)
    {
        if (ProducerHostingInformationMessageBoxForm.IsProducerHostingPublishing)
        {
            if (getCount(countLookupKey) >= ShowCount)
            {
                return true;
            }

            // The count rises before the dialog opens, so a No answer still uses up one of the
            // shows.
            incCount(countLookupKey);
            var result = ProducerHostingInformationMessageBoxForm.ShowAsMessageBox(MainHost.Instance.ApplicationContext.MainForm, out _);
            return result == DialogResult.Yes;
        }
        else
        {
            return true;
        }
    }

    private static int getCount(string lookupKey)
    {
        // A key with no stored value reads as 0.
        return ConvertHelper.ToInt32(MainHost.Instance.UserPersistentStorage.RetrieveValue(makeKey(lookupKey), 0));
    }

    private static void incCount(string lookupKey)
    {
        var c = getCount(lookupKey);
        MainHost.Instance.UserPersistentStorage.PersistValue(makeKey(lookupKey), c + 1);
    }

    private static string makeKey(string lookupKey)
    {
        return "zp-hosting-shop-count-" + lookupKey;
    }
}
