/*
 * Options page of the web settings dialog. It covers layout editing, the shop, the RSS feed, URL
 * rewriting, project monitoring and automatic login. The host calls InitiallyFillLists, which
 * fills the admin combo box, and FillItemToControls, which loads the project values and the
 * baselines. FillControlsToItem later compares the controls with those baselines and writes the
 * values back to the project, the shop, the URL rewriting store and the owner form. Initialize
 * must supply the owner first. DoUpdateUI keeps the enabled and visible state of the automatic
 * login controls consistent with the license and the admin list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.LicensingV16;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.TimePlanning;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeTaskBarBuddy;

namespace NorvoFen.Main.Project.Settings.WebSettings;

/// <summary>
/// Options page of the web settings dialog. FillItemToControls loads the project values and records
/// the starting RSS and monitoring states, and FillControlsToItem writes the values back.
/// </summary>
public class EditWebSettingsOptionsControl : DevExpressXtraUserControlBase
{
	/// <summary>
	/// Feed state at load. The current checkbox is compared with it on save to decide whether a
	/// delete request is set, cleared or left alone.
	/// </summary>
	private bool _initialRssActive;

	/// <summary>
	/// Monitoring state at load. The monitoring registration is changed on save only when the
	/// checkbox differs from this value.
	/// </summary>
	private bool _initialMonitorProject;

	/// <summary>
	/// Stays null until Initialize runs. FillControlsToItem writes the shop flags to it and may
	/// request a rebuild through it.
	/// </summary>
	private EditWebSettingsForm _owner;

	private IContainer components;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl myInfoSmallPictureBox1;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit monitorProjectCheckEdit;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit generateRssFeedCheckEdit;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit useShopCheckEdit;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit userCanChangeLayoutCheckEdit;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit autoLoginUserComboBox;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit autoLoginUserCheckBox;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit urlRewriteCheckBox;

	private ToolTip toolTip1;

	/// <summary>
	/// Read from MainHost on every access, so each method works on whatever project is current at
	/// that moment.
	/// </summary>
	private static WebProject webProject => MainHost.Instance.Project;

	private static ShopContext shopContext => MainHost.Instance.ShopContext;

	public EditWebSettingsOptionsControl()
	{
		InitializeComponent();
		// The license is not queried in the designer. Without the RSS export feature the option is
		// hidden.
		if (!DesignModeHelper.IsDesignMode && !LicenseManager.Instance.HasFeature(FeatureTypes.RssExport))
		{
			generateRssFeedCheckEdit.Visible = false;
		}
	}

	/// <summary>
	/// Must be called before FillControlsToItem, which sets the shop flags on the owner and may ask
	/// it for a rebuild.
	/// </summary>
	public void Initialize(EditWebSettingsForm owner)
	{
		_owner = owner;
	}

	/// <summary>
	/// Returns without changes in the designer, while the application is exiting, or when the
	/// update controller declines this update.
	/// </summary>
	public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
	{
		if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !base.UuiController.ShouldProcess(information))
		{
			return;
		}
		base.DoUpdateUI(information);
		if (LicenseManager.Instance.HasFeature(FeatureTypes.AutoAuthenticate))
		{
			// Both controls are enabled only when the admin list has entries. The combo box is
			// then narrowed to the checkbox state, so this last assignment decides the combo box.
			bool enabled = autoLoginUserComboBox.Properties.Items.Count > 0;
			autoLoginUserComboBox.Enabled = enabled;
			autoLoginUserCheckBox.Enabled = enabled;
			autoLoginUserComboBox.Enabled = autoLoginUserCheckBox.Checked;
		}
		else
		{
			// Without the auto-authenticate license the option is hidden completely rather than
			// disabled.
			autoLoginUserComboBox.Visible = false;
			autoLoginUserCheckBox.Visible = false;
		}
	}

	/// <summary>
	/// Admins are appended to the combo box without clearing it first, so the item list is built
	/// here once and only the selection is set later.
	/// </summary>
	public override void InitiallyFillLists()
	{
		base.InitiallyFillLists();
		// Only an admin gets the list of admins. For anyone else the combo box stays empty, and
		// DoUpdateUI then disables the option.
		if (!webProject.SettingsGeneral.CurrentUser.HasRole(UserRole.Admin))
		{
			return;
		}
		System.Collections.Generic.IEnumerable<NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement.WebUser> usersByRole = webProject.UserManager.GetUsersByRole(UserRole.Admin, UserRetrieveActiveMode.OnlyActive);
		if (usersByRole == null)
		{
			return;
		}
		foreach (NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement.WebUser item in usersByRole)
		{
			WebUserWrapper wrapper = new WebUserWrapper(item);
			autoLoginUserComboBox.Properties.Items.Add(wrapper);
			// This match uses ordinary case-sensitive string equality. FillItemToControls matches
			// the same name ignoring case.
			if (item.SamName == webProject.SettingsGeneral.AutoLogonUserName)
			{
				autoLoginUserComboBox.SelectedItem = wrapper;
			}
		}
		// If the stored logon name matched no active admin, the first admin is preselected so the
		// combo box never opens empty.
		if (autoLoginUserComboBox.SelectedItem == null && autoLoginUserComboBox.Properties.Items.Count > 0)
		{
			autoLoginUserComboBox.SelectedIndex = 0;
		}
	}

	public override void FillControlsToItem()
	{
		base.FillControlsToItem();
		// Ticking automatic login turns user management off for the project.
		webProject.SettingsGeneral.UserManagementDisabled = autoLoginUserCheckBox.Checked;
		WebUserWrapper selectedUser = (WebUserWrapper)autoLoginUserComboBox.SelectedItem;
		// With no selection the stored logon name becomes null.
		webProject.SettingsGeneral.AutoLogonUserName = ((selectedUser == null || EmptyHelper.IsNullOrEmpty(selectedUser.User)) ? null : selectedUser.User.SamName);
		// If the RSS checkbox is hidden for lack of a license, it still holds the value loaded in
		// FillItemToControls, so the stored option is written back unchanged.
		webProject.SettingsGeneral.RssGenerationOption = (generateRssFeedCheckEdit.Checked ? ProjectRssGenerationOption.Export : ProjectRssGenerationOption.None);
		// The delete request is raised only when the feed was on at load and is now off.
		// Re-enabling the feed clears the request. A feed that stays off leaves any earlier
		// request unchanged.
		if (_initialRssActive && !generateRssFeedCheckEdit.Checked)
		{
			RssHelper.SetWantDeleteRss(webProject, wantDelete: true);
		}
		else if (generateRssFeedCheckEdit.Checked)
		{
			RssHelper.SetWantDeleteRss(webProject, wantDelete: false);
		}
		// Monitoring is registered or removed only when the checkbox differs from its state at
		// load, so saving without touching it does nothing here.
		if (_initialMonitorProject != monitorProjectCheckEdit.Checked)
		{
			if (monitorProjectCheckEdit.Checked)
			{
				// The project is identified by the full path of its base folder. The same key is
				// used to unregister it and to query its state.
				TbbWebProjectHelper.EnsureProjectMonitored(webProject.BaseFolderPath.FullName);
				// The monitoring process is started only when it is configured to start
				// automatically. Otherwise the project is only registered.
				if (TbbMainHelper.AutoStartTaskBarBuddy)
				{
#pragma warning disable CS0618
                    // The start call is marked obsolete, so that warning is suppressed around it.
                    TbbProcessHelper.EnsureStarted();
#pragma warning restore CS0618
				}
			}
			else
			{
				TbbWebProjectHelper.EnsureProjectUnmonitored(webProject.BaseFolderPath.FullName);
			}
		}
		// Built from the shared shop context, so WantOnlineShop still reflects the setting stored
		// before this save. Example: the stored shop is on but the license is missing. The
		// checkbox then loads unticked, so ShopWasDeactivated becomes true.
		ShopSettingsController shopSettingsController = new ShopSettingsController(shopContext);
		// The controller still holds the stored shop setting, so comparing it with the checkbox
		// tells the owner whether this save turns the shop on or off.
		_owner.ShopWasActivated = !shopSettingsController.WantOnlineShop && useShopCheckEdit.Checked;
		_owner.ShopWasDeactivated = shopSettingsController.WantOnlineShop && !useShopCheckEdit.Checked;
		// Joining a single bool yields its text, such as "True". The two texts differ only if
		// writing the layout flag changes WantOnlineShop.
		string shopSettingTextBefore = string.Join(",", shopSettingsController.WantOnlineShop);
		// Written between the two reads of WantOnlineShop, so any effect of the layout flag on the
		// shop setting shows up in the comparison.
		webProject.SettingsGeneral.AllowChangingOfLayout = userCanChangeLayoutCheckEdit.Checked;
		string shopSettingTextAfter = string.Join(",", shopSettingsController.WantOnlineShop);
		if (shopSettingTextBefore != shopSettingTextAfter)
		{
			// The owner receives the reason text together with the rebuild request.
			_owner.MarkAsNeedRebuild("Kodierungs-Einstellungen wurden geändert.");
		}
		// URL rewriting settings are stored right away instead of through the project settings
		// object.
		new UrlRewritingSettings(webProject)
		{
			IsActive = urlRewriteCheckBox.Checked
		}.Store();
	}

	public override void FillItemToControls()
	{
		base.FillItemToControls();
		autoLoginUserCheckBox.Checked = webProject.SettingsGeneral.UserManagementDisabled;
		// Each combo item is cast to WebUserWrapper. The item whose account name equals the stored
		// logon name, ignoring case, is selected.
		autoLoginUserComboBox.SelectedIndex = MyXtraForm.FindListControlIndex(autoLoginUserComboBox, (object o) => string.Equals(webProject.SettingsGeneral.AutoLogonUserName, ((WebUserWrapper)o).User.SamName, StringComparison.OrdinalIgnoreCase));
		generateRssFeedCheckEdit.Checked = webProject.SettingsGeneral.RssGenerationOption == ProjectRssGenerationOption.Export;
		// Compared in FillControlsToItem to detect whether the feed was switched off.
		_initialRssActive = generateRssFeedCheckEdit.Checked;
		webProject.SettingsDynamic.Reload();
		monitorProjectCheckEdit.Checked = TbbWebProjectHelper.IsProjectMonitored(webProject.BaseFolderPath.FullName);
		// Baseline for the change check when saving.
		_initialMonitorProject = monitorProjectCheckEdit.Checked;
		userCanChangeLayoutCheckEdit.Checked = webProject.SettingsGeneral.AllowChangingOfLayout;
		((Control)useShopCheckEdit).Enabled = LicenseManager.Instance.HasFeature(FeatureTypes.Shopping);
		((CheckEdit)useShopCheckEdit).Checked = ((Control)useShopCheckEdit).Enabled && new ShopSettingsController(shopContext).WantOnlineShop;
		// A fresh settings object is read here. FillControlsToItem creates another one and stores
		// it.
		UrlRewritingSettings urlRewritingSettings = new UrlRewritingSettings(webProject);
		urlRewriteCheckBox.Checked = urlRewritingSettings.IsActive;
	}

	/// <summary>
	/// Runs on click, so the UI is refreshed first, and ticking the box preselects the first admin.
	/// </summary>
	private void autoLoginUserCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (!DesignModeHelper.IsDesignMode)
		{
			PerformUpdateUI(null);
			if (autoLoginUserCheckBox.Checked)
			{
				autoLoginUserComboBox.SelectedIndex = 0;
			}
		}
	}

	private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
	{
		// The info icon opens the online topic about project monitoring.
		MainHost.Instance.ExecuteOnlineCommand("ProjectMonitorWithTaskBarBuddy", null);
	}

	/// <summary>
	/// Attached to CheckedChanged, so it also refreshes the UI when FillItemToControls sets the
	/// checkbox from code, not only on a click.
	/// </summary>
	private void autoLoginUserCheckBox_CheckedChanged_1(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	/// <summary>
	/// Disposes the designer container, which owns the tooltip, and then lets the base class
	/// release the controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls in one column at the left edge. The combo box is indented under the
	/// automatic login checkbox. The tab order follows the vertical order. The automatic login
	/// checkbox gets two handlers: one for its Click event and one for CheckedChanged.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(EditWebSettingsOptionsControl));
		myInfoSmallPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
		monitorProjectCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
		generateRssFeedCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
		useShopCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
		userCanChangeLayoutCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
		autoLoginUserComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
		autoLoginUserCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
		urlRewriteCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
		toolTip1 = new ToolTip(components);
		((ISupportInitialize)monitorProjectCheckEdit.Properties).BeginInit();
		((ISupportInitialize)generateRssFeedCheckEdit.Properties).BeginInit();
		((ISupportInitialize)useShopCheckEdit.Properties).BeginInit();
		((ISupportInitialize)userCanChangeLayoutCheckEdit.Properties).BeginInit();
		((ISupportInitialize)autoLoginUserComboBox.Properties).BeginInit();
		((ISupportInitialize)autoLoginUserCheckBox.Properties).BeginInit();
		((ISupportInitialize)urlRewriteCheckBox.Properties).BeginInit();
		SuspendLayout();
		// 
		// myInfoSmallPictureBox1
		// 
		myInfoSmallPictureBox1.Cursor = Cursors.Hand;
		myInfoSmallPictureBox1.DrawImageSize = new Size(0, 0);
		myInfoSmallPictureBox1.ImageBackColor = Color.FromArgb(250, 250, 250);
		myInfoSmallPictureBox1.ImageForeColor = Color.FromArgb(106, 106, 106);
		myInfoSmallPictureBox1.Location = new Point(200, 94);
		myInfoSmallPictureBox1.Name = "myInfoSmallPictureBox1";
		myInfoSmallPictureBox1.Size = new Size(16, 16);
		myInfoSmallPictureBox1.SvgImage = (SvgImage)resources.GetObject("myInfoSmallPictureBox1.SvgImage");
		myInfoSmallPictureBox1.TabIndex = 5;
		myInfoSmallPictureBox1.Text = "mySimpleSvgPictureControl1";
		toolTip1.SetToolTip(myInfoSmallPictureBox1, "Weitere Informationen");
		myInfoSmallPictureBox1.Click += myInfoSmallPictureBox1_Click;
		// 
		// monitorProjectCheckEdit
		// 
		monitorProjectCheckEdit.Location = new Point(0, 92);
		monitorProjectCheckEdit.Name = "monitorProjectCheckEdit";
		monitorProjectCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		monitorProjectCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		monitorProjectCheckEdit.Properties.Appearance.Options.UseFont = true;
		monitorProjectCheckEdit.Properties.Appearance.Options.UseForeColor = true;
		monitorProjectCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		monitorProjectCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
		monitorProjectCheckEdit.Properties.AutoWidth = true;
		monitorProjectCheckEdit.Properties.Caption = "Projektzustand überwachen";
		monitorProjectCheckEdit.Size = new Size(193, 19);
		monitorProjectCheckEdit.TabIndex = 4;
		// 
		// generateRssFeedCheckEdit
		// 
		generateRssFeedCheckEdit.Location = new Point(0, 46);
		generateRssFeedCheckEdit.Name = "generateRssFeedCheckEdit";
		generateRssFeedCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		generateRssFeedCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		generateRssFeedCheckEdit.Properties.Appearance.Options.UseFont = true;
		generateRssFeedCheckEdit.Properties.Appearance.Options.UseForeColor = true;
		generateRssFeedCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		generateRssFeedCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
		generateRssFeedCheckEdit.Properties.AutoWidth = true;
		generateRssFeedCheckEdit.Properties.Caption = "RSS-Feed erstellen";
		generateRssFeedCheckEdit.Size = new Size(136, 19);
		generateRssFeedCheckEdit.TabIndex = 2;
		// 
		// useShopCheckEdit
		// 
		useShopCheckEdit.Location = new Point(0, 23);
		useShopCheckEdit.Name = "useShopCheckEdit";
		useShopCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		useShopCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		useShopCheckEdit.Properties.Appearance.Options.UseFont = true;
		useShopCheckEdit.Properties.Appearance.Options.UseForeColor = true;
		useShopCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		useShopCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
		useShopCheckEdit.Properties.AutoWidth = true;
		useShopCheckEdit.Properties.Caption = "Onlineshop-Funktionen verwenden";
		useShopCheckEdit.Size = new Size(240, 19);
		useShopCheckEdit.TabIndex = 1;
		// 
		// userCanChangeLayoutCheckEdit
		// 
		userCanChangeLayoutCheckEdit.Location = new Point(0, 0);
		userCanChangeLayoutCheckEdit.Name = "userCanChangeLayoutCheckEdit";
		userCanChangeLayoutCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		userCanChangeLayoutCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		userCanChangeLayoutCheckEdit.Properties.Appearance.Options.UseFont = true;
		userCanChangeLayoutCheckEdit.Properties.Appearance.Options.UseForeColor = true;
		userCanChangeLayoutCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		userCanChangeLayoutCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
		userCanChangeLayoutCheckEdit.Properties.AutoWidth = true;
		userCanChangeLayoutCheckEdit.Properties.Caption = "Benutzer kann Layout wechseln und bearbeiten";
		userCanChangeLayoutCheckEdit.Size = new Size(314, 19);
		userCanChangeLayoutCheckEdit.TabIndex = 0;
		// 
		// autoLoginUserComboBox
		// 
		autoLoginUserComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		((NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.ExtendedManagedCueComboBoxEdit)autoLoginUserComboBox).CueText = null;
		autoLoginUserComboBox.DisplayMember = null;
		autoLoginUserComboBox.Location = new Point(25, 158);
		autoLoginUserComboBox.Name = "autoLoginUserComboBox";
		autoLoginUserComboBox.Properties.AllowFocused = false;
		autoLoginUserComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		autoLoginUserComboBox.Properties.Appearance.Options.UseFont = true;
		autoLoginUserComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		autoLoginUserComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		autoLoginUserComboBox.Properties.AutoHeight = false;
		autoLoginUserComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		autoLoginUserComboBox.Properties.DropDownRows = 20;
		autoLoginUserComboBox.Properties.NullValuePrompt = null;
		autoLoginUserComboBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
		autoLoginUserComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
		autoLoginUserComboBox.Size = new Size(314, 30);
		autoLoginUserComboBox.TabIndex = 7;
		// 
		// autoLoginUserCheckBox
		// 
		autoLoginUserCheckBox.Location = new Point(0, 132);
		autoLoginUserCheckBox.Name = "autoLoginUserCheckBox";
		autoLoginUserCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		autoLoginUserCheckBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		autoLoginUserCheckBox.Properties.Appearance.Options.UseFont = true;
		autoLoginUserCheckBox.Properties.Appearance.Options.UseForeColor = true;
		autoLoginUserCheckBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		autoLoginUserCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		autoLoginUserCheckBox.Properties.AutoWidth = true;
		autoLoginUserCheckBox.Properties.Caption = "&Keine Benutzerverwaltung, anmelden als:";
		autoLoginUserCheckBox.Size = new Size(273, 19);
		autoLoginUserCheckBox.TabIndex = 6;
		autoLoginUserCheckBox.CheckedChanged += autoLoginUserCheckBox_CheckedChanged_1;
		autoLoginUserCheckBox.Click += autoLoginUserCheckBox_CheckedChanged;
		// 
		// urlRewriteCheckBox
		// 
		urlRewriteCheckBox.Location = new Point(0, 69);
		urlRewriteCheckBox.Name = "urlRewriteCheckBox";
		urlRewriteCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		urlRewriteCheckBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		urlRewriteCheckBox.Properties.Appearance.Options.UseFont = true;
		urlRewriteCheckBox.Properties.Appearance.Options.UseForeColor = true;
		urlRewriteCheckBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		urlRewriteCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		urlRewriteCheckBox.Properties.AutoWidth = true;
		urlRewriteCheckBox.Properties.Caption = "Apache-URL-Rewrite";
		urlRewriteCheckBox.Size = new Size(151, 19);
		urlRewriteCheckBox.TabIndex = 3;
		// 
		// EditWebSettingsOptionsControl
		// 
		base.Appearance.BackColor = Color.Transparent;
		base.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
		base.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		base.Appearance.Options.UseBackColor = true;
		base.Appearance.Options.UseFont = true;
		base.Appearance.Options.UseForeColor = true;
		base.AutoScaleMode = AutoScaleMode.None;
		Controls.Add(myInfoSmallPictureBox1);
		Controls.Add(monitorProjectCheckEdit);
		Controls.Add(urlRewriteCheckBox);
		Controls.Add(generateRssFeedCheckEdit);
		Controls.Add(useShopCheckEdit);
		Controls.Add(userCanChangeLayoutCheckEdit);
		Controls.Add(autoLoginUserComboBox);
		Controls.Add(autoLoginUserCheckBox);
		Name = "EditWebSettingsOptionsControl";
		Size = new Size(339, 319);
		((ISupportInitialize)monitorProjectCheckEdit.Properties).EndInit();
		((ISupportInitialize)generateRssFeedCheckEdit.Properties).EndInit();
		((ISupportInitialize)useShopCheckEdit.Properties).EndInit();
		((ISupportInitialize)userCanChangeLayoutCheckEdit.Properties).EndInit();
		((ISupportInitialize)autoLoginUserComboBox.Properties).EndInit();
		((ISupportInitialize)autoLoginUserCheckBox.Properties).EndInit();
		((ISupportInitialize)urlRewriteCheckBox.Properties).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
