/*
 * Handles web notification results that carry a disablePublish value by storing the
 * publishing-disabled state for the current project. It also handles publish-forbidden exceptions
 * by informing the user. DoHandle queues the storing work through Enqueue and reports success at
 * once. HandlePublishingForbiddenException either shows a message box with a more-information
 * button or, when the exception carries additional JSON, turns that JSON back into result values
 * and shows them in a web notification dialog built by ResultHandlerWebDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing;

namespace NorvoFen.Main.WebNotifications.ResultHandlers
{
    internal sealed class ResultHandlerEnableDisablePublish : ResultHandlerBase
    {
        public override bool CanHandle(InfoValue[] resultValues)
        {
            // Any non-empty disablePublish value is accepted, including one that converts to
            // false, so results that enable publishing again are handled too.
            return !string.IsNullOrEmpty(resultValues.GetValue("disablePublish"));
        }

        public override bool DoHandle(InfoValue[] infoValues, InfoValue[] resultValues)
        {
            this.Enqueue(() =>
            {
                var disablePublish = ConvertHelper.ToBoolean(resultValues.GetValue("disablePublish"));
                // When publishing is disabled, the whole result value list is stored as JSON
                // alongside the flag; when it is enabled, null is stored instead.
                var additionalJson = disablePublish
                    ? getAdditionalJson(resultValues)
                    : null;
                var controller = new PublishForbiddenController(AppHost.MainHost.Instance.Project);
                controller.StorePublishingDisabled(disablePublish, additionalJson);
            });

            return true;
        }

        public static bool HandlePublishingForbiddenException(Exception x)
        {
            var pfx = x as PublishForbiddenException;

            // This branch covers both exceptions of another type and publish-forbidden exceptions
            // without JSON; both show the exception message.
            if (string.IsNullOrEmpty(pfx?.AdditionalJson))
            {
                var dr = AppHost.MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = AppHost.MainHost.GetIntelligentActiveForm(),
                    Text = x.Message,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OKCancel,
                    Icon = MessageBoxIcon.Exclamation,
                }
                    .SetButtonText(DialogResult.Cancel, "Weitere Informationen"));
                // The Cancel button is relabeled for more information, so Cancel here means the
                // user asked for details rather than dismissing the box.
                if (dr == DialogResult.Cancel)
                {
                    AppHost.MainHost.Instance.ExecuteOnlineCommand("PublishingDisabledMoreInformation", null);
                }

                return true;
            }

            // pfx cannot be null here, because a null pfx has an empty AdditionalJson and returns
            // in the branch above.
            new ResultHandlerEnableDisablePublish().Enqueue(() =>
            {
                var infoValues = JsonConvert.DeserializeObject<IList<InfoValue>>(pfx.AdditionalJson);
                using (var form = new WebNotificationWebBrowserForm())
                {
                    form.Initialize(ResultHandlerWebDialog.BuildWebNotifyInfo(infoValues));
                    form.ShowDialog(AppHost.MainHost.GetIntelligentActiveForm());
                    CheckEnqueueExit(infoValues);
                }
            });

            return true;
        }

        private static string getAdditionalJson(IList<InfoValue> infoValues)
        {
            return JsonConvert.SerializeObject(infoValues);
        }
    }
}
