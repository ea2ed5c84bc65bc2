/*
 * Shows the first-start introduction dialog on a first start, or whenever a persisted flag forces
 * it. CheckShowNotificationBarMoreInfo tests the conditions and enqueues an idle action on the
 * main form. That action creates a GuiTimer with GuiTimer.ZeroDelay and DoShowDialog as its
 * callback. DoShowDialog checks the web server again and either opens the introduction form
 * modally over the main form or shows a German message box. GetUrl builds the introduction URL
 * from an online command key plus the host's common URL parameters.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.Main.MainWindow.FirstStartIntroduction
{
  static class FirstStartIntroductionHelper
  {
    static bool alwaysShowFirstStartNotificationBar
    {
      get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("alwaysShowFirstStartNotificationBar")); }
    }

    public static void CheckShowNotificationBarMoreInfo()
    {
      // Needs a blocking GUI and a reachable web server; this check passes false as its second
      // argument, while DoShowDialog passes true.
      if ((SeoReleatedStatistics.Instance.IsFirstStart || alwaysShowFirstStartNotificationBar) && !MainHost.Instance.IsNonblockingGui && InternetConnectionChecker.IsRalvenorWebServerAvailable(false, false))
      {
        // The cast requires the application's main form to implement IIdleQueueProcessor, as
        // MainForm does; any other form type throws InvalidCastException here.
        var im = (IIdleQueueProcessor)MainHost.Instance.ApplicationContext.MainForm;
        im.Enqueue(
          new IdleQueueAction(() =>
            {
              new GuiTimer(GuiTimer.ZeroDelay, null, DoShowDialog);
            })
        );
      }
    }

    public static void DoShowDialog()
    {
      if (InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true))
      {
        using (var frm = new FirstStartIntroductionForm())
        {
          frm.ShowDialog(MainHost.Instance.ApplicationContext.MainForm);
        }
      }
      else
      {
        MainHost.Instance.MessageBoxShow(
          new MyMessageBoxInformation
          {
            Owner = MainHost.GetIntelligentActiveForm(),
            Text = "Zum Anzeigen der Einführung muss Ihr Computer mit dem Internet verbunden sein.",
            Caption = RuntimeBaseConfiguration.ApplicationTitle,
            Buttons = MessageBoxButtons.OK,
            DefaultButton = MessageBoxDefaultButton.Button1,
            Icon = MessageBoxIcon.Exclamation
          }
        );
      }
    }

    public static string GetUrl()
    {
      string url = RuntimeAppBaseHost.GetOnlineCommandUrl("help-firststart-introduction-url-mainform");
      url = MainHost.Instance.ExpandCommonUrlParameters(url);

      return url;
    }
  }
}
