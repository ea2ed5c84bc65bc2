/*
 * Builds a plain-text block of support details with one "name: value" line per item: application
 * title, build version and date, license data, language and cultures and, for a loaded web
 * project, its folder, layout, variant and statistics. GetText reads values from the host it was
 * given, from MainHost.Current and from the current thread's cultures, and passes each pair to one
 * static helper that formats and appends it.
 */
using System;
using System.Globalization;
using System.Text;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Tools
{
    internal class SupportInformationCollector
    {
        #region Fields (1)

        /// <summary>
        /// Supplies license, language and project data, while the build version and date come from
        /// MainHost.Current instead.
        /// </summary>
        private readonly MainHost _host;

        #endregion Fields

        #region Constructors (1)

        public SupportInformationCollector(MainHost host)
        {
            _host = host;
        }

        #endregion Constructors

        #region Public Methods (1)

        public string GetText()
        {
            StringBuilder sb = new StringBuilder();

            appendPair(sb, "Title", RuntimeBaseConfiguration.ApplicationTitle);
            appendPair(sb, "Version", MainHost.Current.ApplicationBuildVersion.ToString());
            // With no license manager the value is null, and string.Format then writes the label
            // with an empty value.
            appendPair(sb, "Version name", _host.LicenseManager == null ? null : _host.LicenseManager.CurrentVersion.Name);
            appendPair(sb, "Date", MainHost.Current.ApplicationBuildDate.ToString("g"));
            appendPair(sb, "License key", _host.LicenseManager == null ? null : _host.LicenseManager.CurrentKey);
            appendPair(sb, "Language", _host.UsedUILanguage2);
            appendPair(sb, "Culture", CultureInfo.CurrentCulture.Name);
            appendPair(sb, "UI culture", CultureInfo.CurrentUICulture.Name);
            // Project details are written only for a loaded project; otherwise a single "Web
            // project: (none)" line stands in for them.
            if (_host.WebProject.IsLoaded)
            {
                appendPair(sb, "Web project", _host.WebProject.ProjectFolderPath.FullName);
                appendPair(sb, "Layout", _host.WebProject.SettingsLayout.LayoutFolderName);
                appendPair(sb, "Variant", _host.WebProject.SettingsLayout.VariantFileName);

                var ps = _host.WebProject == null ? null : _host.WebProject.Statistics;
                if (ps != null)
                {
                    // Counts and dates use the invariant culture, so they read the same under any
                    // user culture, unlike the build date above, which "g" formats in the current
                    // culture.
                    appendPair(sb, "Total no. of pages", ps.TotalPagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "No. of inactive pages", ps.InactivePagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "No. of active pages", ps.ActivePagesCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "No. of image assets", ps.ImageAssetsCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "No. of file assets", ps.FileAssetsCount.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Last modified", ps.LastModifiedDate.ToString(CultureInfo.InvariantCulture));
                    appendPair(sb, "Last published", ps.LastPublishedDate.ToString(CultureInfo.InvariantCulture));
                }
            }
            else
            {
                appendPair(sb, "Web project", "(none)");
            }

            return sb.ToString();
        }

        #endregion Public Methods

        #region Static methods

        static void appendPair(StringBuilder sb, string name, string value)
        {
            // AppendLine adds Environment.NewLine, so name "Title" with value "X" becomes "Title:
            // X" followed by a line break.
            sb.AppendLine(string.Format("{0}: {1}", name, value));
        }

        #endregion Static methods
    }
}
