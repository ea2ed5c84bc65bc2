/*
 * Shows build-and-publish status alerts for a given alert kind, either as a notification bar in
 * the main window or as a popup alert control. It also remembers, per kind, when the user chose to
 * stop seeing a popup. CheckShowAlert looks the kind up in a fixed table of AlertInformation
 * entries and routes it to doShowNotifyBar or doShowAlertControl according to its ShowAsNotifyBar
 * flag. The suppression state lives in the user persistent storage under a key built from the kind
 * name. It is written from the popup's close prompt, read only on the popup path, and cleared for
 * every kind by DeleteAllPersistedDismisses.
 */
using System;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Alerter;
using Image = System.Drawing.Image;
using EltaTor.Common;
using DialogResult = System.Windows.Forms.DialogResult;
using Icon = System.Drawing.Icon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Resources = NorvoFen.Main.Properties.Resources;
using Size = System.Drawing.Size;
using NorvoFen.ExtendedControls.Core.Skinning.CustomAlert;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.Main.MainWindow;

namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
    public sealed class BuildPublishAlertController
    {
        /// <summary>
        /// Builds the storage key from the enum member's name, so BackgroundUpdates yields
        /// "never-show-again-BackgroundUpdates"; renaming an enum member means its previously
        /// stored flag is no longer found.
        /// </summary>
        static string makeDismissKey(BuildPublishAlertKind alertKind)
        {
            return $"never-show-again-{alertKind}";
        }

        public void DeleteAllPersistedDismisses()
        {
            // Removes the flag for every member of the enum, including kinds that have no table
            // entry or were never dismissed.
            foreach (BuildPublishAlertKind kind in Enum.GetValues(typeof(BuildPublishAlertKind)))
            {
                MainHost.Instance.UserPersistentStorage.DeleteValue(makeDismissKey(kind));
            }
        }

        static void setPersistDismiss(BuildPublishAlertKind alertKind)
        {
            // Stores true under the kind's key; it is called only after the user answers Yes in
            // the close prompt of a popup alert.
            MainHost.Instance.UserPersistentStorage.PersistValue(makeDismissKey(alertKind), true);
        }

        static bool getPersistDismiss(BuildPublishAlertKind alertKind)
        {
            // Reads back the flag written by setPersistDismiss; a true result makes CheckShowAlert
            // skip the popup for that kind.
            return ConvertHelper.ToBoolean(MainHost.Instance.UserPersistentStorage.RetrieveValue(makeDismissKey(alertKind)));
        }

        public void CheckShowAlert(BuildPublishAlertKind alert)
        {
            // In non-blocking GUI mode no alert of any kind is shown, and neither the storage nor
            // the table is consulted.
            if (MainHost.Instance.IsNonblockingGui)
            {
                return;
            }

            {
                var alertInfo = getAlertInfo(alert);
                // Kinds without an entry in _alertInfos produce null here and are ignored.
                if (alertInfo != null)
                {
                    // The notification bar path does not read the persisted dismiss flag, so a
                    // kind shown this way appears on every call even though it carries CanDismiss;
                    // in the table only BackgroundUpdates takes this path.
                    if(alertInfo.ShowAsNotifyBar)
                    {
                        doShowNotifyBar(alertInfo);
                    }
                    else
                    {
                        if (!getPersistDismiss(alertInfo.Kind))
                        {
                            doShowAlertControl(alertInfo);
                        }                        
                    }
                }
            }
        }

        void doShowNotifyBar(AlertInformation ai)
        {
            // The main form is cast both to MainForm and, below, to IIdleQueueProcessor, so it
            // must be of a type that satisfies both.
            var mf = (Main.MainWindow.Core.MainForm)MainHost.Instance.ApplicationContext.MainForm;

            // If the main window has no handle yet or is already disposed, nothing is queued and
            // this alert is dropped rather than retried.
            if (mf.IsHandleCreated && !mf.IsDisposed)
            {
                var iqp = (IIdleQueueProcessor)MainHost.Instance.ApplicationContext.MainForm;
                // Work is first queued to the form's idle processing and then deferred once more
                // by a zero-delay timer.
                iqp.Enqueue(delegate
                {
                    // We need to delay this call because the notification bar needs the main window 
                    // to have its final size.
                    new GuiTimer(GuiTimer.ZeroDelay, null, delegate
                    {
                        // The location is computed only inside the deferred callback, once the
                        // window has reached its final size.
                        var loc = ((Main.MainWindow.Core.MainForm)iqp).GetNotifyBarLocationInfo();
                        NotifyBarLocationInformation locationInfo = loc;
                        // ShowCloseButton follows CanDismiss, and Tag carries the alert kind.
                        NotifyBarContentInformation contentInfo = new NotifyBarContentInformation()
                        {
                            Icon = NotifyBarIcon.Info,
                            Text = ai.Text,
                            ShowCloseButton = ai.CanDismiss,
                            RightLinkClick = ai.ClickAction == null
                                                 ? null
                                                 : delegate(object o, NotifyBarButtonClickEventArgs eventArgs)
                                                 {
                                                     // This handler exists only when ClickAction was
                                                     // non-null while the bar content was built; the link
                                                     // title comes from ClickText.
                                                     ai.ClickAction();
                                                 },
                            RightLinkTitle = ai.ClickText,
                            Tag = ai.Kind,
                        };

                        NotifyBarController.ShowNotificationBar(locationInfo, contentInfo);
                    });
                });
            }
        }

        /// <summary>
        /// Default popup width in pixels, used when an entry's Width is not positive.
        /// </summary>
        const int tipWidth = 300;

        static void doShowAlertControl(AlertInformation alertInfo)
        {
            // A new alert control is created on each call, and all its handlers are wired before
            // Show because they read alertInfo through closures.
            var ac = new MyAlertControl();

            ac.BeforeFormShow += delegate(object _, AlertFormEventArgs e)
                {
                    // Width falls back to tipWidth for a Width of 0 or less; since AutoHeight is
                    // set to true before Show, the ternary picks 100 as the initial height.
                    e.AlertForm.Size = new Size(alertInfo.Width > 0 ? alertInfo.Width : tipWidth, ac.AutoHeight ? 100: 300);
                };

            ac.FormLoad += delegate(object a, AlertFormLoadEventArgs b)
                {
                
                };

            // The width request is answered with tipWidth regardless of the entry's own Width.
            ac.GetDesiredAlertFormWidth +=
                delegate(object _, AlertFormWidthEventArgs e) { e.Width = tipWidth; };

            ac.AutoHeight = true;
            ac.FormLocation = AlertFormLocation.TopRight;
            ac.AutoFormDelay = 4000; // 4 Sekunden
            ac.ShowPinButton = false;

            // Runs ClickAction whenever one is set, independent of the Clickable flag.
            ac.AlertClick += delegate(object _, AlertClickEventArgs _)
                {
                    if(alertInfo.ClickAction != null)
                    {
                        alertInfo.ClickAction();
                    }
                };

            // Clickable only selects the hot-tracked or non-hot-tracked look of the popup.
            if (alertInfo.Clickable)
            {
                ac.ConfigureForHotTracked();
            }
            else
            {
                ac.ConfigureForNonHotTracked();
            }

            var info = new MyAlertInfo(alertInfo.Caption, alertInfo.Text);
            if(alertInfo.Image != null)
            {
                // The cast expects the entry's Image to be an SvgImage; it is recolored with the
                // current skin's normal dialog image color at the SVG's own size, truncated to
                // whole pixels.
                var svgImage = (SvgImage) alertInfo.Image;
                var color = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor;
                var image = ImageColorizingHelper.ColorizeImage(svgImage, color, new Size((int)svgImage.Width, (int)svgImage.Height));
                info.Image = image;
            }

            // The whole entry is attached to the shown alert info as its Tag.
            info.Tag = alertInfo;
            if (alertInfo.CanDismiss)
            {
                ac.FormClosing += delegate(object _, AlertFormClosingEventArgs e)
                    {
                        // Only an explicit close-button click opens the prompt; closing after the
                        // auto delay or for any other reason leaves the flag untouched.
                        if(e.CloseReason == AlertFormCloseReason.CloseClick)
                        {
                            // fragen, ob sie diese Meldungen ausschalten wollen

                            var mbi = new MyMessageBoxInformation
                                {
                                    Owner = MainHost.Instance.ApplicationContext.MainForm,
                                    Text = Resources.SR_ConfirmDontShowAgain,
                                    Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                                    Buttons = MessageBoxButtons.YesNo,
                                    Icon = MessageBoxIcon.Question,
                                    DefaultButton = MessageBoxDefaultButton.Button2,
                                }.SetButtonText(DialogResult.Yes, Resources.SR_HideMessage).SetButtonText(
                                    DialogResult.No, Resources.SR_Cancel);

                            // The default button is Button2, which is No, so accepting the default
                            // keeps the alert enabled.
                            var dr = MainHost.Instance.MessageBoxShow(mbi);

                            if(dr == DialogResult.Yes)
                            {
                                // Only a Yes answer persists the flag, and from then on the popup
                                // is suppressed for this kind until DeleteAllPersistedDismisses
                                // runs.
                                setPersistDismiss(alertInfo.Kind);
                            }
                        }
                    };
            }

            // Shown with the main form as owner.
            ac.Show(MainHost.Instance.ApplicationContext.MainForm, info);
        }

        AlertInformation getAlertInfo(BuildPublishAlertKind alert)
        {
            // Linear search that returns the first entry of that kind, so a duplicate Kind in the
            // table would never be reached.
            return _alertInfos.FirstOrDefault(alertInfo => alertInfo.Kind == alert);
        }

        /// <summary>
        /// As an instance field initializer, the images are read from the skin that is current when
        /// the controller is constructed, not when an alert is shown.
        /// </summary>
        readonly AlertInformation[] _alertInfos = new[]
            {
                new AlertInformation
                    {
                        // The two BeforeBuildAndPublish kinds share caption, text and image, and
                        // differ only in Kind.
                        Kind = BuildPublishAlertKind.BeforeBuildAndPublishWebsiteComplete,
                        Caption = Resources.BuildPublishAlertController_BeforeBuildPublish_Caption,
                        Text = Resources.BuildPublishAlertController_BeforeBuildPublish_Text,
                        Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.AlertWindowResourcesHolder.PublishingStarted32,
                        CanDismiss = true,
                        Clickable = false,
                    },
                new AlertInformation
                    {
                        Kind = BuildPublishAlertKind.BeforeBuildAndPublishWebsiteSimple,
                        Caption = Resources.BuildPublishAlertController_BeforeBuildPublish_Caption,
                        Text = Resources.BuildPublishAlertController_BeforeBuildPublish_Text,
                        Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.AlertWindowResourcesHolder.PublishingStarted32,
                        CanDismiss = true,
                        Clickable = false,
                    },
                new AlertInformation
                    {
                        Kind = BuildPublishAlertKind.BackgroundUpdates,
                        Caption = "Dateien aktualisiert",
                        Text = "Updates wurden erfolgreich installiert",
                        Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.AlertWindowResourcesHolder.PublishingOK32,
                        CanDismiss = true,
                        ShowAsNotifyBar = true,
                        Clickable = true,
                        ClickText = "Versionsverlauf anzeigen",
                        ClickAction = () => MainHost.Instance.ExecuteOnlineCommand("ShowChangelog", null),
                    },
                new AlertInformation
                    {
                        Kind = BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteComplete,
                        Caption = Resources.BuildPublishAlertController_AfterBuildPublish_Caption,
                        Text = Resources.BuildPublishAlertController_AfterBuildPublish_Text,
                        Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.AlertWindowResourcesHolder.PublishingOK32,
                        CanDismiss = true,
                        Clickable = true,
                        ClickAction = () => UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteServerPreview),
                    },
                new AlertInformation
                    {
                        Kind = BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteSimple,
                        Caption = Resources.BuildPublishAlertController_AfterBuildPublish_Caption,
                        Text = Resources.BuildPublishAlertController_AfterBuildPublish_Text,
                        Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.AlertWindowResourcesHolder.PublishingOK32,
                        CanDismiss = true,
                        Clickable = true,
                        ClickAction = () => UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteServerPreview),
                    },
            };
    }
}
