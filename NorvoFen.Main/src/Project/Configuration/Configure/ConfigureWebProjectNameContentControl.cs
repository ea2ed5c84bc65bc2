/*
 * Settings page that shows and edits a web project's name, slogan and site-wide visibility
 * options. FillItemToControls loads the check boxes and text fields from the current project's
 * global attributes, its general settings, the licence version and the texturizer values.
 * FillControlsToItem writes the same keys back. The change handlers wired in InitializeComponent
 * flag the owner form for a rebuild and call PerformUpdateUI, which reaches DoUpdateUI and updates
 * the enabled state of the text fields. Initialize must supply the owner before those handlers can
 * run.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using JetBrains.Annotations;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Texturizing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using EltaTor.Common;

namespace NorvoFen.Main.Project.Configuration.Configure {
  public class ConfigureWebProjectNameContentControl :
	DevExpressXtraUserControlBase {
	#region -  Felder  -

	/// <summary>
	/// Stays null until Initialize runs. Setting Checked or Text in FillItemToControls can raise
	/// the wired change handlers, so Initialize has to run before values are loaded.
	/// </summary>
	private ConfigureWebProjectForm _owner = null;

	private MySimpleSvgPictureControl mySimpleSvgPictureControl2;
	private MyCheckEdit checkBoxSearchFieldVisible;
	private MyCheckEdit showCopyrightCheckEdit;
	private MyCheckEdit checkBoxLogoVisible;
	private MyCheckEdit showNorvoFenFooterLinkCheckEdit;
	private MyTextEdit webNameSloganTextBox;
	private MyCheckEdit checkBoxWebsiteNameVisible;
	private MyTextEdit WebsiteNameTextBox;
	/// <summary>
	/// Info icon beside the typographic formatting checkbox. FillItemToControls hides the two
	/// together when the texturizer feature is off.
	/// </summary>
	private MySimpleSvgPictureControl texturizeInfoBox;
	private MyCheckEdit texturizeCheckEdit;
	private MyCheckEdit autoDarkModeCheckEdit;
	/// <summary>
	/// Info icon beside the auto dark mode checkbox. Clicking it runs the "Auto-Dark-Mode" online
	/// command.
	/// </summary>
	private MySimpleSvgPictureControl mySimpleSvgPictureControl1;
	/// <summary>
	/// Created with the components container as its owner, so Dispose releases it along with that
	/// container.
	/// </summary>
	private ToolTip toolTip1;
	private System.ComponentModel.IContainer components = null;

	#endregion

	#region -  Konstruktion  -

	/// <summary>
	/// Only builds the child controls. Values are loaded later through FillItemToControls, and the
	/// owner is supplied through Initialize.
	/// </summary>
	public ConfigureWebProjectNameContentControl() {
	  InitializeComponent();
	}	// public ConfigureWebProjectNameContentControl()

	/// <summary>
	/// Must be called before any change event fires, because the handlers call markAsNeedRebuild on
	/// the owner.
	/// </summary>
	public void Initialize(ConfigureWebProjectForm owner) {
	  _owner = owner;
	}	// public void Initialize(ConfigureWebProjectForm owner)
	#endregion

	#region -  Projekt  -

	public override void DoUpdateUI(UpdateUIInformation information) {
	  // Skips the refresh in the designer, while the application is shutting down, or when the
	  // controller filters this update; the base refresh then does not run either.
	  if (DesignModeHelper.IsDesignMode ||
		  MainHost.Instance.IsExiting ||
		  !UuiController.ShouldProcess(information))
		return;

	  base.DoUpdateUI(information);

	  // The name and slogan fields are only editable while the name is set to be shown. This runs
	  // after every change through PerformUpdateUI, so the enabled state follows the checkbox.
	  WebsiteNameTextBox.Enabled = checkBoxWebsiteNameVisible.Checked;
	  webNameSloganTextBox.Enabled = checkBoxWebsiteNameVisible.Checked;
	}	// public override void DoUpdateUI()

	#region -  Allgemein  -

	[UsedImplicitly]
	public override void FillItemToControls() {
	  base.FillItemToControls();

	  // Reads the project from the MainHost singleton, the same project that FillControlsToItem
	  // writes to.
	  var project = MainHost.Instance.Project;
	  var attributeManager = project.AttributeManager;

	  // --- NorvoFen-Footerlink ---

	  if (LicenseManager.Instance.CurrentVersion.VersionType == VersionTypes.Billigst) {
		showNorvoFenFooterLinkCheckEdit.Enabled = false;
		showNorvoFenFooterLinkCheckEdit.Checked = true;

		// This picture control is the info icon beside the credit checkbox; clicking it opens the
		// licence-limit dialog, so it is only shown while the checkbox is locked.
		mySimpleSvgPictureControl2.Visible = true;
	  }	// if (LicenseManager.Instance.CurrentVersion.VersionType == VersionTypes.Billigst)
	  else {
		showNorvoFenFooterLinkCheckEdit.Enabled = true;
		showNorvoFenFooterLinkCheckEdit.Checked =
		  project.SettingsGeneral.NorvoFenFooterLinkVisible;

		mySimpleSvgPictureControl2.Visible = false;
	  }	// else if (LicenseManager.Instance.CurrentVersion.VersionType == VersionTypes.Billigst)

	  // --- Sonstiges ---

	  WebsiteNameTextBox.Text = attributeManager.
		GetGlobalAttribute("web_name", "", true, true);
	  // Text is shown exactly as stored; trimming only happens on save. A stored " Shop " appears
	  // with its spaces until the page is saved once.
	  webNameSloganTextBox.Text = attributeManager.
		GetGlobalAttribute("web_name_slogan", "", true, true);
	  checkBoxLogoVisible.Checked = attributeManager.
		GetGlobalAttribute("show_web_logo", "", true, true).ToBoolean();
	  checkBoxWebsiteNameVisible.Checked = attributeManager.
		GetGlobalAttribute("show_web_name", "", true, true).ToBoolean();
	  checkBoxSearchFieldVisible.Checked = attributeManager.
		GetGlobalAttribute("search_field_visible", "", true, true).ToBoolean();
	  showCopyrightCheckEdit.Checked = attributeManager.
		GetGlobalAttribute("show_copyright", "", true, true).ToBoolean();
	  autoDarkModeCheckEdit.Checked = attributeManager.
		GetGlobalAttribute("autodarkmode", "", true, true).ToBoolean();

	  // --- Texturizing ---

	  var texturizerHelper = new TexturizerHelper(project);
	  // A new helper is built for each load and save; only WantApply is read from the values it
	  // returns.
	  var texturizerValues = texturizerHelper.GetValues();
	  texturizeCheckEdit.Checked = texturizerValues.WantApply;

	  // Hides the typographic formatting option and its info icon when the feature is off. The
	  // checkbox value is still loaded above and saved in FillControlsToItem.
	  if (!TexturizerHelper.IsEnabled) {
		texturizeCheckEdit.Visible = false;
		texturizeInfoBox.Visible = false;
	  }
	}	// public override void FillItemToControls()

	/// <summary>
	/// Mirrors FillItemToControls key for key. A key renamed in only one of the two methods breaks
	/// the round trip, and the field then loads a value it never saved.
	/// </summary>
	public override void FillControlsToItem() {
	  base.FillControlsToItem();

	  var project = MainHost.Instance.Project;
	  var attributeManager = project.AttributeManager;

	  // Name and slogan are stored trimmed, so " Shop " and "Shop" count as the same value. The
	  // IfModified setters write only when the value differs from the stored one.
	  attributeManager.SetGlobalAttributeIfModified("web_name", WebsiteNameTextBox.Text.Trim());
	  attributeManager.SetGlobalAttributeIfModified(
		"web_name_slogan", webNameSloganTextBox.Text.Trim());
	  // Booleans are written as lowercase invariant strings ("true"/"false"), independent of the
	  // UI culture, so the same text is stored on every machine.
	  attributeManager.SetGlobalAttributeIfModified(
		"show_web_logo", checkBoxLogoVisible.Checked.ToString(CultureInfo.InvariantCulture).
		ToLowerInvariant());
	  attributeManager.SetGlobalAttributeIfModified(
		"show_web_name", checkBoxWebsiteNameVisible.Checked.ToString(CultureInfo.InvariantCulture).
		ToLowerInvariant());
	  attributeManager.SetGlobalAttributeIfModified(
		"search_field_visible", checkBoxSearchFieldVisible.Checked.ToString(CultureInfo.InvariantCulture).
		ToLowerInvariant());
	  attributeManager.SetGlobalAttributeIfModified(
		"autodarkmode", autoDarkModeCheckEdit.Checked.ToString(CultureInfo.InvariantCulture).
		ToLowerInvariant());
	  attributeManager.SetGlobalAttributeIfModified(
		"show_copyright", showCopyrightCheckEdit.Checked.ToString(CultureInfo.InvariantCulture).
		ToLowerInvariant());
	  // Unlike the attributes above, this is assigned directly, not through an IfModified setter.
	  project.SettingsGeneral.NorvoFenFooterLinkVisible = showNorvoFenFooterLinkCheckEdit.Checked;

	  var texturizerHelper = new TexturizerHelper(project);
	  // Writes a new values model that sets only WantApply.
	  texturizerHelper.SetValues(new TexturizerValuesModel {
		WantApply = texturizeCheckEdit.Checked
	  });
	}	// public override void FillControlsToItem()

	private void WebsiteNameTextBox_EditValueChanged([UsedImplicitly] object sender,
													 [UsedImplicitly] EventArgs e) {
	  // Every change event flags the project for rebuilding with a reason text, then refreshes the
	  // enabled state of the controls.
	  _owner.markAsNeedRebuild("Website-Name wurde geändert.");
	  PerformUpdateUI();
	}	// private void WebsiteNameTextBox_EditValueChanged()

	private void webNameSloganTextBox_EditValueChanged([UsedImplicitly] object sender,
													   [UsedImplicitly] EventArgs e) {
	  _owner.markAsNeedRebuild("Website-Slogan wurde geändert.");
	  PerformUpdateUI();
	}	// private void webNameSloganTextBox_EditValueChanged()

	/// <summary>
	/// Unchecking disables both text fields through DoUpdateUI. Their text is kept and
	/// FillControlsToItem still saves it.
	/// </summary>
	private void checkBoxWebsiteNameVisible_CheckedChanged([UsedImplicitly] object sender,
														   [UsedImplicitly] EventArgs e) {
	  _owner.markAsNeedRebuild("Sichtbarkeit von Website-Name/-Slogan wurde geändert.");
	  PerformUpdateUI();
	}	// private void checkBoxWebsiteNameVisible_CheckedChanged()

	private void checkBoxSearchFieldVisible_CheckedChanged([UsedImplicitly] object sender,
														   [UsedImplicitly] EventArgs e) {
	  _owner.markAsNeedRebuild("Suchfeld-Sichtbarkeit wurde geändert.");
	  PerformUpdateUI();
	}	// private void checkBoxSearchFieldVisible_CheckedChanged()

	/// <summary>
	/// Wired to the Click event of mySimpleSvgPictureControl2, the info icon beside the footer-link
	/// checkbox; no control carries this handler's name.
	/// </summary>
	private void norvoFenFooterLinkPictureBox_Click([UsedImplicitly] object sender,
														[UsedImplicitly] EventArgs e) {
	  // The dialog is disposed after it closes because it is created for each click.
	  using (var messageForm = new LicenseLimitExeededMessageBoxForm()) {
		// Modal: execution waits here until the dialog closes. The control is passed as owner so
		// the dialog sits in front of it.
		messageForm.ShowDialog(this);
	  }	// using (var messageForm = new LicenseLimitExeededMessageBoxForm())
	}	// private void norvoFenFooterLinkPictureBox_Click()

	/// <summary>
	/// While the checkbox is disabled in the limited licence version the user cannot toggle it.
	/// Only the Checked assignment in FillItemToControls can change it then.
	/// </summary>
	private void ShowNorvoFenFooterLinkCheckEdit_CheckedChanged([UsedImplicitly] object sender,
																	[UsedImplicitly] EventArgs e) {
	  _owner.markAsNeedRebuild("Feld \"Erstellt mit NorvoFen\" anzeigen' wurde geändert.");
	  PerformUpdateUI();
	}	// private void ShowNorvoFenFooterLinkCheckEdit_CheckedChanged()
	#endregion

	#region -  Typografie  -

	/// <summary>
	/// Opens the related online command only; no rebuild is flagged and no setting changes.
	/// </summary>
	private void texturizeInfoBox_Click(object sender, EventArgs e) {
	  MainHost.Instance.ExecuteOnlineCommand("Texturize-Project");
	}	// private void texturizeInfoBox_Click()
	#endregion

	#region -  Automatischer Dunkelmodus  -

	private void mySimpleSvgPictureControl1_Click(object sender, EventArgs e) {
	  MainHost.Instance.ExecuteOnlineCommand("Auto-Dark-Mode");
	}	// private void mySimpleSvgPictureControl1_Click()

	/// <summary>
	/// The closing PerformUpdateUI only refreshes the name and slogan enabled state. This checkbox
	/// itself is not enabled or disabled by DoUpdateUI.
	/// </summary>
	private void autoDarkModeCheckEdit_CheckedChanged([UsedImplicitly] object sender,
													  [UsedImplicitly] EventArgs e) {
	  _owner.markAsNeedRebuild("Feld \"Automatischer Dunkelmodus\" wurde geändert.");
	  PerformUpdateUI();

	}	// private void autoDarkModeCheckEdit_CheckedChanged()
	#endregion
	#endregion

	#region -  Komponenten-Designer  -

	/// <summary>
	/// The components container holds the tooltip. The child editors are in Controls and are
	/// disposed by the base class along with the control.
	/// </summary>
	protected override void Dispose(bool disposing) {
	  if (disposing && components != null) {
		components.Dispose();
	  }
	  base.Dispose(disposing);
	}	// protected override void Dispose()

	private void InitializeComponent() {
	  components = new System.ComponentModel.Container();
	  var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureWebProjectNameContentControl));
	  mySimpleSvgPictureControl2 = new MySimpleSvgPictureControl();
	  checkBoxSearchFieldVisible = new MyCheckEdit();
	  showCopyrightCheckEdit = new MyCheckEdit();
	  checkBoxLogoVisible = new MyCheckEdit();
	  showNorvoFenFooterLinkCheckEdit = new MyCheckEdit();
	  webNameSloganTextBox = new MyTextEdit();
	  checkBoxWebsiteNameVisible = new MyCheckEdit();
	  WebsiteNameTextBox = new MyTextEdit();
	  texturizeInfoBox = new MySimpleSvgPictureControl();
	  texturizeCheckEdit = new MyCheckEdit();
	  autoDarkModeCheckEdit = new MyCheckEdit();
	  mySimpleSvgPictureControl1 = new MySimpleSvgPictureControl();
	  toolTip1 = new ToolTip(components);
	  ((System.ComponentModel.ISupportInitialize)checkBoxSearchFieldVisible.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)showCopyrightCheckEdit.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)checkBoxLogoVisible.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)showNorvoFenFooterLinkCheckEdit.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)webNameSloganTextBox).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)webNameSloganTextBox.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)checkBoxWebsiteNameVisible.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)WebsiteNameTextBox).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)WebsiteNameTextBox.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)texturizeCheckEdit.Properties).BeginInit();
	  ((System.ComponentModel.ISupportInitialize)autoDarkModeCheckEdit.Properties).BeginInit();
	  SuspendLayout();
	  //
	  // mySimpleSvgPictureControl2
	  //
	  mySimpleSvgPictureControl2.Cursor = Cursors.Hand;
	  mySimpleSvgPictureControl2.DrawImageSize = new Size(0, 0);
	  mySimpleSvgPictureControl2.ImageBackColor = Color.FromArgb(250, 250, 250);
	  mySimpleSvgPictureControl2.ImageForeColor = Color.FromArgb(106, 106, 106);
	  mySimpleSvgPictureControl2.Location = new Point(258, 232);
	  mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
	  mySimpleSvgPictureControl2.Size = new Size(16, 16);
	  mySimpleSvgPictureControl2.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("mySimpleSvgPictureControl2.SvgImage");
	  mySimpleSvgPictureControl2.TabIndex = 9;
	  mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
	  toolTip1.SetToolTip(mySimpleSvgPictureControl2, "Weitere Informationen");
	  mySimpleSvgPictureControl2.Click += norvoFenFooterLinkPictureBox_Click;
	  //
	  // checkBoxSearchFieldVisible
	  //
	  checkBoxSearchFieldVisible.Location = new Point(0, 142);
	  checkBoxSearchFieldVisible.Name = "checkBoxSearchFieldVisible";
	  checkBoxSearchFieldVisible.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  checkBoxSearchFieldVisible.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  checkBoxSearchFieldVisible.Properties.Appearance.Options.UseFont = true;
	  checkBoxSearchFieldVisible.Properties.Appearance.Options.UseForeColor = true;
	  checkBoxSearchFieldVisible.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  checkBoxSearchFieldVisible.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  checkBoxSearchFieldVisible.Properties.AutoWidth = true;
	  checkBoxSearchFieldVisible.Properties.Caption = "Suchfeld anzeigen";
	  checkBoxSearchFieldVisible.Size = new Size(133, 19);
	  checkBoxSearchFieldVisible.TabIndex = 4;
	  checkBoxSearchFieldVisible.CheckedChanged += checkBoxSearchFieldVisible_CheckedChanged;
	  //
	  // showCopyrightCheckEdit
	  //
	  showCopyrightCheckEdit.Location = new Point(0, 206);
	  showCopyrightCheckEdit.Name = "showCopyrightCheckEdit";
	  showCopyrightCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  showCopyrightCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  showCopyrightCheckEdit.Properties.Appearance.Options.UseFont = true;
	  showCopyrightCheckEdit.Properties.Appearance.Options.UseForeColor = true;
	  showCopyrightCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  showCopyrightCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  showCopyrightCheckEdit.Properties.AutoWidth = true;
	  showCopyrightCheckEdit.Properties.Caption = "Copyright anzeigen";
	  showCopyrightCheckEdit.Size = new Size(143, 19);
	  showCopyrightCheckEdit.TabIndex = 7;
	  //
	  // checkBoxLogoVisible
	  //
	  checkBoxLogoVisible.Location = new Point(0, 0);
	  checkBoxLogoVisible.Name = "checkBoxLogoVisible";
	  checkBoxLogoVisible.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  checkBoxLogoVisible.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  checkBoxLogoVisible.Properties.Appearance.Options.UseFont = true;
	  checkBoxLogoVisible.Properties.Appearance.Options.UseForeColor = true;
	  checkBoxLogoVisible.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  checkBoxLogoVisible.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  checkBoxLogoVisible.Properties.AutoWidth = true;
	  checkBoxLogoVisible.Properties.Caption = "Logo anzeigen";
	  checkBoxLogoVisible.Size = new Size(113, 19);
	  checkBoxLogoVisible.TabIndex = 0;
	  //
	  // showNorvoFenFooterLinkCheckEdit
	  //
	  showNorvoFenFooterLinkCheckEdit.Location = new Point(0, 230);
	  showNorvoFenFooterLinkCheckEdit.Name = "showNorvoFenFooterLinkCheckEdit";
	  showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  showNorvoFenFooterLinkCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Options.UseFont = true;
	  showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Options.UseForeColor = true;
	  showNorvoFenFooterLinkCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  showNorvoFenFooterLinkCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  showNorvoFenFooterLinkCheckEdit.Properties.AutoWidth = true;
	  showNorvoFenFooterLinkCheckEdit.Properties.Caption = "\"Erstellt mit NorvoFen\" anzeigen";
	  showNorvoFenFooterLinkCheckEdit.Size = new Size(247, 19);
	  showNorvoFenFooterLinkCheckEdit.TabIndex = 8;
	  showNorvoFenFooterLinkCheckEdit.CheckedChanged += ShowNorvoFenFooterLinkCheckEdit_CheckedChanged;
	  //
	  // webNameSloganTextBox
	  //
	  webNameSloganTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
	  webNameSloganTextBox.CueText = "Ein kurzer Slogan";
	  webNameSloganTextBox.Location = new Point(25, 89);
	  webNameSloganTextBox.Name = "webNameSloganTextBox";
	  webNameSloganTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  webNameSloganTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  webNameSloganTextBox.Properties.Appearance.Options.UseFont = true;
	  webNameSloganTextBox.Properties.Appearance.Options.UseForeColor = true;
	  webNameSloganTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  webNameSloganTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  webNameSloganTextBox.Properties.AutoHeight = false;
	  webNameSloganTextBox.Properties.NullValuePrompt = null;
	  webNameSloganTextBox.Properties.ShowNullValuePrompt =
		DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue |
		DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
	  webNameSloganTextBox.Size = new Size(378, 30);
	  webNameSloganTextBox.TabIndex = 3;
	  webNameSloganTextBox.EditValueChanged += webNameSloganTextBox_EditValueChanged;
	  //
	  // checkBoxWebsiteNameVisible
	  //
	  checkBoxWebsiteNameVisible.Location = new Point(0, 26);
	  checkBoxWebsiteNameVisible.Name = "checkBoxWebsiteNameVisible";
	  checkBoxWebsiteNameVisible.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  checkBoxWebsiteNameVisible.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  checkBoxWebsiteNameVisible.Properties.Appearance.Options.UseFont = true;
	  checkBoxWebsiteNameVisible.Properties.Appearance.Options.UseForeColor = true;
	  checkBoxWebsiteNameVisible.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  checkBoxWebsiteNameVisible.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  checkBoxWebsiteNameVisible.Properties.AutoWidth = true;
	  checkBoxWebsiteNameVisible.Properties.Caption = "Website-Name anzeigen:";
	  checkBoxWebsiteNameVisible.Size = new Size(176, 19);
	  checkBoxWebsiteNameVisible.TabIndex = 1;
	  checkBoxWebsiteNameVisible.CheckedChanged += checkBoxWebsiteNameVisible_CheckedChanged;
	  //
	  // WebsiteNameTextBox
	  //
	  WebsiteNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
	  WebsiteNameTextBox.CueText = "Name";
	  WebsiteNameTextBox.Location = new Point(25, 52);
	  WebsiteNameTextBox.Name = "WebsiteNameTextBox";
	  WebsiteNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  WebsiteNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  WebsiteNameTextBox.Properties.Appearance.Options.UseFont = true;
	  WebsiteNameTextBox.Properties.Appearance.Options.UseForeColor = true;
	  WebsiteNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  WebsiteNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  WebsiteNameTextBox.Properties.AutoHeight = false;
	  WebsiteNameTextBox.Properties.NullValuePrompt = null;
	  WebsiteNameTextBox.Properties.ShowNullValuePrompt =
		DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue |
		DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
	  WebsiteNameTextBox.Size = new Size(378, 30);
	  WebsiteNameTextBox.TabIndex = 2;
	  WebsiteNameTextBox.EditValueChanged += WebsiteNameTextBox_EditValueChanged;
	  //
	  // texturizeInfoBox
	  //
	  texturizeInfoBox.Cursor = Cursors.Hand;
	  texturizeInfoBox.DrawImageSize = new Size(0, 0);
	  texturizeInfoBox.ImageBackColor = Color.FromArgb(250, 250, 250);
	  texturizeInfoBox.ImageForeColor = Color.FromArgb(106, 106, 106);
	  texturizeInfoBox.Location = new Point(310, 256);
	  texturizeInfoBox.Name = "texturizeInfoBox";
	  texturizeInfoBox.Size = new Size(16, 16);
	  texturizeInfoBox.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("texturizeInfoBox.SvgImage");
	  texturizeInfoBox.TabIndex = 11;
	  texturizeInfoBox.Text = "mySimpleSvgPictureControl1";
	  toolTip1.SetToolTip(texturizeInfoBox, "Weitere Informationen");
	  texturizeInfoBox.Click += texturizeInfoBox_Click;
	  //
	  // texturizeCheckEdit
	  //
	  texturizeCheckEdit.Location = new Point(0, 254);
	  texturizeCheckEdit.Name = "texturizeCheckEdit";
	  texturizeCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  texturizeCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  texturizeCheckEdit.Properties.Appearance.Options.UseFont = true;
	  texturizeCheckEdit.Properties.Appearance.Options.UseForeColor = true;
	  texturizeCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  texturizeCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  texturizeCheckEdit.Properties.AutoWidth = true;
	  texturizeCheckEdit.Properties.Caption = "Texte typografisch formatieren (falls möglich)";
	  texturizeCheckEdit.Size = new Size(297, 19);
	  texturizeCheckEdit.TabIndex = 10;
	  //
	  // autoDarkModeCheckEdit
	  //
	  autoDarkModeCheckEdit.Location = new Point(0, 165);
	  autoDarkModeCheckEdit.Name = "autoDarkModeCheckEdit";
	  autoDarkModeCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  autoDarkModeCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  autoDarkModeCheckEdit.Properties.Appearance.Options.UseFont = true;
	  autoDarkModeCheckEdit.Properties.Appearance.Options.UseForeColor = true;
	  autoDarkModeCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
	  autoDarkModeCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
	  autoDarkModeCheckEdit.Properties.AutoWidth = true;
	  autoDarkModeCheckEdit.Properties.Caption = "Automatischer Dunkelmodus für veröffentlichte Website";
	  autoDarkModeCheckEdit.Size = new Size(367, 19);
	  autoDarkModeCheckEdit.TabIndex = 5;
	  autoDarkModeCheckEdit.CheckedChanged += autoDarkModeCheckEdit_CheckedChanged;
	  //
	  // mySimpleSvgPictureControl1
	  //
	  mySimpleSvgPictureControl1.Cursor = Cursors.Hand;
	  mySimpleSvgPictureControl1.DrawImageSize = new Size(0, 0);
	  mySimpleSvgPictureControl1.ImageBackColor = Color.FromArgb(250, 250, 250);
	  mySimpleSvgPictureControl1.ImageForeColor = Color.FromArgb(106, 106, 106);
	  mySimpleSvgPictureControl1.Location = new Point(380, 167);
	  mySimpleSvgPictureControl1.Name = "mySimpleSvgPictureControl1";
	  mySimpleSvgPictureControl1.Size = new Size(16, 16);
	  mySimpleSvgPictureControl1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("mySimpleSvgPictureControl1.SvgImage");
	  mySimpleSvgPictureControl1.TabIndex = 6;
	  mySimpleSvgPictureControl1.Text = "mySimpleSvgPictureControl1";
	  toolTip1.SetToolTip(mySimpleSvgPictureControl1, "Weitere Informationen");
	  mySimpleSvgPictureControl1.Click += mySimpleSvgPictureControl1_Click;
	  //
	  // ConfigureWebProjectNameContentControl
	  //
	  Appearance.BackColor = Color.Transparent;
	  Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
	  Appearance.ForeColor = Color.FromArgb(79, 79, 79);
	  Appearance.Options.UseBackColor = true;
	  Appearance.Options.UseFont = true;
	  Appearance.Options.UseForeColor = true;
	  AutoScaleMode = AutoScaleMode.None;
	  Controls.Add(mySimpleSvgPictureControl1);
	  Controls.Add(texturizeInfoBox);
	  Controls.Add(autoDarkModeCheckEdit);
	  Controls.Add(texturizeCheckEdit);
	  Controls.Add(mySimpleSvgPictureControl2);
	  Controls.Add(checkBoxSearchFieldVisible);
	  Controls.Add(showCopyrightCheckEdit);
	  Controls.Add(checkBoxLogoVisible);
	  Controls.Add(showNorvoFenFooterLinkCheckEdit);
	  Controls.Add(webNameSloganTextBox);
	  Controls.Add(checkBoxWebsiteNameVisible);
	  Controls.Add(WebsiteNameTextBox);
	  Name = "ConfigureWebProjectNameContentControl";
	  Size = new Size(403, 277);
	  ((System.ComponentModel.ISupportInitialize)checkBoxSearchFieldVisible.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)showCopyrightCheckEdit.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)checkBoxLogoVisible.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)showNorvoFenFooterLinkCheckEdit.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)webNameSloganTextBox.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)webNameSloganTextBox).EndInit();
	  ((System.ComponentModel.ISupportInitialize)checkBoxWebsiteNameVisible.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)WebsiteNameTextBox.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)WebsiteNameTextBox).EndInit();
	  ((System.ComponentModel.ISupportInitialize)texturizeCheckEdit.Properties).EndInit();
	  ((System.ComponentModel.ISupportInitialize)autoDarkModeCheckEdit.Properties).EndInit();
	  ResumeLayout(false);
	  PerformLayout();
	}	// private void InitializeComponent()
	#endregion
  }	// public class ConfigureWebProjectNameContentControl
}	// namespace NorvoFen.Main.Project.Configuration.Configure
