/*
 * Shows a DevExpress popup alert at build-and-publish milestones. It does so only when the running
 * implementation is the background one and the GUI is not in nonblocking mode. Each alert kind is
 * described by an entry in a fixed table, and a kind missing from the table shows nothing. When
 * the user closes a dismissable alert, they are asked whether to hide that kind for good. A yes is
 * stored in user persistent storage under a per-kind key, which CheckShowAlert checks before
 * showing. DeleteAllPersistedDismisses clears those keys for every kind.
 */
using System;
using DevExpress.XtraBars.Alerter;
using Ralvenor.EnterpriseLibrary.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.BuildPublish.Central;
using NorvoFen.RuntimeBase;

namespace NorvoFen.Main.UI.BuildPublish.StatusIndicator
{
  /// <summary>
  /// An instance holds only the alert table; the dismiss flags live in user persistent storage.
  /// </summary>
  public class BuildPublishAlertController
  {
    public BuildPublishAlertController()
    {
    }

    /// <summary>
    /// Describes one alert kind: its caption, text, image and click behaviour, and whether closing
    /// it offers to hide that kind permanently.
    /// </summary>
    private class AlertInformation
    {
      public BuildPublishAlertKind Kind { get; set; }
      public string Caption { get; set; }
      public string Text { get; set; }
      public bool CanDismiss { get; set; }
      public bool CenterParent { get; set; }
      public System.Drawing.Image Image { get; set; }
      public SimpleAction ClickAction { get; set; }
      public delegate void SimpleAction();
    }
    /// <summary>
    /// Four entries. The two Before kinds share caption, text and image, and the two AfterSuccess
    /// kinds open the website server preview when clicked. All four can be dismissed.
    /// </summary>
    private readonly AlertInformation[] _alertInfos = new AlertInformation[]
                                                        {
                                                          new AlertInformation()
                                                            {
                                                              Kind = BuildPublishAlertKind.BeforeBuildAndPublishWebsiteComplete,
                                                              Caption = Resources.BuildPublishAlertController_BeforeBuildPublish_Caption,
                                                              Text = Resources.BuildPublishAlertController_BeforeBuildPublish_Text,
                                                              Image = AlertWindowResources.publishing_started_32,
                                                              CanDismiss = true,
                                                              CenterParent = false,
                                                            },
                                                          new AlertInformation()
                                                            {
                                                              Kind = BuildPublishAlertKind.BeforeBuildAndPublishWebsiteSimple,
                                                              Caption = Resources.BuildPublishAlertController_BeforeBuildPublish_Caption,
                                                              Text = Resources.BuildPublishAlertController_BeforeBuildPublish_Text,
                                                              Image = AlertWindowResources.publishing_started_32,
                                                              CanDismiss = true,
                                                              CenterParent = false,
                                                            },
                                                          new AlertInformation()
                                                            {
                                                              Kind = BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteComplete,
                                                              Caption = Resources.BuildPublishAlertController_AfterBuildPublish_Caption,
                                                              Text = Resources.BuildPublishAlertController_AfterBuildPublish_Text,
                                                              Image = AlertWindowResources.publishing_ok_32,
                                                              CanDismiss = true,
                                                              CenterParent = false,
                                                              ClickAction = delegate ()
                                                                {
                                                                  // Runs the preview command through the UI command
                                                                  // routing engine when the alert is clicked.
                                                                  UICommandRoutingEngine.Current.ExecuteCommand(
                                                                    AppCommandTypes.ShowWebsiteServerPreview);
                                                                }
                                                            },
                                                          new AlertInformation()
                                                            {
                                                              Kind = BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteSimple,
                                                              Caption = Resources.BuildPublishAlertController_AfterBuildPublish_Caption,
                                                              Text = Resources.BuildPublishAlertController_AfterBuildPublish_Text,
                                                              Image = AlertWindowResources.publishing_ok_32,
                                                              CanDismiss = true,
                                                              CenterParent = false,
                                                              ClickAction = delegate ()
                                                                {
                                                                  UICommandRoutingEngine.Current.ExecuteCommand(
                                                                    AppCommandTypes.ShowWebsiteServerPreview);
                                                                }
                                                            },
                                                        };

    /// <summary>
    /// Null yields false. The type test also accepts subclasses of the background implementation.
    /// </summary>
    private static bool isBackgroundImplementation(BuildPublishCentralImplementationBase implementation)
    {
      return implementation != null
             && (implementation) is BuildPublishCentralImplementationBackground;
    }

    /// <summary>
    /// Builds the key from the enum member's name, so BeforeBuildAndPublishWebsiteSimple gives
    /// "never-show-again-BeforeBuildAndPublishWebsiteSimple". Renaming a member leaves its old
    /// stored flag unreachable.
    /// </summary>
    private static string makeDismissKey(BuildPublishAlertKind alertKind)
    {
      return string.Format("never-show-again-{0}", alertKind);
    }

    /// <summary>
    /// Walks every value of the enum, including kinds that have no table entry, and deletes each
    /// key.
    /// </summary>
    public void DeleteAllPersistedDismisses()
    {
      foreach (BuildPublishAlertKind alertKind in Enum.GetValues(typeof (BuildPublishAlertKind)))
      {
        MainHost.Current.UserPersistentStorage.DeleteValue(makeDismissKey(alertKind));
      }
    }

    /// <summary>
    /// Stores true under the kind's key. Nothing here ever stores false; the key is only deleted.
    /// </summary>
    private static void setPersistDismiss(BuildPublishAlertKind alertKind)
    {
      MainHost.Current.UserPersistentStorage.PersistValue(makeDismissKey(alertKind), true);
    }

    /// <summary>
    /// Whatever is stored under the key is turned into a bool by ConvertHelper.ToBoolean.
    /// </summary>
    private static bool getPersistDismiss(BuildPublishAlertKind alertKind)
    {
      return ConvertHelper.ToBoolean(
        MainHost.Current.UserPersistentStorage.RetrieveValue(makeDismissKey(alertKind)));
    }

    /// <summary>
    /// The checks run in order: the implementation type and GUI mode first, then the table lookup,
    /// then the stored dismiss flag. Only after all of these pass is the popup built.
    /// </summary>
    public void CheckShowAlert(
      BuildPublishCentralImplementationBase implementation,
      BuildPublishAlertKind alert)
    {
      if (!isBackgroundImplementation(implementation) || MainHost.Current.IsNonblockingGui)
        return;

      AlertInformation ai = getAlertInfo(alert);
      if (ai == null || getPersistDismiss(ai.Kind))
        return;

      doShowAlertControl(ai);
    }

    /// <summary>
    /// A new AlertControl is built for every alert and is not reused.
    /// </summary>
    private static void doShowAlertControl(AlertInformation alertInfo)
    {
      {
        var ac = new AlertControl();
        ac.BeforeFormShow +=
          (sender, e) =>
            {
                // AutoHeight is set to true before Show, so when this runs the form is sized 350
                // by 100.
                e.AlertForm.Size = new System.Drawing.Size(350, ac.AutoHeight ? 100 : 300);
            };

        ac.FormLoad +=
          (a, b) =>
            {
              // Disposal is queued on the main form through BeginInvoke, so the control is
              // disposed from the message loop after the close handling returns, not inside its
              // own event.
              b.AlertForm.FormClosed +=
                (s, e) => MainHost.Current.ApplicationContext.MainForm.BeginInvoke(
                  (System.Windows.Forms.MethodInvoker)ac.Dispose);
            };
        // Fixes the width at the same 350 used for the form size.
        ac.GetDesiredAlertFormWidth +=
          (sender, e) =>
            {
              e.Width = 350;
            };
        ac.AutoHeight = true;
        ac.FormLocation = AlertFormLocation.BottomRight;
        // The alert stays on screen for 4000 milliseconds before closing by itself.
        ac.AutoFormDelay = 3000 + 1000;
        ac.ShowPinButton = false;
        ac.AlertClick +=
          (a, b) =>
            {
              if (alertInfo.ClickAction != null)
              {
                alertInfo.ClickAction();
              }
            };
        // The table entry is kept in Tag, while the click and closing handlers use the captured
        // alertInfo directly.
        var ai = new AlertInfo(alertInfo.Caption, alertInfo.Text);

        if (alertInfo.Image != null)
        {
          ai.Image = alertInfo.Image;
        }
        ai.Tag = alertInfo;

       
        if (alertInfo.CanDismiss)
        {
          // Only a close made by the user prompts. An alert that closes itself after its delay
          // never asks. The question defaults to No (Button2), and only Yes stores the flag.
          ac.FormClosing += (sender, e) =>
                              {
                                if (e.CloseReason == AlertFormCloseReason.UserClosing)
                                {
                                  if (MainHost.Current.MessageBoxShow(
                                    MainHost.Current.ApplicationContext.MainForm,
                                    Resources.BuildPublishAlertController_doShowAlertControl_Do_you_want_this_message_to_never_appear_again_,
                                    RuntimeBaseConfiguration.ApplicationTitle,
                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Question,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                  {
                                    setPersistDismiss(alertInfo.Kind);
                                  }
                                }
                              };
        }

        ac.Show(MainHost.Current.ApplicationContext.MainForm, ai);
      }
    }

    /// <summary>
    /// Linear search that returns the first entry whose Kind matches, or null when the kind is not
    /// in the table.
    /// </summary>
    private AlertInformation getAlertInfo(BuildPublishAlertKind alert)
    {
      foreach (AlertInformation ai in _alertInfos)
      {
        if (ai.Kind == alert)
        {
          return ai;
        }
      }
      return null;
    }
  }
}
