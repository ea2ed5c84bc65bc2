/*
 * Edits the web project's site-wide settings in one tabbed dialog: extra menu links, global CSS,
 * website name and slogan, visibility switches, sitemap, robots.txt, analytics code and the footer
 * link. Load fills the controls from the project's global attributes and general settings, then
 * sets _wasInitialized so only later edits reach the mark methods, which record whether a rebuild
 * or a build-state change is needed and why. OK and the quick preview both run FillControlsToItem
 * and store the three settings groups; the preview also queues a render on the renderer that Load
 * creates and disposal releases.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Articles.ParagraphAndColumns;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.RobotsTxt;
using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.Project.Configuration
{
	public partial class ConfigureWebProjectForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Stays false until Load has filled the controls, so the change events raised during
		/// filling do not set the rebuild or build-state flags.
		/// </summary>
		bool _wasInitialized;
		/// <summary>
		/// Robots.txt and sitemap choices as loaded. FillControlsToItem compares them with the
		/// final checkbox state to request deletion of a file that was switched off.
		/// </summary>
		bool _initialRobotsTxt;
		bool _initialSitemap;

		public bool JumpDirectlyCssStyles { private get; set; }

		public ConfigureWebProjectForm()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				// Without the automatic SEO feature the SEO tab is removed from the tab control.
				if (!LicenseManager.Instance.HasFeature(FeatureTypes.AutomaticSeoSupport))
				{
					tabControl.TabPages.Remove(seoTabPage);
				}

				globalCssEditor.Initialize(true, "css");
			}
		}

		public bool NeedsRebuild { get; private set; }

		public string NeedsRebuildReason { get; private set; }

		public bool NeedsSetProjectBuildStateModified { get; private set; }

		public string NeedsSetProjectBuildStateModifiedReason { get; private set; }

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// Without the robots.txt feature the checkbox is disabled and unchecked.
			// FillItemToControls and FillControlsToItem test the checkbox's Enabled state, so this
			// has to run before them.
			bool wantRobotsTxt = LicenseManager.Instance.HasFeature(FeatureTypes.AllowRobotsTxt);
			if (!wantRobotsTxt)
			{
				robotsTxtContentMemoEdit.Enabled = false;
				wantRobotsTxtCheckEdit.Enabled = false;
				wantRobotsTxtCheckEdit.Checked = false;
			}
		}

		List<ExtraMenuLinkSelectButtonEdit> getLinkSelectButtonEdits()
		{
			return new List<ExtraMenuLinkSelectButtonEdit> { name1TextBox, name2TextBox, name3TextBox, name4TextBox, name5TextBox, name6TextBox };
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			WebProject webProject = NorvoFen.Main.AppHost.MainHost.Instance.WebProject;
			WebAttributeManager attributeManager = webProject.AttributeManager;

			// In the demo version the footer link is forced on and cannot be changed; the picture
			// box shown next to it opens the license limit dialog when clicked.
			if (LicenseManager.Instance.CurrentVersion.VersionType == VersionTypes.Demo)
			{
				showNorvoFenFooterLinkCheckEdit.Enabled = false;
				showNorvoFenFooterLinkCheckEdit.Checked = true;
				norvoFenFooterLinkPictureBox.Visible = true;
			}
			else
			{
				showNorvoFenFooterLinkCheckEdit.Enabled = true;
				showNorvoFenFooterLinkCheckEdit.Checked = webProject.SettingsGeneral.NorvoFenFooterLinkVisible;
				norvoFenFooterLinkPictureBox.Visible = false;
			}

			ExtraMenuEditForm.FillMenuItemToControls(getLinkSelectButtonEdits(), checkBoxExtraMenuVisible);

			globalCssEditor.Text = attributeManager.GetGlobalAttribute("additional_css", "", true);

			WebsiteNameTextBox.Text = attributeManager.GetGlobalAttribute("web_name", "", true);
			webNameSloganTextBox.Text = attributeManager.GetGlobalAttribute("web_name_slogan", "", true);
			// Visibility switches are stored as text attributes and converted back to booleans
			// here; FillControlsToItem writes them as lowercase "true" or "false".
			checkBoxLogoVisible.Checked = ConvertHelper.ToBoolean(attributeManager.GetGlobalAttribute("show_web_logo", "", true));
			checkBoxWebsiteNameVisible.Checked = ConvertHelper.ToBoolean(attributeManager.GetGlobalAttribute("show_web_name", "", true));
			checkBoxBreadcrumbsVisible.Checked = ConvertHelper.ToBoolean(attributeManager.GetGlobalAttribute("show_breadcrumb", "", true));
			checkBoxSearchFieldVisible.Checked = ConvertHelper.ToBoolean(attributeManager.GetGlobalAttribute("search_field_visible", "", true));
			showCopyrightCheckEdit.Checked = ConvertHelper.ToBoolean(attributeManager.GetGlobalAttribute("show_copyright", "", true));

			// Any option other than Enabled leaves the box unchecked.
			generateGoogleSitemapCheckEdit.Checked = webProject.SettingsGeneral.SitemapGenerationOption == ProjectSitemapGenerationOption.Enabled;
			_initialSitemap = generateGoogleSitemapCheckEdit.Checked;

			// Skipped without the robots.txt license, leaving _initialRobotsTxt false, so no
			// deletion can be requested later.
			if (wantRobotsTxtCheckEdit.Enabled)
			{
				wantRobotsTxtCheckEdit.Checked = webProject.SettingsGeneral.WantGenerateRobotsTxt;
				_initialRobotsTxt = webProject.SettingsGeneral.WantGenerateRobotsTxt;
				robotsTxtContentMemoEdit.Text = new RobotsTxtController(webProject).AdditionalLines;
			}

			analyticsTrackingCodeMemoEdit.Text = attributeManager.GetGlobalAttribute("google_analytics", "", true);

			buttonQuickPreview.Visible = NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration.QuickPreviewPageRenderer
				.IsEnabled;
		}

		protected override void FillControlsToItem()
		{
			// Writes the extra menu first, then the text attributes, which are only changed when
			// their value differs, and then the general settings. Runs both from OK and from every
			// preview.
			base.FillControlsToItem();

			WebProject webProject = NorvoFen.Main.AppHost.MainHost.Instance.WebProject;
			WebAttributeManager attributeManager = webProject.AttributeManager;

			ExtraMenuEditForm.FillControlsToMenuItem(getLinkSelectButtonEdits(), checkBoxExtraMenuVisible);

			attributeManager.SetGlobalAttributeIfModified("additional_css",
				globalCssEditor.Text.Trim(),
				NorvoFen.Main.Properties.Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
			attributeManager.SetGlobalAttributeIfModified("web_name", WebsiteNameTextBox.Text.Trim());
			attributeManager.SetGlobalAttributeIfModified("web_name_slogan", webNameSloganTextBox.Text.Trim());
			attributeManager.SetGlobalAttributeIfModified("google_analytics", analyticsTrackingCodeMemoEdit.Text.Trim());
			// Invariant culture plus lowercase gives "true" or "false" on every system locale.
			attributeManager.SetGlobalAttributeIfModified("show_web_logo", checkBoxLogoVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());
			attributeManager.SetGlobalAttributeIfModified("show_web_name", checkBoxWebsiteNameVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());
			attributeManager.SetGlobalAttributeIfModified("show_breadcrumb", checkBoxBreadcrumbsVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());
			attributeManager.SetGlobalAttributeIfModified("search_field_visible", checkBoxSearchFieldVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());
			attributeManager.SetGlobalAttributeIfModified("show_copyright", showCopyrightCheckEdit.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());

			webProject.SettingsGeneral.NorvoFenFooterLinkVisible = showNorvoFenFooterLinkCheckEdit.Checked;
			// Unchecking does not store a fully disabled option but DisabledButStillInTemplates.
			webProject.SettingsGeneral.SitemapGenerationOption = generateGoogleSitemapCheckEdit.Checked ? ProjectSitemapGenerationOption.Enabled : ProjectSitemapGenerationOption.DisabledButStillInTemplates;
			// Written whether or not the checkbox is enabled; without the license it stays
			// unchecked, so false is stored.
			webProject.SettingsGeneral.WantGenerateRobotsTxt = wantRobotsTxtCheckEdit.Checked;

			if (wantRobotsTxtCheckEdit.Enabled)
			{
				new RobotsTxtController(webProject).AdditionalLines = robotsTxtContentMemoEdit.Text.Trim();
			}

			// Only a switch from on to off requests deletion. Example: loaded true, now unchecked,
			// so WantDeleteRobotsTxt is set; loaded false and still unchecked sets nothing.
			if (_initialRobotsTxt && !wantRobotsTxtCheckEdit.Checked)
			{
				new RobotsTxtController(webProject).WantDeleteRobotsTxt = true;
			}

			if (_initialSitemap && !generateGoogleSitemapCheckEdit.Checked)
			{
				new SitemapController(webProject).WantDeleteSitemap = true;
			}

			// Runs after all values are written, so the check sees the settings as the user left
			// them. A search page that gets added only flags a rebuild.
			SearchPageController searchPageController = new SearchPageController(NorvoFen.Main.AppHost.MainHost.Instance.WebProject);
			if (searchPageController.CheckEnsureSearchPagePresent())
			{
				markAsNeedRebuild("Suchergebnisseite wurde automatisch ergänzt.");
			}
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Exits during design mode or application exit, and when the update controller filters
			// out the request.
			if (DesignMode || NorvoFen.Main.AppHost.MainHost.Instance.IsExiting)
			{
				return;
			}

			if (!UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);

			// Name and slogan can only be edited while the website name is set to visible.
			WebsiteNameTextBox.Enabled = checkBoxWebsiteNameVisible.Checked;
			webNameSloganTextBox.Enabled = checkBoxWebsiteNameVisible.Checked;

			// Without the robots.txt license the checkbox is forced unchecked, so this keeps the
			// content box disabled on every update.
			robotsTxtContentMemoEdit.Enabled = wantRobotsTxtCheckEdit.Checked;
		}

		#region events

		private void ConfigureWebProjectForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			this.CenterToParent();

			extendedHtmlLabel1.ApplyFormatting();
			extendedHtmlLabel2.ApplyFormatting();

			// Lists first, then values, so the license checks in InitiallyFillLists decide which
			// robots.txt controls FillItemToControls fills.
			InitiallyFillLists();
			FillItemToControls();

			projectConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);

			// Set after the fill and before the first UI update, so only edits made from here on
			// raise the rebuild or build-state flags.
			_wasInitialized = true;

			PerformUpdateUI(null);
			// Applies the loaded extra-menu visibility to the link controls, since their enabled
			// state is not handled in DoUpdateUI.
			enableDisableExtraMenuControls();

			if (this.JumpDirectlyCssStyles)
			{
				tabControl.SelectedTabPage = cssTabPage;

				globalCssEditor.EditorControl.Focus();
				globalCssEditor.EditorControl.Select();
			}

			// Releases any renderer from an earlier load before creating a new one for the page
			// detected from no explicit input.
			if (QuickPreviewPageRenderer != null)
			{
				QuickPreviewPageRenderer.CheckDispose();
			}
			QuickPreviewPageRenderer = null;
			QuickPreviewPageRenderer = new NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration.QuickPreviewPageRenderer(NorvoFen.Main.BuildPublish.Central.BuildPublishCentralHelper.DetectPageIntelligent(null, null));
		}

		private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			FillControlsToItem();

			NorvoFen.Main.AppHost.MainHost.Instance.WebProject.SettingsGeneral.Store();
			NorvoFen.Main.AppHost.MainHost.Instance.WebProject.SettingsOutput.Store();
			NorvoFen.Main.AppHost.MainHost.Instance.WebProject.SettingsLayout.Store();
		}

		/// <summary>
		/// Ignored until _wasInitialized is true; a later call overwrites the earlier reason.
		/// </summary>
		void markAsNeedRebuild(string reason)
		{
			if (_wasInitialized)
			{
				NeedsRebuild = true;
				NeedsRebuildReason = reason;
			}
		}

		/// <summary>
		/// Same guard as markAsNeedRebuild: ignored before Load finishes, and the latest reason
		/// wins.
		/// </summary>
		private void markAsNeedsSetProjectBuildStateModified(string reason)
		{
			if (_wasInitialized)
			{
				NeedsSetProjectBuildStateModified = true;
				NeedsSetProjectBuildStateModifiedReason = reason;
			}
		}

		private void WebsiteNameTextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Website-Name wurde geändert.");
		}

		private void webNameSloganTextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Website-Slogan wurde geändert.");
		}

		private void checkBoxWebsiteNameVisible_CheckedChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Sichtbarkeit von Website-Name/-Slogan wurde geändert.");
			// Refreshes so the name and slogan boxes follow the new visibility.
			PerformUpdateUI();
		}

		private void checkBoxBreadcrumbNavigationVisible_CheckedChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Breadcrumbs-Sichtbarkeit wurde geändert.");
		}

		private void checkBoxSearchFieldVisible_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();

			markAsNeedRebuild("Suchfeld-Sichtbarkeit wurde geändert.");
		}

		private void name1TextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 1 wurde geändert.");
		}

		private void name2TextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 2 wurde geändert.");
		}

		private void name3TextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 3 wurde geändert.");
		}

		private void wantRobotsTxtCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Refreshes so the robots.txt content box follows the checkbox.
			PerformUpdateUI();
			markAsNeedsSetProjectBuildStateModified("Sichtbarkeit von Robots.txt wurde geändert.");
		}

		private void robotsTxtContentMemoEdit_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedsSetProjectBuildStateModified("Inhalt von Robots.txt wurde geändert.");
		}

		private void myCheckEdit1_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
			enableDisableExtraMenuControls();
			markAsNeedRebuild("Sichtbarkeit von 'Zusatz-Links anzeigen' wurde geändert.");
		}

		private void enableDisableExtraMenuControls()
		{
			// Takes every control in the group whose TabIndex is above the checkbox's. Example:
			// checkbox at 0 and link editors at 1 to 6 means all six follow the checkbox; a
			// control at 0 or below is left alone.
			IEnumerable<Control> otherControlsExceptCheckBox = 
				from Control control in groupControl5.Controls 
				where control.TabIndex > checkBoxExtraMenuVisible.TabIndex 
				select control;

			foreach (Control control in otherControlsExceptCheckBox)
			{
				control.Enabled = checkBoxExtraMenuVisible.Checked;
			}
		}

		private void buttonSelectLink1_Changed(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 1 wurde geändert.");
		}

		private void buttonSelectLink2_Changed(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 2 wurde geändert.");
		}

		private void buttonSelectLink3_Changed(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 3 wurde geändert.");
		}

		private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
		{
			NorvoFen.Main.AppHost.MainHost.Instance.ExecuteOnlineCommand("InfoSitemap");
		}

		private void myInfoSmallPictureBox2_Click(object sender, EventArgs e)
		{
			NorvoFen.Main.AppHost.MainHost.Instance.ExecuteOnlineCommand("InfoRobotsTxt");
		}

		private void myInfoSmallPictureBox3_Click(object sender, EventArgs e)
		{
			NorvoFen.Main.AppHost.MainHost.Instance.ExecuteOnlineCommand("InfoAnalytics");
		}

		private void norvoFenFooterLinkPictureBox_Click(object sender, EventArgs e)
		{
			// Opened from the picture box that FillItemToControls shows only in the demo version.
			using (LicenseLimitExeededMessageBoxForm dialog = new LicenseLimitExeededMessageBoxForm())
			{
				dialog.ShowDialog(this);
			}
		}

		private void globalCssEditor_EditorKeyDown(object sender, KeyEventArgs e)
		{
			PerformUpdateUI();

			// Ctrl+Enter in the CSS editor clicks OK, but only while OK is enabled after the
			// refresh above.
			if (((e.KeyData == Keys.Return) || (e.KeyCode == Keys.Return)))
			{
				if (e.Control && buttonOK.Enabled)
				{
					buttonOK.PerformClick();
				}
			}
			else if (e.KeyCode == Keys.F5)
			{
				// F5 previews only when no modifier is held and quick preview is enabled.
				if (!e.Alt && !e.Control && !e.Shift)
				{
					if (NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration.QuickPreviewPageRenderer.IsEnabled)
					{
						DoPreview();
					}
				}
			}
		}

		private void ConfigureWebProjectForm_Shown(object sender, EventArgs e)
		{
			// Repeats the editor focus that Load set, after a 50 ms pause, once the form has been
			// shown.
			if (JumpDirectlyCssStyles)
			{
				FormHelper.SyncOrAsyncInvoke(this,
					AsyncMode.Synchronous,
					new Action(() =>
					{
						Thread.Sleep(50);
						globalCssEditor.EditorControl.Focus();
						globalCssEditor.EditorControl.Select();
					}));
			}
		}

		#endregion

		private void buttonQuickPreview_Click(object sender, EventArgs e)
		{
			DoPreview();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Ctrl+F6 or a bare F5 starts a preview when quick preview is enabled; the key is
			// passed on to the base handling in every case.
			if (NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration.QuickPreviewPageRenderer.IsEnabled)
			{
				if (keyData == (Keys.Control | Keys.F6) || keyData == Keys.F5)
				{
					DoPreview();
				}
			}

			return base.ProcessDialogKey(keyData);
		}

		private void DoPreview()
		{
			NotifyNeedUpdatePreview();
		}

		/// <summary>
		/// Created in Load and released in OnDisposing and before a reload; NotifyNeedUpdatePreview
		/// relies on it being created.
		/// </summary>
		public NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration.QuickPreviewPageRenderer QuickPreviewPageRenderer { get; private set; }

		protected override void OnDisposing(EventArgs e)
		{
			// Releases the preview renderer when the form is disposed.
			if (QuickPreviewPageRenderer != null)
			{
				QuickPreviewPageRenderer.CheckDispose();
			}
			QuickPreviewPageRenderer = null;
		}

		private void NotifyNeedUpdatePreview()
		{
			// Writes and stores the current edits before queuing the render, so the preview is
			// built from the values in the dialog; these settings stay stored even if the dialog
			// is then cancelled.
			FillControlsToItem();

			NorvoFen.Main.AppHost.MainHost.Instance.WebProject.SettingsGeneral.Store();
			NorvoFen.Main.AppHost.MainHost.Instance.WebProject.SettingsOutput.Store();
			NorvoFen.Main.AppHost.MainHost.Instance.WebProject.SettingsLayout.Store();

			QuickPreviewPageRenderer.EnqueueGenerate(NorvoFen.Main.AppHost.MainHost.Instance.WebProject);
		}

		private void buttonServerBackup_Click(object sender, EventArgs e)
		{
			NorvoFen.Main.ServerBackend.ServerBackendDashboardShower.ShowDashboard(true);
		}

		private void name4TextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 4 wurde geändert.");
		}

		private void name5TextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 5 wurde geändert.");
		}

		private void name6TextBox_EditValueChanged(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 6 wurde geändert.");
		}

		/// <summary>
		/// Each of links 4 to 6 has two handlers that set the same reason, so changes from either
		/// event flag a rebuild.
		/// </summary>
		private void name4TextBox_Changed(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 4 wurde geändert.");
		}

		private void name5TextBox_Changed(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 5 wurde geändert.");
		}

		private void name6TextBox_Changed(object sender, EventArgs e)
		{
			markAsNeedRebuild("Zusatz-Links, Name 6 wurde geändert.");
		}
	}
}
