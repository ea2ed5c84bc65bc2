/*
 * Builds a plain-text block of support details: application title, build version and date, version
 * name, license key, UI language and the current cultures, followed by facts about the open web
 * project. Each entry becomes one "name: value" line with a German label. When a web project is
 * loaded, it adds the project folder, the configured layout and variant folder names, whether each
 * of them resolves, and counts and dates from WebProjectStatistics. Otherwise it writes a single
 * "(keines)" project entry. The host passed to the constructor supplies the language and the web
 * project.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Tools
{
    class SupportInformationCollector
    {
        private readonly MainHost _host;

        public SupportInformationCollector(MainHost host)
        {
            _host = host;
        }

        /// <summary>
        /// Reads the current state on every call, so the text reflects the moment it is requested.
        /// </summary>
        public string GetText()
        {
            StringBuilder sb = new StringBuilder();

            appendPair(sb, "Titel", RuntimeBaseConfiguration.ApplicationTitle);
            appendPair(sb, "Version", ProducerAssemblyInformation.ApplicationBuildVersion.ToString());
            appendPair(sb, "Versionsname", LicenseManager.Instance.CurrentVersionName);
            // The "g" format gives short date plus short time in the current culture.
            appendPair(sb, "Datum", ProducerAssemblyInformation.ApplicationBuildDate.ToString("g"));
            appendPair(sb, "Lizenz", LicenseManager.Instance.CurrentKey);
            appendPair(sb, "Sprache", _host.UsedUILanguage2);
            appendPair(sb, "Kultur", CultureInfo.CurrentCulture.Name);
            appendPair(sb, "UI-Kultur", CultureInfo.CurrentUICulture.Name);

            if (_host.WebProject.IsLoaded)
            {
                appendPair(sb, "Web-Projekt", _host.WebProject.BaseFolderPath.FullName);
                appendPair(sb, "Layout", _host.WebProject.SettingsLayout.LayoutFolderName);
                // Shows as True or False whether the layout object actually resolves, next to the
                // configured folder name above it.
                appendPair(sb, "Layout vorhanden", (_host.WebProject.GetLayout(false) != null).ToString());
                appendPair(sb, "Variante", _host.WebProject.SettingsLayout.VariantFolderName);
                appendPair(sb, "Variante vorhanden", (_host.WebProject.GetVariant(true) != null).ToString());

                WebProjectStatistics wps = (_host.WebProject == null) ? null : new WebProjectStatistics(_host.WebProject);
                if (wps != null)
                {
                    // Counts and dates use the invariant culture, so they read the same on every
                    // machine, unlike the build date.
                    appendPair(sb, "Gesamtanzahl Seiten", wps.TotalPagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl inaktiver Seiten", wps.InactivePagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl aktiver Seiten", wps.ActivePagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl Bilder", wps.ImageAssetsCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Anzahl Dateien", wps.FileAssetsCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Zuletzt geändert", wps.LastModifiedDate.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Zuletzt veröffentlicht", wps.LastPublishedDate.ToString(CultureInfo.InvariantCulture));
                }
            }
            else
            {
                appendPair(sb, "Web-Projekt", "(keines)");
            }

            return sb.ToString();
        }

        /// <summary>
        /// AppendLine ends each entry with Environment.NewLine. A null value prints as "name: "
        /// because String.Format renders null arguments as empty.
        /// </summary>
        private static void appendPair(StringBuilder sb, String name, String value)
        {
            sb.AppendLine(String.Format("{0}: {1}", name, value));
        }
    }
}
