/*
 * Shows a modal settings dialog for the current web project, with four tab pages (options, cloud,
 * images, encoding) chosen through a list on the left. On Load it fills the combo lists, copies
 * the project, shop, URL-rewriting and task bar monitor settings into the controls, binds the page
 * list to the tab control, and only then marks itself initialized. Clicking OK runs
 * FillControlsToItem, which writes every control back into the project objects reached through the
 * MainHost singleton. Afterwards the dialog exposes NeedsRebuild with a reason, and
 * ShopWasActivated/ShopWasDeactivated, for the code that opened it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.ServerBackend;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
using NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeTaskBarBuddy;
using NorvoFen.LicensingV16;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using EltaTor.Tools.Text;
using Encoding = System.Text.Encoding;

namespace NorvoFen.Main.Project.Settings
{
	/// <summary>
	/// Overrides the fill and UI-update hooks of DevExpressXtraFormBase, but this form calls
	/// InitiallyFillLists, FillItemToControls and FillControlsToItem itself, from Load and the OK
	/// click.
	/// </summary>
	public class EditWebSettingsForm : DevExpressXtraFormBase
	{
		/// <summary>
		/// Read from MainHost on every access and never cached, so each use sees the project the
		/// host holds at that moment.
		/// </summary>
		private static WebProject webProject
		{
			get { return MainHost.Instance.WebProject; }
		}

		private static ShopContext shopContext
		{
			get { return MainHost.Instance.ShopContext; }
		}

		/// <summary>
		/// Set only through markAsNeedRebuild and never cleared in this class, so once true it
		/// stays true for the life of the dialog.
		/// </summary>
		private bool _needsRebuild;
		/// <summary>
		/// Stays false until Load has filled all controls. markAsNeedRebuild ignores calls while it
		/// is false, so change events raised by the initial fill do not count as user edits.
		/// </summary>
		private bool _wasInitialized = false;
		/// <summary>
		/// Snapshot of the RSS checkbox taken in FillItemToControls. FillControlsToItem compares
		/// against it to detect that the user switched RSS from on to off.
		/// </summary>
		private bool _initialRssActive = false;
		/// <summary>
		/// Snapshot of the monitor checkbox. The task bar monitor is only changed when the final
		/// state differs from this value.
		/// </summary>
		private bool _initialMonitorProject = false;

		public bool NeedsRebuild { get { return _needsRebuild; } }

		/// <summary>
		/// Holds only the most recent reason passed to markAsNeedRebuild, so a later change
		/// overwrites an earlier message.
		/// </summary>
		private string _needsRebuildReason;

		public string NeedsRebuildReason { get { return _needsRebuildReason; } }

		/// <summary>
		/// Updates Cloud Sync Info label according to configured Cloud Settings
		/// </summary>
		private void updateCloudSyncInfo()
		{
			// The label is visible only while the server-backend box is checked. Otherwise it is
			// hidden and no controller is created.
			if (DesignMode) return;

			if (isServerBackendModeCheckEdit.Checked) {
				syncInfosLabel.Visible = true;

				var settings = new ServerBackendSettingsController(webProject, MainHost.Instance);

				// Sync times are shown only after a full backend publish has succeeded, or when
				// upload before publish is allowed. In every other case a hint about the first
				// publish is shown instead.
				if (settings.DidEverSuccessfullyPublishFullServerBackend || ServerBackendProjectUploader.AllowUploadBeforePublish)
				{
					// Timestamps at or before this cutoff count as never synced. An unset DateTime
					// of 0001-01-01, for example, falls below it.
					var safetyDate = new DateTime(2010, 1, 1);
					// When both directions are below the cutoff, a single "never synchronized"
					// text is shown and the method returns early.
					if (settings.LastSyncedFromServer < safetyDate && settings.LastSyncedToServer < safetyDate) {
						syncInfosLabel.Text = "Bisher noch nie synchronisiert";
						return;
					}

					string textLastSyncedToServer = null, textLastSyncedFromServer = null;

					// Each direction is formatted on its own: either "noch nie" or a relative time
					// from FormatAgo. For example, an upload shown as a relative time can sit next
					// to "letzter Download noch nie".
					textLastSyncedToServer = settings.LastSyncedToServer <= safetyDate ? "noch nie" : FormattingHelperLanguageAware.FormatAgo(settings.LastSyncedToServer, true);
					textLastSyncedFromServer = settings.LastSyncedFromServer <= safetyDate ? "noch nie" : FormattingHelperLanguageAware.FormatAgo(settings.LastSyncedFromServer, true);

					syncInfosLabel.Text = "Letzter Upload " + textLastSyncedToServer + ", letzter Download " + textLastSyncedFromServer;
				}
				else
				{
					syncInfosLabel.Text = "Die Synchronisierung erfolgt nach dem erstmaligen Veröffentlichen des Projekts";
				}
			}
			else {
				syncInfosLabel.Visible = false;
			}
		}

		public EditWebSettingsForm()
		{
			InitializeComponent();

			// Hides features that the license, the lock manager default or the server-sync kill
			// switch do not allow, before any data is filled in.
			if (!DesignMode) {

				if (!LicenseManager.Instance.HasFeature(FeatureTypes.RSS)) {
					generateRssFeedCheckEdit.Visible = false;
				}

				if (!ProjectLockManager.DefaultAllowLockMode) {
					// The lock box is unchecked as well as hidden.
					isProjectLockCheckEdit.Visible = false;
					isProjectLockCheckEdit.Checked = false;
				}


				// When server sync is not allowed, both the mode checkbox and its info icon are
				// hidden.
				if (!GlobalServerBackendKillSwitch.IsAllowedToUseServerSync) {

					isServerBackendModeCheckEdit.Visible = false;
					backendSyncInfoBox.Visible = false;

					//shift stuff up
					isProjectLockCheckEdit.Top = Math.Min(isProjectLockCheckEdit.Top, isServerBackendModeCheckEdit.Top);
				}

			}
		}

		/// <summary>
		/// Runs only when UuiController accepts this update, and never in design mode or while the
		/// host is exiting.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignMode) return;
			if (MainHost.Instance.IsExiting) return;

			if (this.UuiController.ShouldProcess(information))
			{
				// Call Default-Handler
				base.DoUpdateUI(information);

				buttonOK.Enabled = true;

				// Without the discrete user-management feature, both auto-login controls are
				// hidden.
				if (!LicenseManager.Instance.HasFeature(FeatureTypes.DiscreteUsermanagement))
				{
					autoLoginUserCheckBox.Visible = autoLoginUserComboBox.Visible = false;
				}
				else
				{
					// Both controls are first enabled only if at least one admin user was loaded
					// into the combo.
					autoLoginUserCheckBox.Enabled = autoLoginUserComboBox.Enabled = autoLoginUserComboBox.Properties.Items.Count > 0;
					// This overwrites the combo's state from the line above. The combo is
					// therefore enabled exactly when the checkbox is checked, while the checkbox
					// still depends on the item count.
					autoLoginUserComboBox.Enabled = autoLoginUserCheckBox.Checked;
				}
			}
		}

		#region IHasChanged Members

		/// <summary>
		/// Copies stored settings into the controls. It relies on InitiallyFillLists having already
		/// added the combo items it selects from.
		/// </summary>
		protected override void FillItemToControls()
		{
			// Call Default-Methode
			base.FillItemToControls();

			// Checked means user management is disabled and the app logs in as the chosen user.
			autoLoginUserCheckBox.Checked = webProject.SettingsGeneral.UserManagementDisabled;

			maxImportImageWidthPixelTextBox.Value = webProject.SettingsImages.MaxOriginalImageWidth;

      // Finds the wrapper whose SamName equals AutoLogonUserName, ignoring case, so "Admin"
      // matches "admin".
      autoLoginUserComboBox.SelectedIndex = MyXtraForm.FindListControlIndex(autoLoginUserComboBox, 
        (object o) => 
        {
          var control = (WebUserWrapper) o;
          return String.Compare(webProject.SettingsGeneral.AutoLogonUserName, control.User.SamName, StringComparison.OrdinalIgnoreCase) == 0;
        });

      // Only the GenerateRss option counts as checked. Any other option leaves the box unchecked.
      generateRssFeedCheckEdit.Checked = webProject.SettingsGeneral.RssGenerationOption == ProjectRssGenerationOption.GenerateRss;
      _initialRssActive = generateRssFeedCheckEdit.Checked;

      webProject.SettingsDynamic.Reload();
      // Monitoring is looked up by the project's base folder path, not stored in the project
      // settings.
      monitorProjectCheckEdit.Checked = TbbWebProjectHelper.IsProjectMonitored(webProject.BaseFolderPath.FullName);
      _initialMonitorProject = monitorProjectCheckEdit.Checked;

      optimizeHtmlCodeCheckBox.Checked = webProject.SettingsGeneral.CleanupArticleTextsHtml;
      userCanChangeLayoutCheckEdit.Checked = webProject.SettingsGeneral.AllowChangingOfLayout;
      isCloudProjectCheckEdit.Checked = webProject.CloudManager.IsCloudMode;
      isProjectLockCheckEdit.Checked = webProject.ProjectLockManager.IsProjectLockMode;
      isServerBackendModeCheckEdit.Checked = new ServerBackendSettingsController(webProject, MainHost.Instance).IsServerBackendMode;
      // The value is inverted: the box is checked when UseSimplifiedMainTree is false.
      // FillControlsToItem applies the same inversion when writing back.
      useSimplifiedMainTreeCheckEdit.Checked = !webProject.SettingsGeneral.UseSimplifiedMainTree;

      compressCssFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressCssFiles;
      compressJavaScriptFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressJavaScriptFiles;
      compressJavaScriptInlineCheckEdit.Checked = webProject.SettingsGeneral.CompressJavaScriptInline;
      compressCssInlineCheckEdit.Checked = webProject.SettingsGeneral.CompressCssInline;
      compressHtmlFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressHtmlFiles;
      writeBomCheckEdit.Checked = webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable;

	  // Without the shop license the box is disabled. The && on the next line then keeps it
	  // unchecked and skips creating the shop controller.
	  useShopCheckEdit.Enabled = LicenseManager.Instance.HasFeature(FeatureTypes.OnlineShop);
      useShopCheckEdit.Checked = useShopCheckEdit.Enabled && new ShopSettingsController(shopContext).WantOnlineShop;

      // EditValue is the stored encoding web name, for example "utf-8", matching the strings added
      // in InitiallyFillLists.
      encodingComboBoxEdit.EditValue = webProject.SettingsGeneral.RawWrittenTextFileEncoding;


      // Active rewriting selects the wrapper for its server type. Inactive rewriting selects the
      // null "none" entry.
      var urlRewritingSettings = new UrlRewritingSettings(webProject);
	    if (urlRewritingSettings.IsActive) {
	        UrlRewritingWrapper.Select(urlRewritingComboBox, urlRewritingSettings.ServerType);
	    } else {
	        UrlRewritingWrapper.Select(urlRewritingComboBox, null);
	    }
    }

		/// <summary>
		/// Writes the controls back into the project. It reads the current stored values before
		/// overwriting them, to compute the shop flags and the before/after encoding comparison.
		/// </summary>
		protected override void FillControlsToItem()
		{
			// Call Default-Methode
			base.FillControlsToItem();

      webProject.SettingsGeneral.UserManagementDisabled = autoLoginUserCheckBox.Checked;

      var selectedWebUser = (WebUserWrapper)autoLoginUserComboBox.SelectedItem;
      // Stores null when no user is selected or the selected user is empty, otherwise the user's
      // SamName.
      webProject.SettingsGeneral.AutoLogonUserName = selectedWebUser == null || EmptyHelper.IsNullOrEmpty(selectedWebUser.User) ? null : selectedWebUser.User.SamName;

      // The designer limits the spin editor to 10..4096, so the cast always yields a value in that
      // range.
      webProject.SettingsImages.MaxOriginalImageWidth = (int)maxImportImageWidthPixelTextBox.Value;

      webProject.SettingsGeneral.RssGenerationOption = generateRssFeedCheckEdit.Checked ? ProjectRssGenerationOption.GenerateRss : ProjectRssGenerationOption.DoNotGenerateRss;
      // There are three cases. On to off requests RSS deletion. Currently on clears the deletion
      // request. Off to off leaves the flag untouched.
      if (_initialRssActive == true && generateRssFeedCheckEdit.Checked == false)
      {
        RssHelper.SetWantDeleteRss(webProject, true);
      }
      else if (generateRssFeedCheckEdit.Checked == true)
      {
        RssHelper.SetWantDeleteRss(webProject, false);
      }

      // Only a change to the checkbox touches the monitor, so reopening the dialog and pressing OK
      // does nothing here.
      if (_initialMonitorProject != monitorProjectCheckEdit.Checked)
      {
        if (monitorProjectCheckEdit.Checked)
        {
          TbbWebProjectHelper.EnsureProjectMonitored(webProject.BaseFolderPath.FullName);

          // The persisted AutoStartTaskBarBuddy value is converted with true as the fallback, so
          // the helper is started by default.
          if (ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("AutoStartTaskBarBuddy"), true))
          {
            TbbProcessHelper.EnsureStarted();
          }
        }
        else
        {
          TbbWebProjectHelper.EnsureProjectUnmonitored(webProject.BaseFolderPath.FullName);
        }
      }

      var shopSettingsController = new ShopSettingsController(shopContext);

      // Both flags compare the stored WantOnlineShop value with the checkbox. For example, stored
      // false with the box checked gives ShopWasActivated = true and ShopWasDeactivated = false.
      ShopWasActivated = !shopSettingsController.WantOnlineShop && useShopCheckEdit.Checked;
      ShopWasDeactivated = shopSettingsController.WantOnlineShop && !useShopCheckEdit.Checked;
      // Builds a comma-joined snapshot of the output-affecting settings, such as
      // "True,False,…,utf-8,True", before any of them are overwritten.
      var hashBefore = string.Join(",", new[] {
        webProject.SettingsGeneral.CleanupArticleTextsHtml.ToString(),
        webProject.SettingsGeneral.CompressCssFiles.ToString(),
        webProject.SettingsGeneral.CompressJavaScriptFiles.ToString(),
        webProject.SettingsGeneral.CompressJavaScriptInline.ToString(),
        webProject.SettingsGeneral.CompressCssInline.ToString(),
        webProject.SettingsGeneral.CompressHtmlFiles.ToString(),
        webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable.ToString(),
        webProject.SettingsGeneral.RawWrittenTextFileEncoding,
        shopSettingsController.WantOnlineShop.ToString()
        });

      // These assignments must stay between the two snapshots, or their changes would not be
      // detected.
      webProject.SettingsGeneral.AllowChangingOfLayout = userCanChangeLayoutCheckEdit.Checked;
      webProject.CloudManager.IsCloudMode = isCloudProjectCheckEdit.Checked;
      webProject.ProjectLockManager.IsLockMode = isProjectLockCheckEdit.Checked;
      new ServerBackendSettingsController(webProject, MainHost.Instance).IsServerBackendMode = isServerBackendModeCheckEdit.Checked;
      webProject.SettingsGeneral.UseSimplifiedMainTree = !useSimplifiedMainTreeCheckEdit.Checked;
      webProject.SettingsGeneral.CleanupArticleTextsHtml = optimizeHtmlCodeCheckBox.Checked;
      webProject.SettingsGeneral.CompressCssFiles = compressCssFilesCheckEdit.Checked;
      webProject.SettingsGeneral.CompressJavaScriptFiles = compressJavaScriptFilesCheckEdit.Checked;
      webProject.SettingsGeneral.CompressJavaScriptInline = compressJavaScriptInlineCheckEdit.Checked;
      webProject.SettingsGeneral.CompressCssInline = compressCssInlineCheckEdit.Checked;
      webProject.SettingsGeneral.CompressHtmlFiles = compressHtmlFilesCheckEdit.Checked;
      webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable = writeBomCheckEdit.Checked;
      webProject.SettingsGeneral.RawWrittenTextFileEncoding = (string)encodingComboBoxEdit.EditValue;

      // Uses the same fields in the same order as hashBefore, so any difference in a single value
      // changes the joined string.
      var hashAfter = string.Join(",", new[] {
        webProject.SettingsGeneral.CleanupArticleTextsHtml.ToString(),
        webProject.SettingsGeneral.CompressCssFiles.ToString(),
        webProject.SettingsGeneral.CompressJavaScriptFiles.ToString(),
        webProject.SettingsGeneral.CompressJavaScriptInline.ToString(),
        webProject.SettingsGeneral.CompressCssInline.ToString(),
        webProject.SettingsGeneral.CompressHtmlFiles.ToString(),
        webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable.ToString(),
        webProject.SettingsGeneral.RawWrittenTextFileEncoding,
        shopSettingsController.WantOnlineShop.ToString()
        });
      // The rebuild flag is set regardless of which value changed. By the time OK is clicked, the
      // dialog is already initialized, so the call takes effect.
      if (hashBefore != hashAfter) {
        markAsNeedRebuild("Kodierungs-Einstellungen wurden geändert.");
      }

      // A wrapper with a value turns rewriting on for that server type. The null wrapper turns it
      // off and resets the type to the enum default. Store then persists the result.
      var settings = new UrlRewritingSettings(webProject);
      var selected = (UrlRewritingWrapper)urlRewritingComboBox.SelectedItem;
      if (selected.ServerType.HasValue) {
        settings.IsActive = true;
        settings.ServerType = selected.ServerType.Value;
      } else {
        settings.IsActive = false;
        settings.ServerType = default(UrlRewritingServerType);
      }
      settings.Store();
    }

		public bool ShopWasActivated { get; internal set; }

		public bool ShopWasDeactivated { get; internal set; }

		/// <summary>
		/// Fills the auto-login users, the URL-rewriting choices and the encoding list. It runs
		/// once, before FillItemToControls.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			// Call Default-Methode
			base.InitiallyFillLists();

			// Users are listed only for an admin, and only active admins are offered. Otherwise
			// the combo stays empty, and DoUpdateUI then disables both auto-login controls.
			if (webProject.SettingsGeneral.CurrentUser.HasRole(UserRole.Admin))
			{
        var webUsers = webProject.UserManager.GetUsersByRole(UserRole.Admin, UserRetrieveActiveMode.OnlyActive);
        if (webUsers != null) {
          foreach (WebUser webUser in webUsers) {
            autoLoginUserComboBox.Properties.Items.Add(new WebUserWrapper(webUser));

            if (webUser.SamName == webProject.SettingsGeneral.AutoLogonUserName) {
              autoLoginUserComboBox.SelectedItem = webUser;
            }
          }

          // When no stored user matched, the first listed admin is preselected.
          if (autoLoginUserComboBox.SelectedItem == null && autoLoginUserComboBox.Properties.Items.Count > 0) {
            autoLoginUserComboBox.SelectedIndex = 0;
          }
        }
      }

      // Fixed order: none, IIS, Apache. Add returns the new item's index, so IIS becomes the
      // preselection until FillItemToControls chooses the stored type.
      urlRewritingComboBox.Properties.Items.Add(new UrlRewritingWrapper(null));
      var selected = urlRewritingComboBox.Properties.Items.Add(new UrlRewritingWrapper(UrlRewritingServerType.IIS));
      urlRewritingComboBox.Properties.Items.Add(new UrlRewritingWrapper(UrlRewritingServerType.Apache));

      urlRewritingComboBox.SelectedIndex = selected;

      // The four common encodings are listed first, then every encoding the runtime reports.
      // Duplicates by web name are dropped, so UTF-8 appears once, at the top.
      var encodings = new List<string>();
      checkAddEncoding(encodings, Encoding.UTF8);
      checkAddEncoding(encodings, Encoding.Unicode);
      checkAddEncoding(encodings, Encoding.UTF32);
      checkAddEncoding(encodings, Encoding.Default);

      foreach (var ei in Encoding.GetEncodings()) {
        checkAddEncoding(encodings, ei.GetEncoding());
      }

      foreach (var webName in encodings) {
        encodingComboBoxEdit.Properties.Items.Add(webName);
      }
    }

    /// <summary>
    /// Deduplicates by WebName with a linear Contains, keeping the first occurrence and its
    /// position.
    /// </summary>
    private static void checkAddEncoding(ICollection<string> encodings, Encoding encoding)
    {
      if (!encodings.Contains(encoding.WebName)) encodings.Add(encoding.WebName);
    }
    #endregion

    /// <summary>
    /// Wraps a WebUser so the combo shows NameIntelli while the full user stays available through
    /// User.
    /// </summary>
    private class WebUserWrapper
    {
      public WebUserWrapper(WebUser user)
      {
        User = user;
      }

      public WebUser User { get; private set; }

      public override string ToString()
      {
        return User.NameIntelli;
      }
    }

		/// <summary>
		/// Wraps a nullable server type. Null stands for "no URL rewriting" and is displayed with
		/// the Str_None resource.
		/// </summary>
		private class UrlRewritingWrapper
		{
			public UrlRewritingWrapper(UrlRewritingServerType? serverType) {
				ServerType = serverType;
			}

			public UrlRewritingServerType? ServerType { get; private set; }

			public override string ToString()
			{
				if (ServerType == null) {
					return Resources.Str_None;
				}

        // Non-null types are displayed using the enum member's description.
        var name = StringHelper.GetEnumDescription(ServerType.Value, true);
        return name;
      }

			/// <summary>
			/// Selects the first item whose nullable ServerType equals the given one, with null
			/// matching only the "none" wrapper. If nothing matches, it falls back to index 0,
			/// which is "none" given the fill order.
			/// </summary>
			public static void Select(ComboBoxEdit comboBox, UrlRewritingServerType? serverType) {
				foreach (UrlRewritingWrapper item in comboBox.Properties.Items) {
					if (item.ServerType == serverType) {
						comboBox.SelectedItem = item;
						return;
					}
				}

				comboBox.SelectedIndex = 0;

			}

		}

    /// <summary>
    /// Opens the internal lists dialog modally over this form and disposes it when it closes.
    /// </summary>
    private void buttonOpenInternalQueues_Click(object sender, EventArgs e)
    {
      using (var dlg = new InternalListsAndQueuesForm()) {
        dlg.ShowDialog(this);
      }
    }

    		/// <summary>
    		/// The order matters. Lists are filled before the controls so selections have items.
    		/// Binding happens after filling, and _wasInitialized is set only afterwards so
    		/// fill-time events do not flag a rebuild.
    		/// </summary>
    		private void EditWebSettingsForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
        CenterToParent();

				InitiallyFillLists();
				FillItemToControls();

				// must bind here because DevExpress complains otherwise...

				webSettingsTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);

				_wasInitialized = true;
				// The UI refresh runs once filling is finished, so the auto-login enable rules see
				// the loaded users.
				PerformUpdateUI(null);
				updateCloudSyncInfo();
			}
		}

		
		private void EditWebSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Writes the settings back. The designer gives this button DialogResult.OK, so the form
		/// then closes with OK. Cancel skips writing entirely.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				FillControlsToItem();
			}
		}

		/// <summary>
		/// PerformUpdateUI runs first so the combo's enabled state follows the checkbox. Checking
		/// the box then jumps the selection to the first user.
		/// </summary>
		private void autoLoginUserCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			PerformUpdateUI(null);

			if (autoLoginUserCheckBox.Checked)
			{
			  autoLoginUserComboBox.SelectedIndex = 0;
			}
		}

    /// <summary>For the settings pages: a change that needs the website built again.</summary>
    public void MarkAsNeedRebuild(string reason)
    {
      markAsNeedRebuild(reason);
    }

    /// <summary>
    /// Ignored until Load has finished. After that, each call sets the flag and replaces the
    /// reason.
    /// </summary>
    private void markAsNeedRebuild(string reason)
    {
      if (!_wasInitialized) return;

      _needsRebuild = true;
      _needsRebuildReason = reason;
    }

    /// <summary>
    /// Any encoding selection made by the user after initialization flags a rebuild immediately,
    /// before OK is pressed.
    /// </summary>
    private void encodingComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (DesignMode) return;
      markAsNeedRebuild("Encoding wurde geändert.");
    }

    /// <summary>
    /// Toggling BOM writing flags a rebuild in the same way as an encoding change.
    /// </summary>
    private void writeBomCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      if (DesignMode) return;
      markAsNeedRebuild("BOM-Einstellung wurde geändert.");
    }

    /// <summary>
    /// The info icons only run a named online command through the host. They change no settings.
    /// </summary>
    private void cloudProjectInfoBox_Click(object sender, EventArgs e)
    {
      MainHost.Instance.ExecuteOnlineCommand("CloudProject", null);
    }

    private void backendSyncInfoBox_Click(object sender, EventArgs e)
    {
      MainHost.Instance.ExecuteOnlineCommand("ServerBackendSync", null);
    }

    private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
    {
        MainHost.Instance.ExecuteOnlineCommand("ProjectMonitorWithTaskBarBuddy", null);
    }

    /// <summary>
    /// Refreshes the enable rules and the sync label, so toggling the box shows or hides the sync
    /// times at once.
    /// </summary>
    private void isServerBackendModeCheckEdit_CheckedChanged(object sender, EventArgs e) {
      PerformUpdateUI(null);
      updateCloudSyncInfo();
    }

		/// <summary>
		/// Disposes the designer component container before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Wires the handlers this class relies on: auto-login CheckedChanged, encoding
		/// SelectedIndexChanged, BOM CheckedChanged, server-backend CheckedChanged, OK Click, Load,
		/// and the OK/Cancel dialog results.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditWebSettingsForm));
			this.webSettingsTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
			this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
			this.optionsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.myInfoSmallPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
			this.monitorProjectCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.generateRssFeedCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonOpenInternalQueues = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton();
			this.useSimplifiedMainTreeCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.useShopCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.userCanChangeLayoutCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.urlRewritingComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.autoLoginUserComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.autoLoginUserCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.cloudTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.syncInfosLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
			this.backendSyncInfoBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
			this.cloudProjectInfoBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
			this.isProjectLockCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.isCloudProjectCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.isServerBackendModeCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.imagesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.myGroupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.maxSmallImagesWithTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.maxImportImageWidthPixelTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.encodingTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl9 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.lineEncoding = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.compressHtmlFilesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.labelTextFileEncoding = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.optimizeHtmlCodeCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.compressCssInlineCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.compressJavaScriptInlineCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.compressJavaScriptFilesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.compressCssFilesCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.encodingComboBoxEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.writeBomCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.optionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monitorProjectCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.generateRssFeedCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.useSimplifiedMainTreeCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.useShopCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userCanChangeLayoutCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.urlRewritingComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLoginUserComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLoginUserCheckBox.Properties)).BeginInit();
			this.cloudTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
			this.myGroupControlForArrowDialogs1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backendSyncInfoBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cloudProjectInfoBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isProjectLockCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isCloudProjectCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isServerBackendModeCheckEdit.Properties)).BeginInit();
			this.imagesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
			this.myGroupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxSmallImagesWithTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxSmallImagesWithTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxImportImageWidthPixelTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxImportImageWidthPixelTextBox.Properties)).BeginInit();
			this.encodingTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
			this.groupControl9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.compressHtmlFilesCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optimizeHtmlCodeCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compressCssInlineCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptInlineCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptFilesCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compressCssFilesCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.encodingComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.writeBomCheckEdit.Properties)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// webSettingsTabPageSelectorControl
			// 
			this.webSettingsTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.webSettingsTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
			this.webSettingsTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
			this.webSettingsTabPageSelectorControl.Name = "webSettingsTabPageSelectorControl";
			this.webSettingsTabPageSelectorControl.Size = new System.Drawing.Size(192, 424);
			this.webSettingsTabPageSelectorControl.TabIndex = 0;
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(192, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.optionsTabPage;
			this.tabControl.Size = new System.Drawing.Size(408, 424);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.optionsTabPage,
			this.cloudTabPage,
			this.imagesTabPage,
			this.encodingTabPage});
			// 
			// optionsTabPage
			// 
			this.optionsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.optionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.optionsTabPage.Controls.Add(this.groupControl1);
			this.optionsTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.optionsTabPage.Name = "optionsTabPage";
			this.optionsTabPage.Size = new System.Drawing.Size(408, 424);
			this.optionsTabPage.Text = "Optionen";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.myInfoSmallPictureBox1);
			this.groupControl1.Controls.Add(this.monitorProjectCheckEdit);
			this.groupControl1.Controls.Add(this.generateRssFeedCheckEdit);
			this.groupControl1.Controls.Add(this.myLabelControl1);
			this.groupControl1.Controls.Add(this.buttonOpenInternalQueues);
			this.groupControl1.Controls.Add(this.useSimplifiedMainTreeCheckEdit);
			this.groupControl1.Controls.Add(this.useShopCheckEdit);
			this.groupControl1.Controls.Add(this.userCanChangeLayoutCheckEdit);
			this.groupControl1.Controls.Add(this.urlRewritingComboBox);
			this.groupControl1.Controls.Add(this.autoLoginUserComboBox);
			this.groupControl1.Controls.Add(this.autoLoginUserCheckBox);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(408, 424);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Optionen";
			// 
			// myInfoSmallPictureBox1
			// 
			this.myInfoSmallPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myInfoSmallPictureBox1.EnableOwnToolTip = true;
			this.myInfoSmallPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("myInfoSmallPictureBox1.Image")));
			this.myInfoSmallPictureBox1.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
			this.myInfoSmallPictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myInfoSmallPictureBox1.Location = new System.Drawing.Point(231, 157);
			this.myInfoSmallPictureBox1.Name = "myInfoSmallPictureBox1";
			this.myInfoSmallPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.myInfoSmallPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.myInfoSmallPictureBox1.TabIndex = 96;
			this.myInfoSmallPictureBox1.TabStop = false;
			this.myInfoSmallPictureBox1.ToolTipText = null;
			this.myInfoSmallPictureBox1.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
			// 
			// monitorProjectCheckEdit
			// 
			this.monitorProjectCheckEdit.Location = new System.Drawing.Point(31, 155);
			this.monitorProjectCheckEdit.Name = "monitorProjectCheckEdit";
			this.monitorProjectCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.monitorProjectCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.monitorProjectCheckEdit.Properties.AutoWidth = true;
			this.monitorProjectCheckEdit.Properties.Caption = "Projektzustand überwachen";
			this.monitorProjectCheckEdit.Size = new System.Drawing.Size(192, 19);
			this.monitorProjectCheckEdit.TabIndex = 95;
			// 
			// generateRssFeedCheckEdit
			// 
			this.generateRssFeedCheckEdit.Location = new System.Drawing.Point(31, 132);
			this.generateRssFeedCheckEdit.Name = "generateRssFeedCheckEdit";
			this.generateRssFeedCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.generateRssFeedCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.generateRssFeedCheckEdit.Properties.AutoWidth = true;
			this.generateRssFeedCheckEdit.Properties.Caption = "RSS-Feed erstellen";
			this.generateRssFeedCheckEdit.Size = new System.Drawing.Size(135, 19);
			this.generateRssFeedCheckEdit.TabIndex = 4;
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Appearance.Options.UseForeColor = true;
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(31, 258);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(79, 19);
			this.myLabelControl1.TabIndex = 8;
			this.myLabelControl1.Text = "URL-Rewrite:";
			// 
			// buttonOpenInternalQueues
			// 
			this.buttonOpenInternalQueues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOpenInternalQueues.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOpenInternalQueues.Appearance.Options.UseFont = true;
			this.buttonOpenInternalQueues.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOpenInternalQueues.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOpenInternalQueues.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOpenInternalQueues.Location = new System.Drawing.Point(31, 357);
			this.buttonOpenInternalQueues.Name = "buttonOpenInternalQueues";
			this.buttonOpenInternalQueues.Size = new System.Drawing.Size(114, 28);
			this.buttonOpenInternalQueues.TabIndex = 10;
			this.buttonOpenInternalQueues.Text = "Interne Listen";
			this.buttonOpenInternalQueues.ToolTip = "Strg+Alt+L im Hauptfenster";
			this.buttonOpenInternalQueues.WantDrawFocusRectangle = false;
			this.buttonOpenInternalQueues.Click += new System.EventHandler(this.buttonOpenInternalQueues_Click);
			// 
			// useSimplifiedMainTreeCheckEdit
			// 
			this.useSimplifiedMainTreeCheckEdit.Location = new System.Drawing.Point(31, 63);
			this.useSimplifiedMainTreeCheckEdit.Name = "useSimplifiedMainTreeCheckEdit";
			this.useSimplifiedMainTreeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.useSimplifiedMainTreeCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.useSimplifiedMainTreeCheckEdit.Properties.AutoWidth = true;
			this.useSimplifiedMainTreeCheckEdit.Properties.Caption = "Projektordner im Seitenbaum anzeigen";
			this.useSimplifiedMainTreeCheckEdit.Size = new System.Drawing.Size(260, 19);
			this.useSimplifiedMainTreeCheckEdit.TabIndex = 0;
			// 
			// useShopCheckEdit
			// 
			this.useShopCheckEdit.Location = new System.Drawing.Point(31, 109);
			this.useShopCheckEdit.Name = "useShopCheckEdit";
			this.useShopCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.useShopCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.useShopCheckEdit.Properties.AutoWidth = true;
			this.useShopCheckEdit.Properties.Caption = "Onlineshop-Funktionen verwenden";
			this.useShopCheckEdit.Size = new System.Drawing.Size(239, 19);
			this.useShopCheckEdit.TabIndex = 3;
			// 
			// userCanChangeLayoutCheckEdit
			// 
			this.userCanChangeLayoutCheckEdit.Location = new System.Drawing.Point(31, 86);
			this.userCanChangeLayoutCheckEdit.Name = "userCanChangeLayoutCheckEdit";
			this.userCanChangeLayoutCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.userCanChangeLayoutCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.userCanChangeLayoutCheckEdit.Properties.AutoWidth = true;
			this.userCanChangeLayoutCheckEdit.Properties.Caption = "Benutzer kann Layout wechseln und bearbeiten";
			this.userCanChangeLayoutCheckEdit.Size = new System.Drawing.Size(313, 19);
			this.userCanChangeLayoutCheckEdit.TabIndex = 2;
			// 
			// urlRewritingComboBox
			// 
			this.urlRewritingComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.urlRewritingComboBox.CueText = null;
			this.urlRewritingComboBox.DisplayMember = null;
			this.urlRewritingComboBox.Location = new System.Drawing.Point(56, 280);
			this.urlRewritingComboBox.Name = "urlRewritingComboBox";
			this.urlRewritingComboBox.Properties.AllowFocused = false;
			this.urlRewritingComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.urlRewritingComboBox.Properties.Appearance.Options.UseFont = true;
			this.urlRewritingComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.urlRewritingComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.urlRewritingComboBox.Properties.AutoHeight = false;
			this.urlRewritingComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.urlRewritingComboBox.Properties.DropDownRows = 20;
			this.urlRewritingComboBox.Properties.NullValuePrompt = null;
			this.urlRewritingComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.urlRewritingComboBox.Size = new System.Drawing.Size(320, 30);
			this.urlRewritingComboBox.TabIndex = 9;
			// 
			// autoLoginUserComboBox
			// 
			this.autoLoginUserComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.autoLoginUserComboBox.CueText = null;
			this.autoLoginUserComboBox.DisplayMember = null;
			this.autoLoginUserComboBox.Location = new System.Drawing.Point(56, 220);
			this.autoLoginUserComboBox.Name = "autoLoginUserComboBox";
			this.autoLoginUserComboBox.Properties.AllowFocused = false;
			this.autoLoginUserComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.autoLoginUserComboBox.Properties.Appearance.Options.UseFont = true;
			this.autoLoginUserComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.autoLoginUserComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.autoLoginUserComboBox.Properties.AutoHeight = false;
			this.autoLoginUserComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.autoLoginUserComboBox.Properties.DropDownRows = 20;
			this.autoLoginUserComboBox.Properties.NullValuePrompt = null;
			this.autoLoginUserComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.autoLoginUserComboBox.Size = new System.Drawing.Size(320, 30);
			this.autoLoginUserComboBox.TabIndex = 7;
			// 
			// autoLoginUserCheckBox
			// 
			this.autoLoginUserCheckBox.Location = new System.Drawing.Point(31, 194);
			this.autoLoginUserCheckBox.Name = "autoLoginUserCheckBox";
			this.autoLoginUserCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.autoLoginUserCheckBox.Properties.Appearance.Options.UseFont = true;
			this.autoLoginUserCheckBox.Properties.AutoWidth = true;
			this.autoLoginUserCheckBox.Properties.Caption = "&Keine Benutzerverwaltung, anmelden als:";
			this.autoLoginUserCheckBox.Size = new System.Drawing.Size(272, 19);
			this.autoLoginUserCheckBox.TabIndex = 6;
			this.autoLoginUserCheckBox.CheckedChanged += new System.EventHandler(this.autoLoginUserCheckBox_CheckedChanged);
			// 
			// cloudTabPage
			// 
			this.cloudTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.cloudTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.cloudTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
			this.cloudTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.cloudTabPage.Name = "cloudTabPage";
			this.cloudTabPage.Size = new System.Drawing.Size(408, 424);
			this.cloudTabPage.Text = "Cloud";
			// 
			// myGroupControlForArrowDialogs1
			// 
			this.myGroupControlForArrowDialogs1.Controls.Add(this.syncInfosLabel);
			this.myGroupControlForArrowDialogs1.Controls.Add(this.backendSyncInfoBox);
			this.myGroupControlForArrowDialogs1.Controls.Add(this.cloudProjectInfoBox);
			this.myGroupControlForArrowDialogs1.Controls.Add(this.isProjectLockCheckEdit);
			this.myGroupControlForArrowDialogs1.Controls.Add(this.isCloudProjectCheckEdit);
			this.myGroupControlForArrowDialogs1.Controls.Add(this.isServerBackendModeCheckEdit);
			this.myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
			this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
			this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(408, 424);
			this.myGroupControlForArrowDialogs1.TabIndex = 0;
			this.myGroupControlForArrowDialogs1.Text = "Cloud";
			// 
			// syncInfosLabel
			// 
			this.syncInfosLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.syncInfosLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.syncInfosLabel.Appearance.Options.UseFont = true;
			this.syncInfosLabel.Appearance.Options.UseForeColor = true;
			this.syncInfosLabel.Appearance.Options.UseTextOptions = true;
			this.syncInfosLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.syncInfosLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.syncInfosLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.syncInfosLabel.IsGrayed = true;
			this.syncInfosLabel.Location = new System.Drawing.Point(54, 131);
			this.syncInfosLabel.Margin = new System.Windows.Forms.Padding(0);
			this.syncInfosLabel.Name = "syncInfosLabel";
			this.syncInfosLabel.Size = new System.Drawing.Size(265, 68);
			this.syncInfosLabel.TabIndex = 3;
			this.syncInfosLabel.Text = "<INFOS>";
			this.syncInfosLabel.Visible = false;
			// 
			// backendSyncInfoBox
			// 
			this.backendSyncInfoBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.backendSyncInfoBox.EnableOwnToolTip = true;
			this.backendSyncInfoBox.Image = ((System.Drawing.Image)(resources.GetObject("backendSyncInfoBox.Image")));
			this.backendSyncInfoBox.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
			this.backendSyncInfoBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.backendSyncInfoBox.Location = new System.Drawing.Point(328, 111);
			this.backendSyncInfoBox.Name = "backendSyncInfoBox";
			this.backendSyncInfoBox.Size = new System.Drawing.Size(16, 16);
			this.backendSyncInfoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.backendSyncInfoBox.TabIndex = 95;
			this.backendSyncInfoBox.TabStop = false;
			this.backendSyncInfoBox.ToolTipText = null;
			this.backendSyncInfoBox.Click += new System.EventHandler(this.backendSyncInfoBox_Click);
			// 
			// cloudProjectInfoBox
			// 
			this.cloudProjectInfoBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cloudProjectInfoBox.EnableOwnToolTip = true;
			this.cloudProjectInfoBox.Image = ((System.Drawing.Image)(resources.GetObject("cloudProjectInfoBox.Image")));
			this.cloudProjectInfoBox.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
			this.cloudProjectInfoBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cloudProjectInfoBox.Location = new System.Drawing.Point(212, 65);
			this.cloudProjectInfoBox.Name = "cloudProjectInfoBox";
			this.cloudProjectInfoBox.Size = new System.Drawing.Size(16, 16);
			this.cloudProjectInfoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.cloudProjectInfoBox.TabIndex = 94;
			this.cloudProjectInfoBox.TabStop = false;
			this.cloudProjectInfoBox.ToolTipText = null;
			this.cloudProjectInfoBox.Click += new System.EventHandler(this.cloudProjectInfoBox_Click);
			// 
			// isProjectLockCheckEdit
			// 
			this.isProjectLockCheckEdit.Location = new System.Drawing.Point(31, 86);
			this.isProjectLockCheckEdit.Name = "isProjectLockCheckEdit";
			this.isProjectLockCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.isProjectLockCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.isProjectLockCheckEdit.Properties.AutoWidth = true;
			this.isProjectLockCheckEdit.Properties.Caption = "Lokale Mehrfachbearbeitung unterbinden";
			this.isProjectLockCheckEdit.Size = new System.Drawing.Size(277, 19);
			this.isProjectLockCheckEdit.TabIndex = 1;
			// 
			// isCloudProjectCheckEdit
			// 
			this.isCloudProjectCheckEdit.Location = new System.Drawing.Point(31, 63);
			this.isCloudProjectCheckEdit.Name = "isCloudProjectCheckEdit";
			this.isCloudProjectCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.isCloudProjectCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.isCloudProjectCheckEdit.Properties.AutoWidth = true;
			this.isCloudProjectCheckEdit.Properties.Caption = "Als Cloud-Projekt öffnen";
			this.isCloudProjectCheckEdit.Size = new System.Drawing.Size(173, 19);
			this.isCloudProjectCheckEdit.TabIndex = 0;
			// 
			// isServerBackendModeCheckEdit
			// 
			this.isServerBackendModeCheckEdit.Location = new System.Drawing.Point(31, 109);
			this.isServerBackendModeCheckEdit.Name = "isServerBackendModeCheckEdit";
			this.isServerBackendModeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.isServerBackendModeCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.isServerBackendModeCheckEdit.Properties.AutoWidth = true;
			this.isServerBackendModeCheckEdit.Properties.Caption = "[BETA] Synchronisieren über eigenen Server";
			this.isServerBackendModeCheckEdit.Size = new System.Drawing.Size(288, 19);
			this.isServerBackendModeCheckEdit.TabIndex = 2;
			this.isServerBackendModeCheckEdit.CheckedChanged += new System.EventHandler(this.isServerBackendModeCheckEdit_CheckedChanged);
			// 
			// imagesTabPage
			// 
			this.imagesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.imagesTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.imagesTabPage.Controls.Add(this.myGroupControl1);
			this.imagesTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.imagesTabPage.Name = "imagesTabPage";
			this.imagesTabPage.Size = new System.Drawing.Size(408, 424);
			this.imagesTabPage.Text = "Images";
			// 
			// myGroupControl1
			// 
			this.myGroupControl1.Controls.Add(this.maxSmallImagesWithTextEdit);
			this.myGroupControl1.Controls.Add(this.myLabelControl5);
			this.myGroupControl1.Controls.Add(this.maxImportImageWidthPixelTextBox);
			this.myGroupControl1.Controls.Add(this.myLabelControl4);
			this.myGroupControl1.Controls.Add(this.myLabelControl3);
			this.myGroupControl1.Controls.Add(this.myLabelControl2);
			this.myGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myGroupControl1.Location = new System.Drawing.Point(0, 0);
			this.myGroupControl1.Name = "myGroupControl1";
			this.myGroupControl1.Size = new System.Drawing.Size(408, 424);
			this.myGroupControl1.TabIndex = 0;
			this.myGroupControl1.Text = "Bilder";
			// 
			// maxSmallImagesWithTextEdit
			// 
			this.maxSmallImagesWithTextEdit.EditValue = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.maxSmallImagesWithTextEdit.Location = new System.Drawing.Point(152, 100);
			this.maxSmallImagesWithTextEdit.Name = "maxSmallImagesWithTextEdit";
			this.maxSmallImagesWithTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.maxSmallImagesWithTextEdit.Properties.Appearance.Options.UseFont = true;
			this.maxSmallImagesWithTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.maxSmallImagesWithTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.maxSmallImagesWithTextEdit.Properties.AutoHeight = false;
			this.maxSmallImagesWithTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.maxSmallImagesWithTextEdit.Properties.IsFloatValue = false;
			this.maxSmallImagesWithTextEdit.Properties.Mask.EditMask = "N00";
			this.maxSmallImagesWithTextEdit.Properties.MaxValue = new decimal(new int[] {
			4096,
			0,
			0,
			0});
			this.maxSmallImagesWithTextEdit.Properties.MinValue = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.maxSmallImagesWithTextEdit.Size = new System.Drawing.Size(80, 30);
			this.maxSmallImagesWithTextEdit.TabIndex = 4;
			this.maxSmallImagesWithTextEdit.Visible = false;
			// 
			// myLabelControl5
			// 
			this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl5.Appearance.Options.UseFont = true;
			this.myLabelControl5.Appearance.Options.UseForeColor = true;
			this.myLabelControl5.IsGrayed = false;
			this.myLabelControl5.Location = new System.Drawing.Point(241, 105);
			this.myLabelControl5.Name = "myLabelControl5";
			this.myLabelControl5.Size = new System.Drawing.Size(27, 19);
			this.myLabelControl5.TabIndex = 5;
			this.myLabelControl5.Text = "Pixel";
			this.myLabelControl5.Visible = false;
			// 
			// maxImportImageWidthPixelTextBox
			// 
			this.maxImportImageWidthPixelTextBox.EditValue = new decimal(new int[] {
			4096,
			0,
			0,
			0});
			this.maxImportImageWidthPixelTextBox.Location = new System.Drawing.Point(152, 63);
			this.maxImportImageWidthPixelTextBox.Name = "maxImportImageWidthPixelTextBox";
			this.maxImportImageWidthPixelTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.maxImportImageWidthPixelTextBox.Properties.Appearance.Options.UseFont = true;
			this.maxImportImageWidthPixelTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.maxImportImageWidthPixelTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.maxImportImageWidthPixelTextBox.Properties.AutoHeight = false;
			this.maxImportImageWidthPixelTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.maxImportImageWidthPixelTextBox.Properties.IsFloatValue = false;
			this.maxImportImageWidthPixelTextBox.Properties.Mask.EditMask = "N00";
			this.maxImportImageWidthPixelTextBox.Properties.MaxValue = new decimal(new int[] {
			4096,
			0,
			0,
			0});
			this.maxImportImageWidthPixelTextBox.Properties.MinValue = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.maxImportImageWidthPixelTextBox.Size = new System.Drawing.Size(80, 30);
			this.maxImportImageWidthPixelTextBox.TabIndex = 1;
			// 
			// myLabelControl4
			// 
			this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl4.Appearance.Options.UseFont = true;
			this.myLabelControl4.Appearance.Options.UseForeColor = true;
			this.myLabelControl4.IsGrayed = false;
			this.myLabelControl4.Location = new System.Drawing.Point(31, 105);
			this.myLabelControl4.Name = "myLabelControl4";
			this.myLabelControl4.Size = new System.Drawing.Size(113, 19);
			this.myLabelControl4.TabIndex = 3;
			this.myLabelControl4.Text = "Max. Breite \"klein\":";
			this.myLabelControl4.Visible = false;
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl3.Appearance.Options.UseFont = true;
			this.myLabelControl3.Appearance.Options.UseForeColor = true;
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(241, 68);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(27, 19);
			this.myLabelControl3.TabIndex = 2;
			this.myLabelControl3.Text = "Pixel";
			// 
			// myLabelControl2
			// 
			this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl2.Appearance.Options.UseFont = true;
			this.myLabelControl2.Appearance.Options.UseForeColor = true;
			this.myLabelControl2.IsGrayed = false;
			this.myLabelControl2.Location = new System.Drawing.Point(31, 68);
			this.myLabelControl2.Name = "myLabelControl2";
			this.myLabelControl2.Size = new System.Drawing.Size(113, 19);
			this.myLabelControl2.TabIndex = 0;
			this.myLabelControl2.Text = "Max. Importbreite:";
			// 
			// encodingTabPage
			// 
			this.encodingTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.encodingTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.encodingTabPage.Controls.Add(this.groupControl9);
			this.encodingTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.encodingTabPage.Name = "encodingTabPage";
			this.encodingTabPage.Size = new System.Drawing.Size(408, 424);
			this.encodingTabPage.Text = "Kodierung";
			// 
			// groupControl9
			// 
			this.groupControl9.Controls.Add(this.lineEncoding);
			this.groupControl9.Controls.Add(this.compressHtmlFilesCheckEdit);
			this.groupControl9.Controls.Add(this.labelTextFileEncoding);
			this.groupControl9.Controls.Add(this.optimizeHtmlCodeCheckBox);
			this.groupControl9.Controls.Add(this.compressCssInlineCheckEdit);
			this.groupControl9.Controls.Add(this.compressJavaScriptInlineCheckEdit);
			this.groupControl9.Controls.Add(this.compressJavaScriptFilesCheckEdit);
			this.groupControl9.Controls.Add(this.compressCssFilesCheckEdit);
			this.groupControl9.Controls.Add(this.encodingComboBoxEdit);
			this.groupControl9.Controls.Add(this.writeBomCheckEdit);
			this.groupControl9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl9.Location = new System.Drawing.Point(0, 0);
			this.groupControl9.Name = "groupControl9";
			this.groupControl9.Size = new System.Drawing.Size(408, 424);
			this.groupControl9.TabIndex = 0;
			this.groupControl9.Text = "Kodierung";
			// 
			// lineEncoding
			// 
			this.lineEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lineEncoding.Location = new System.Drawing.Point(31, 231);
			this.lineEncoding.Margin = new System.Windows.Forms.Padding(0);
			this.lineEncoding.Name = "lineEncoding";
			this.lineEncoding.Size = new System.Drawing.Size(345, 1);
			this.lineEncoding.TabIndex = 6;
			// 
			// compressHtmlFilesCheckEdit
			// 
			this.compressHtmlFilesCheckEdit.Location = new System.Drawing.Point(31, 141);
			this.compressHtmlFilesCheckEdit.Name = "compressHtmlFilesCheckEdit";
			this.compressHtmlFilesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.compressHtmlFilesCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.compressHtmlFilesCheckEdit.Properties.AutoWidth = true;
			this.compressHtmlFilesCheckEdit.Properties.Caption = "HTML-Dateien komprimieren";
			this.compressHtmlFilesCheckEdit.Size = new System.Drawing.Size(202, 19);
			this.compressHtmlFilesCheckEdit.TabIndex = 3;
			// 
			// labelTextFileEncoding
			// 
			this.labelTextFileEncoding.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelTextFileEncoding.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.labelTextFileEncoding.Appearance.Options.UseFont = true;
			this.labelTextFileEncoding.Appearance.Options.UseForeColor = true;
			this.labelTextFileEncoding.IsGrayed = false;
			this.labelTextFileEncoding.Location = new System.Drawing.Point(31, 255);
			this.labelTextFileEncoding.Name = "labelTextFileEncoding";
			this.labelTextFileEncoding.Size = new System.Drawing.Size(66, 19);
			this.labelTextFileEncoding.TabIndex = 7;
			this.labelTextFileEncoding.Text = "&Kodierung:";
			// 
			// optimizeHtmlCodeCheckBox
			// 
			this.optimizeHtmlCodeCheckBox.Location = new System.Drawing.Point(31, 63);
			this.optimizeHtmlCodeCheckBox.Name = "optimizeHtmlCodeCheckBox";
			this.optimizeHtmlCodeCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.optimizeHtmlCodeCheckBox.Properties.Appearance.Options.UseFont = true;
			this.optimizeHtmlCodeCheckBox.Properties.AutoWidth = true;
			this.optimizeHtmlCodeCheckBox.Properties.Caption = "HTML-Code optimieren";
			this.optimizeHtmlCodeCheckBox.Size = new System.Drawing.Size(168, 19);
			this.optimizeHtmlCodeCheckBox.TabIndex = 0;
			// 
			// compressCssInlineCheckEdit
			// 
			this.compressCssInlineCheckEdit.Location = new System.Drawing.Point(31, 167);
			this.compressCssInlineCheckEdit.Name = "compressCssInlineCheckEdit";
			this.compressCssInlineCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.compressCssInlineCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.compressCssInlineCheckEdit.Properties.AutoWidth = true;
			this.compressCssInlineCheckEdit.Properties.Caption = "Inline-CSS komprimieren";
			this.compressCssInlineCheckEdit.Size = new System.Drawing.Size(174, 19);
			this.compressCssInlineCheckEdit.TabIndex = 4;
			// 
			// compressJavaScriptInlineCheckEdit
			// 
			this.compressJavaScriptInlineCheckEdit.Location = new System.Drawing.Point(31, 193);
			this.compressJavaScriptInlineCheckEdit.Name = "compressJavaScriptInlineCheckEdit";
			this.compressJavaScriptInlineCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.compressJavaScriptInlineCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.compressJavaScriptInlineCheckEdit.Properties.AutoWidth = true;
			this.compressJavaScriptInlineCheckEdit.Properties.Caption = "Inline-JavaScript komprimieren";
			this.compressJavaScriptInlineCheckEdit.Size = new System.Drawing.Size(211, 19);
			this.compressJavaScriptInlineCheckEdit.TabIndex = 5;
			// 
			// compressJavaScriptFilesCheckEdit
			// 
			this.compressJavaScriptFilesCheckEdit.Location = new System.Drawing.Point(31, 115);
			this.compressJavaScriptFilesCheckEdit.Name = "compressJavaScriptFilesCheckEdit";
			this.compressJavaScriptFilesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.compressJavaScriptFilesCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.compressJavaScriptFilesCheckEdit.Properties.AutoWidth = true;
			this.compressJavaScriptFilesCheckEdit.Properties.Caption = "JavaScript-Dateien komprimieren";
			this.compressJavaScriptFilesCheckEdit.Size = new System.Drawing.Size(225, 19);
			this.compressJavaScriptFilesCheckEdit.TabIndex = 2;
			// 
			// compressCssFilesCheckEdit
			// 
			this.compressCssFilesCheckEdit.Location = new System.Drawing.Point(31, 89);
			this.compressCssFilesCheckEdit.Name = "compressCssFilesCheckEdit";
			this.compressCssFilesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.compressCssFilesCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.compressCssFilesCheckEdit.Properties.AutoWidth = true;
			this.compressCssFilesCheckEdit.Properties.Caption = "CSS-Dateien komprimieren";
			this.compressCssFilesCheckEdit.Size = new System.Drawing.Size(188, 19);
			this.compressCssFilesCheckEdit.TabIndex = 1;
			// 
			// encodingComboBoxEdit
			// 
			this.encodingComboBoxEdit.CueText = null;
			this.encodingComboBoxEdit.DisplayMember = null;
			this.encodingComboBoxEdit.Location = new System.Drawing.Point(105, 250);
			this.encodingComboBoxEdit.Name = "encodingComboBoxEdit";
			this.encodingComboBoxEdit.Properties.AllowFocused = false;
			this.encodingComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.encodingComboBoxEdit.Properties.Appearance.Options.UseFont = true;
			this.encodingComboBoxEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.encodingComboBoxEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.encodingComboBoxEdit.Properties.AutoHeight = false;
			this.encodingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.encodingComboBoxEdit.Properties.DropDownRows = 20;
			this.encodingComboBoxEdit.Properties.NullValuePrompt = null;
			this.encodingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.encodingComboBoxEdit.Size = new System.Drawing.Size(112, 30);
			this.encodingComboBoxEdit.TabIndex = 8;
			this.encodingComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.encodingComboBoxEdit_SelectedIndexChanged);
			// 
			// writeBomCheckEdit
			// 
			this.writeBomCheckEdit.Location = new System.Drawing.Point(224, 255);
			this.writeBomCheckEdit.Name = "writeBomCheckEdit";
			this.writeBomCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.writeBomCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.writeBomCheckEdit.Properties.AutoWidth = true;
			this.writeBomCheckEdit.Properties.Caption = "BOM schreiben";
			this.writeBomCheckEdit.Size = new System.Drawing.Size(117, 19);
			this.writeBomCheckEdit.TabIndex = 9;
			this.writeBomCheckEdit.CheckedChanged += new System.EventHandler(this.writeBomCheckEdit_CheckedChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(493, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 28);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(395, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 28);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 424);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(600, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// EditWebSettingsForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(600, 468);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.webSettingsTabPageSelectorControl);
			this.Controls.Add(this.formBottomPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditWebSettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Erweiterte Einstellungen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditWebSettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.EditWebSettingsForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.optionsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monitorProjectCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.generateRssFeedCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.useSimplifiedMainTreeCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.useShopCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userCanChangeLayoutCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.urlRewritingComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLoginUserComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLoginUserCheckBox.Properties)).EndInit();
			this.cloudTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
			this.myGroupControlForArrowDialogs1.ResumeLayout(false);
			this.myGroupControlForArrowDialogs1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.backendSyncInfoBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cloudProjectInfoBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.isProjectLockCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.isCloudProjectCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.isServerBackendModeCheckEdit.Properties)).EndInit();
			this.imagesTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
			this.myGroupControl1.ResumeLayout(false);
			this.myGroupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxSmallImagesWithTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxSmallImagesWithTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxImportImageWidthPixelTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxImportImageWidthPixelTextBox)).EndInit();
			this.encodingTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
			this.groupControl9.ResumeLayout(false);
			this.groupControl9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.compressHtmlFilesCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optimizeHtmlCodeCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compressCssInlineCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptInlineCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compressJavaScriptFilesCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compressCssFilesCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.encodingComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.writeBomCheckEdit.Properties)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Container for designer-created components, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl webSettingsTabPageSelectorControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage optionsTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit autoLoginUserCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit autoLoginUserComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage encodingTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl9;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit optimizeHtmlCodeCheckBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit encodingComboBoxEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit writeBomCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit userCanChangeLayoutCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelTextFileEncoding;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton buttonOpenInternalQueues;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit useSimplifiedMainTreeCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressJavaScriptFilesCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressCssFilesCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressHtmlFilesCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.General.LineUserControl lineEncoding;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit urlRewritingComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage imagesTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit maxImportImageWidthPixelTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit generateRssFeedCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressJavaScriptInlineCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit compressCssInlineCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit useShopCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage cloudTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit isCloudProjectCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit isServerBackendModeCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox cloudProjectInfoBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox backendSyncInfoBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox myInfoSmallPictureBox1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit monitorProjectCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit maxSmallImagesWithTextEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit isProjectLockCheckEdit;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl syncInfosLabel;
	}
}
