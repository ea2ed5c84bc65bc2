/*
 * Decides whether the inline-editing tooltip in the preview may be shown, and lets callers switch
 * the stored wish off or reset it. Showing itself is left to the caller's delegate, which runs
 * only when every check passes.
 */
using System;
using System.Configuration;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Logic.Tooltips;

namespace NorvoFen.Main.UI.Main.AreaSection.Preview
{
    internal static class PreviewTooltipHintController
    {
        public static void SetShowInlineEditingInlineTooltip(bool show)
        {
            PersistanceHelper.SaveValue("InlineEditingInlineTooltipWantShow", show);
        }

        internal delegate void ShowDelegate();

        public static void CheckShowInlineEditingInlineTooltip(Uri url, ShowDelegate coreShowEffect)
        {
            // This application setting overrides everything else, and a true value returns before
            // the project or the stored wish is read.
            if (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["inlineTooltip.preview.neverShow"]))
            {
                return;
            }

            if (MainHost.Current.WebProject.IsLoaded
                && MainHost.Current.WebProject.SettingsGeneral.UseInlineEditing
                && ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("InlineEditingInlineTooltipWantShow", true)))
            {
                coreShowEffect();
            }
        }

        public static void ResetCount()
        {
            // Resetting also turns the stored wish back on, so the tooltip can appear again.
            PersistanceHelper.SaveValue("InlineEditingInlineTooltipSessionShowCount", 0);
            PersistanceHelper.SaveValue("InlineEditingInlineTooltipWantShow", true);
        }
    }
}
