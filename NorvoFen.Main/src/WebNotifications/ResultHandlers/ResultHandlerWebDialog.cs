/*
 * Shows a modal web browser dialog for results whose resultType is webDialog, ignoring case.
 * BuildWebNotifyInfo turns result values into the dialog's settings and is also used by
 * ResultHandlerEnableDisablePublish. The dialog is shown in a queued action, owned by the active
 * form, and disposed after CheckEnqueueExit runs.
 */
using System.Collections.Generic;
using System.Globalization;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;

namespace NorvoFen.Main.WebNotifications.ResultHandlers
{
    internal sealed class ResultHandlerWebDialog : ResultHandlerBase
    {
        public override bool CanHandle(InfoValue[] resultValues)
        {
            return resultValues.GetValue("resultType").EqualsNoCase("webDialog");
        }

        public override bool DoHandle(InfoValue[] infoValues, InfoValue[] resultValues)
        {
            this.Enqueue(() =>
            {
                using (var form = new WebNotificationWebBrowserForm())
                {
                    form.Initialize(BuildWebNotifyInfo(resultValues));
                    form.ShowDialog(AppHost.MainHost.GetIntelligentActiveForm());
                    CheckEnqueueExit(resultValues);
                }
            });

            return true;
        }

        /// <summary>
        /// Height and width are parsed as integers with the invariant culture, and sizeInPercentage
        /// and showFooterButtons are parsed as booleans the same way. The url value is passed on as
        /// given, without checks.
        /// </summary>
        internal static WebNotifyFormInformation BuildWebNotifyInfo(IList<InfoValue> infoValues)
        {
            return new WebNotifyFormInformation
            {
                Url = getUrl(infoValues),
                ShowFooterButtons = getShowFooterButtons(infoValues),
                Height = ConvertHelper.ToInt32(infoValues.GetValue("height"), CultureInfo.InvariantCulture),
                Width = ConvertHelper.ToInt32(infoValues.GetValue("width"), CultureInfo.InvariantCulture),
                SizeInPercentage = ConvertHelper.ToBoolean(infoValues.GetValue("sizeInPercentage"), CultureInfo.InvariantCulture),
            };
        }

        private static string getUrl(IEnumerable<InfoValue> infoValues)
        {
            return infoValues.GetValue("url");
        }

        private static bool getShowFooterButtons(IEnumerable<InfoValue> infoValues)
        {
            return ConvertHelper.ToBoolean(infoValues.GetValue("showFooterButtons"), CultureInfo.InvariantCulture);
        }
    }
}
