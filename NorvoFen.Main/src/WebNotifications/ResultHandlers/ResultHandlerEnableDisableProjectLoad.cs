/*
 * Records for the open project whether it may be loaded, when a server result carries a
 * "disableProjectLoad" value, and shows the notice when loading is refused. CanHandle picks such
 * results, and DoHandle puts the store on the main window's idle queue, so it runs after reactions
 * queued earlier.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaTor.Common;
using Newtonsoft.Json;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.ProjectUpgrading.Core;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.WebNotifications.ResultHandlers
{
    /// <summary>
    /// Allows or forbids opening the current project when a server result carries a
    /// "disableProjectLoad" value, and shows the notice when opening a project is refused.
    /// </summary>
    internal sealed class ResultHandlerEnableDisableProjectLoad : ResultHandlerBase
    {
        public override bool CanHandle(InfoValue[] resultValues)
        {
            // A missing or empty value leaves the result to other handlers. "false" still counts,
            // so a result can also lift a ban.
            return !string.IsNullOrEmpty(resultValues.GetValue("disableProjectLoad"));
        }

        public override bool DoHandle(InfoValue[] infoValues, InfoValue[] resultValues)
        {
            this.Enqueue(() =>
            {
                // The project is read when the queued action runs, not when the result arrives.
                // With no project open, nothing is stored.
                var project = MainHost.Instance.Project;
                if (project == null) return;

                var disable = ConvertHelper.ToBoolean(resultValues.GetValue("disableProjectLoad"));
                // Disabling keeps the whole result list as JSON together with the flag, and
                // enabling stores null.
                new ProjectLoadForbiddenController(project).StoreProjectLoadDisabled(
                    disable,
                    disable ? JsonConvert.SerializeObject(new List<InfoValue>(resultValues)) : null);
            });

            return true;
        }

        /// <summary>Returns true: the exception is fully handled by the notice.</summary>
        public static bool HandleProjectLoadForbiddenException(Exception x)
        {
            var dr = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = MainHost.GetIntelligentActiveForm(),
                Text = x.Message,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.OKCancel,
                Icon = MessageBoxIcon.Exclamation,
            }
                .SetButtonText(DialogResult.Cancel, "Weitere Informationen"));
            // The Cancel button carries the more-information label, so choosing it opens the
            // online page rather than cancelling anything.
            if (dr == DialogResult.Cancel)
            {
                MainHost.Instance.ExecuteOnlineCommand("ProjectLoadDisabledMoreInformation", null);
            }

            return true;
        }
    }
}
