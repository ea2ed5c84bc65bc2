/*
 * Shows a message box described by a web notification result whose resultType is messageBox,
 * ignoring case. The text, buttons, icon and default button all come from result values. Each
 * string is lowercased and mapped to the matching Windows Forms enum value, with a fallback for
 * null or unknown input. The box is shown inside a queued action, and CheckEnqueueExit then
 * receives the result values; the button the user picks is not used.
 */
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.WebNotifications.ResultHandlers
{
    internal sealed class ResultHandlerMessageBox : ResultHandlerBase
    {
        public override bool CanHandle(InfoValue[] resultValues)
        {
            return resultValues.GetValue("resultType").EqualsNoCase("messageBox");
        }

        public override bool DoHandle(InfoValue[] infoValues, InfoValue[] resultValues)
        {
            this.Enqueue(() =>
            {
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = MainHost.GetIntelligentActiveForm(),
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Text = resultValues.GetValue("text"),
                    Buttons = getButtons(resultValues.GetValue("buttons")),
                    Icon = getIcon(resultValues.GetValue("icon")),
                    DefaultButton = getDefaultButton(resultValues.GetValue("defaultButton")),
                });

                CheckEnqueueExit(resultValues);
            });
            return true;
        }

        /// <summary>
        /// Matching ignores case, so OKCancel, okcancel and OKCANCEL all give OKCancel; null, empty
        /// or unknown values fall back to a single OK button.
        /// </summary>
        private static MessageBoxButtons getButtons(string raw)
        {
            switch ((raw ?? string.Empty).ToLowerInvariant())
            {
                case "abortretryignore":
                    return MessageBoxButtons.AbortRetryIgnore;
                case "ok":
                    return MessageBoxButtons.OK;
                case "okcancel":
                    return MessageBoxButtons.OKCancel;
                case "retrycancel":
                    return MessageBoxButtons.RetryCancel;
                case "yesno":
                    return MessageBoxButtons.YesNo;
                case "yesnocancel":
                    return MessageBoxButtons.YesNoCancel;
                default:
                    return MessageBoxButtons.OK;
            }
        }

        /// <summary>
        /// Missing or unknown icon names give Asterisk, the same as asterisk itself. In the Windows
        /// Forms enum, hand, stop and error share one value, as do exclamation and warning, and
        /// asterisk and information.
        /// </summary>
        private static MessageBoxIcon getIcon(string raw)
        {
            switch ((raw ?? string.Empty).ToLowerInvariant())
            {
                case "asterisk":
                    return MessageBoxIcon.Asterisk;
                case "question":
                    return MessageBoxIcon.Question;
                case "exclamation":
                    return MessageBoxIcon.Exclamation;
                case "information":
                    return MessageBoxIcon.Information;
                case "hand":
                    return MessageBoxIcon.Hand;
                case "stop":
                    return MessageBoxIcon.Stop;
                case "error":
                    return MessageBoxIcon.Error;
                case "warning":
                    return MessageBoxIcon.Warning;
                default:
                    return MessageBoxIcon.Asterisk;
            }
        }

        /// <summary>
        /// Only the strings 1, 2 and 3 are recognized; anything else, such as 4 or first, selects
        /// the first button.
        /// </summary>
        private static MessageBoxDefaultButton getDefaultButton(string raw)
        {
            switch ((raw ?? string.Empty).ToLowerInvariant())
            {
                case "1":
                    return MessageBoxDefaultButton.Button1;
                case "2":
                    return MessageBoxDefaultButton.Button2;
                case "3":
                    return MessageBoxDefaultButton.Button3;
                default:
                    return MessageBoxDefaultButton.Button1;
            }
        }
    }
}
