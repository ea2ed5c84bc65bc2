/*
 * Builds a plain-text support report as "label: value" lines, one per line, with German labels.
 * GetText reads application, license, process and culture values, plus the content-update date,
 * from static sources and the host each time it is called. When the host's project is loaded, it
 * adds project settings, layout and variant checks, and page and asset counts. Otherwise it writes
 * a single placeholder project line. The static helpers format booleans, dates and lines so that
 * every entry shares one layout.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeApp.AppHost;

namespace NorvoFen.Main.Tools.About
{
    internal class SupportInformationCollector
    {
        /// <summary>
        /// Host whose UI language and current project supply the language and project sections; it
        /// is set once in the constructor.
        /// </summary>
        private readonly MainHost _host;

        public SupportInformationCollector(MainHost host)
        {
            _host = host;
        }

        /// <summary>
        /// Each call builds a new report from live values, so two calls can differ as the project
        /// or license changes.
        /// </summary>
        public string GetText()
        {
            var sb = new StringBuilder();
            appendPair(sb, "Titel", RuntimeBaseConfiguration.ApplicationTitle);
            appendPair(sb, "Version", ProducerAssemblyInformation.ApplicationBuildVersion.ToString());
            appendPair(sb, "Versionsname", LicenseManager.Instance.CurrentVersionName);
            appendPair(sb, "PC-ID", LicenseManager.Instance.CurrentHardwareID);
            appendPair(sb, "Prozess-ID", Process.GetCurrentProcess().Id.ToString());
            appendPair(sb, "Bitness", Environment.Is64BitProcess ? "64-Bit" : "32-Bit");
            appendPair(sb, "Datum", makeDateAndAgo(ProducerAssemblyInformation.ApplicationBuildDate));
            appendPair(sb, "Lizenz", LicenseManager.Instance.CurrentKey);
            appendPair(sb, "Sprache", _host.UsedUILanguage2);
            appendPair(sb, "Kultur", CultureInfo.CurrentCulture.Name);
            appendPair(sb, "UI-Kultur", CultureInfo.CurrentUICulture.Name);
            appendPair(sb, "Letztes Content-Update", makeDateAndAgo(SeoReleatedStatistics.Instance.DateLastInstalledContentUpdate));

            // The project section depends on IsLoaded, so an unloaded project yields only the
            // "(keines)" line.
            if (_host.Project.IsLoaded)
            {
                appendPair(sb, "Web-Projekt", _host.Project.BaseFolderPath.FullName);
                // The setting may be absent or non-string; a null or empty result is shown as a
                // dash.
                string template = _host.Project.SettingsDynamic["CreatedWithProjectTemplate"]?.ToString();
                appendPair(sb, "Projektvorlage", string.IsNullOrEmpty(template) ? "—" : template);
                // Missing database information also falls back to a dash instead of throwing.
                appendPair(sb, "Datenbank-Typ", _host.Project.DatabaseInformation?.DatabaseType.ToString() ?? "—");
                appendPair(sb, "Web-Adresse", _host.Project.SettingsGeneral.WwwAddressWithProtocol);
                appendPair(sb, "Layout", _host.Project.SettingsLayout.LayoutFolderName);
                appendPair(sb, "Layout vorhanden", makeBool(_host.Project.GetLayout(false) != null));
                appendPair(sb, "Variante", _host.Project.SettingsLayout.VariantFolderName);
                appendPair(sb, "Variante vorhanden", makeBool(_host.Project.GetVariant(true) != null));
                var stats = _host.Project == null ? null : new WebProjectStatistics(_host.Project);
                if (stats != null)
                {
                    // Counts use the invariant culture, while the process ID above uses the
                    // current culture.
                    appendPair(sb, "Gesamtanzahl Seiten", stats.TotalPagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl inaktiver Seiten", stats.InactivePagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl aktiver Seiten", stats.ActivePagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl Bilder", stats.ImageAssetsCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl Dateien", stats.FileAssetsCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Zuletzt geändert", makeDateAndAgo(stats.LastModifiedDate));
                    appendPair(sb, "Zuletzt veröffentlicht", makeDateAndAgo(stats.LastPublishedDate));
                }
            }
            else
            {
                appendPair(sb, "Web-Projekt", "(keines)");
            }

            return sb.ToString();
        }

        private static string makeBool(bool value) => value ? "Ja" : "Nein";

        /// <summary>
        /// Dates before the cutoff, such as DateTime.MinValue, print as a dash. Other dates use the
        /// culture's short date and time, followed by a relative "ago" text.
        /// </summary>
        private static string makeDateAndAgo(DateTime date) =>
            date < new DateTime(2000, 1, 1) ? "—" : string.Format("{0:g} ({1})", date, FormattingHelperLanguageAware.FormatAgo(date, true));

        /// <summary>
        /// AppendLine ends every entry with Environment.NewLine. A null value concatenates as an
        /// empty string, leaving just "label: ".
        /// </summary>
        private static void appendPair(StringBuilder sb, string name, string value) => sb.AppendLine(name + ": " + value);
    }
}
