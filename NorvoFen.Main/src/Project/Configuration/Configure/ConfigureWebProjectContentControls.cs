/*
 * The pages of the project configuration dialog beside name, CSS and extra menu: search engines
 * (sitemap, robots.txt, analytics code), Open Graph defaults, the favicon, and the server. Each
 * reads its values in FillItemToControls and writes them back in FillControlsToItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.FaviconsEtAl;
using NorvoFen.Main.ServerBackend;
using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps;
using NorvoFen.RuntimeBusinessLogic.Webbing.OpenGraph;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Project.Configuration.Configure
{
    /// <summary>The common part of the pages: the owning dialog and the update rule.</summary>
    public abstract class ConfigureWebProjectContentControlBase : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set only by Initialize, so it is null until the dialog calls Initialize.
        /// </summary>
        protected ConfigureWebProjectForm Owner { get; private set; }

        /// <summary>
        /// Read from the host on every access rather than cached, so each fill call works on
        /// whatever project the host holds at that moment.
        /// </summary>
        protected static WebProject Project => MainHost.Instance.Project;

        public void Initialize(ConfigureWebProjectForm owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Skips the base update in design mode, while the host is exiting, or when the update
        /// controller declines this update information.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
        }

        /// <summary>
        /// Stacks rows downward and advances top for the next row. An optional caption label 20
        /// high is placed first and top moves by 22. The control then gets full width 440 and the
        /// given height, and top moves by height plus a gap of 12. Example: top 0, a caption and
        /// height 80 put the label at 0 and the control at 22, leaving top at 22 + 80 + 12 = 114.
        /// The control is returned so callers can keep a typed field.
        /// </summary>
        protected T AddRow<T>(ref int top, string caption, T control, int height = 24) where T : Control
        {
            if (caption != null)
            {
                Controls.Add(new MyLabelControl { Text = caption, Location = new Point(0, top), Size = new Size(440, 20) });
                top += 22;
            }
            control.Location = new Point(0, top);
            control.Size = new Size(440, height);
            Controls.Add(control);
            top += height + 12;
            return control;
        }
    }

    public class ConfigureWebProjectSeoContentControl : ConfigureWebProjectContentControlBase
    {
        /// <summary>
        /// Keys of the global attributes that hold the extra robots.txt lines and the tracking
        /// code.
        /// </summary>
        private const string RobotsTxtAttributeName = "robots_txt";
        private const string AnalyticsAttributeName = "google_analytics";

        private readonly MyCheckEdit allPagesInSitemapCheckEdit;
        private readonly MyMemoEdit robotsTxtContentMemoEdit;
        private readonly MyMemoEdit analyticsTrackingCodeMemoEdit;

        public ConfigureWebProjectSeoContentControl()
        {
            var top = 0;
            allPagesInSitemapCheckEdit = AddRow(ref top, null, new MyCheckEdit { Name = "allPagesInSitemapCheckEdit", Text = "Alle Seiten in die Sitemap aufnehmen (außer ausdrücklich ausgenommene)" });
            robotsTxtContentMemoEdit = AddRow(ref top, "Zusätzliche Zeilen der robots.txt:", new MyMemoEdit { Name = "robotsTxtContentMemoEdit", CueText = "Inhalt der robots.txt-Datei" }, 80);
            analyticsTrackingCodeMemoEdit = AddRow(ref top, "Code zur Besucherauswertung:", new MyMemoEdit { Name = "analyticsTrackingCodeMemoEdit", CueText = "Aus Google Analytics oder Piwik einfügen" }, 80);
            // Toggling the box asks for a UI update, which then passes through the DoUpdateUI
            // filter of the base class.
            allPagesInSitemapCheckEdit.CheckedChanged += (s, e) => NotifyNeedUpdateUI();
            Name = "ConfigureWebProjectSeoContentControl";
        }

        public override void FillItemToControls()
        {
            if (DesignModeHelper.IsDesignMode) return;
            base.FillItemToControls();
            var attributes = Project.AttributeManager;
            // The box shows checked only for the all-pages option. Every other stored option shows
            // unchecked.
            allPagesInSitemapCheckEdit.Checked = Project.SettingsGeneral.SitemapGenerationOption == ProjectSitemapGenerationOption.AllByDefaultShownExceptSpecifiled;
            // An empty string is the default here, and both flags are passed as true. The Open
            // Graph page passes false for the first flag.
            robotsTxtContentMemoEdit.Text = attributes.GetGlobalAttribute(RobotsTxtAttributeName, string.Empty, true, true);
            analyticsTrackingCodeMemoEdit.Text = attributes.GetGlobalAttribute(AnalyticsAttributeName, string.Empty, true, true);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            var attributes = Project.AttributeManager;
            // Unchecked always writes NoneByDefault. Any other option the project held is
            // therefore replaced on save, even if the box was never touched.
            Project.SettingsGeneral.SitemapGenerationOption = allPagesInSitemapCheckEdit.Checked
                ? ProjectSitemapGenerationOption.AllByDefaultShownExceptSpecifiled
                : ProjectSitemapGenerationOption.NoneByDefault;
            // The trimmed text is passed, so input made only of whitespace arrives as an empty
            // string.
            attributes.SetGlobalAttributeIfModified(RobotsTxtAttributeName, robotsTxtContentMemoEdit.Text.Trim());
            attributes.SetGlobalAttributeIfModified(AnalyticsAttributeName, analyticsTrackingCodeMemoEdit.Text.Trim());
        }
    }

    public class ConfigureWebProjectOpenGraphContentControl : ConfigureWebProjectContentControlBase
    {
        private readonly MyTextEdit titleTextEdit;
        private readonly MyMemoEdit descriptionMemoEdit;

        public ConfigureWebProjectOpenGraphContentControl()
        {
            var top = 0;
            // This heading is placed by hand instead of through AddRow, because it has no control
            // under it. Adding 32 reproduces the 20-high label plus the gap of 12 used by AddRow.
            Controls.Add(new MyLabelControl { Text = "Was Seiten beim Teilen zeigen, die selbst nichts angeben:", Location = new Point(0, top), Size = new Size(440, 20) });
            top += 32;
            titleTextEdit = AddRow(ref top, "Titel:", new MyTextEdit { Name = "titleTextEdit" });
            descriptionMemoEdit = AddRow(ref top, "Beschreibung:", new MyMemoEdit { Name = "descriptionMemoEdit" }, 80);
            Name = "ConfigureWebProjectOpenGraphContentControl";
        }

        public override void FillItemToControls()
        {
            if (DesignModeHelper.IsDesignMode) return;
            base.FillItemToControls();
            var attributes = Project.AttributeManager;
            // The keys come from OpenGraphHelper, so they match whatever that helper reads when
            // pages carry no values of their own.
            titleTextEdit.Text = attributes.GetGlobalAttribute(OpenGraphHelper.TitleAttributeName, string.Empty, false, true);
            descriptionMemoEdit.Text = attributes.GetGlobalAttribute(OpenGraphHelper.DescriptionAttributeName, string.Empty, false, true);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            var attributes = Project.AttributeManager;
            attributes.SetGlobalAttributeIfModified(OpenGraphHelper.TitleAttributeName, titleTextEdit.Text.Trim());
            attributes.SetGlobalAttributeIfModified(OpenGraphHelper.DescriptionAttributeName, descriptionMemoEdit.Text.Trim());
        }
    }

    public class ConfigureWebProjectFaviconsEtAlContentControl : ConfigureWebProjectContentControlBase
    {
        private const string FaviconAttributeName = "favicon";

        private readonly ImageEnterUserControlWithPhysicalFile faviconImageControl;

        public ConfigureWebProjectFaviconsEtAlContentControl()
        {
            var top = 0;
            // The row is 120 high to fit the image control. Initialize runs after the control is
            // placed and limits it to 32 × 32 PNG files.
            faviconImageControl = AddRow(ref top, "Symbol der Website im Browser (PNG, 32 × 32 Pixel):", new ImageEnterUserControlWithPhysicalFile { Name = "faviconImageControl" }, 120);
            faviconImageControl.Initialize(new ImageEnterUserControlWithPhysicalFile.ImageEnterConfiguration { Only32x32Pngs = true });
            Name = "ConfigureWebProjectFaviconsEtAlContentControl";
        }

        public override void FillItemToControls()
        {
            if (DesignModeHelper.IsDesignMode) return;
            base.FillItemToControls();
            // Null is passed as the default here, unlike the empty string on the other pages.
            faviconImageControl.ControlValue = Project.AttributeManager.GetGlobalAttribute(FaviconAttributeName, null, true, true);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // A ControlValue that is not a string, or is null, is written as an empty string.
            Project.AttributeManager.SetGlobalAttributeIfModified(FaviconAttributeName, faviconImageControl.ControlValue as string ?? string.Empty);
        }
    }

    public class ConfigureWebProjectServerContentControl : ConfigureWebProjectContentControlBase
    {
        private readonly MyTextEdit wwwAddressTextEdit;

        public ConfigureWebProjectServerContentControl()
        {
            var top = 0;
            wwwAddressTextEdit = AddRow(ref top, "Web-Adresse der Website:", new MyTextEdit { Name = "wwwAddressTextEdit", CueText = "www.mywebsite.com" });
            // The button row has no caption and is 30 high. AddRow sets the width to 440, so the
            // width is narrowed to 220 afterwards.
            var buttonServerBackup = AddRow(ref top, null, new MySimpleButton { Name = "buttonServerBackup", Text = "Sicherung auf dem Server …" }, 30);
            buttonServerBackup.Width = 220;
            // The click opens the server dashboard in backup mode. It writes nothing to the
            // project and does not depend on the fill methods.
            buttonServerBackup.Click += (s, e) => ServerBackendDashboardShower.ShowDashboard(ServerBackendDashboardShower.Mode.Backup);
            Name = "ConfigureWebProjectServerContentControl";
        }

        public override void FillItemToControls()
        {
            if (DesignModeHelper.IsDesignMode) return;
            base.FillItemToControls();
            wwwAddressTextEdit.Text = Project.SettingsGeneral.WwwAddress;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            var address = wwwAddressTextEdit.Text.Trim();
            // An empty address is stored, which clears the setting. A non-empty address is stored
            // only if IsValidWwwAddress accepts it. Otherwise the previous address stays unchanged
            // and no message is shown here. Example: input of only spaces trims to "" and clears
            // the address.
            if (address.Length == 0 || WebProjectSettingsGeneral.IsValidWwwAddress(address))
            {
                Project.SettingsGeneral.WwwAddress = address;
            }
        }
    }
}
