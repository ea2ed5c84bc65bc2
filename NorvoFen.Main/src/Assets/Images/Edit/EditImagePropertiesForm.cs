/*
 * Edits a WebImageAsset in a dialog whose three content controls (name, file, advanced) sit on tab
 * pages chosen through an arrow list box. The form forwards each step to all three controls in the
 * same order: list filling, item-to-controls, controls-to-item and UI updates. On load it fills
 * lists, then controls. On OK it writes the controls back, assigns a missing object ID, validates,
 * and may ask the main window's preview to rerun its SEO check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Assets.Images.Edit;

public class EditImagePropertiesForm : DevExpressXtraFormBase
{
	/// <summary>
	/// True only while Load runs InitiallyFillLists and FillItemToControls.
	/// </summary>
	internal bool _isDuringFill { get; set; }
	private MySimpleButton buttonCancel;
	private MySimpleButton buttonOK;

	private MyArrowImageListBoxWithPaddingControl imagePropertiesTabPageSelectorControl;
	private MyHelperXtraTabControl tabControl;
	private MyHelperXtraTabPage appearanceSettingsTabPage;
	private MyGroupControlForArrowDialogs groupControl1;
	private MyHelperXtraTabPage settingsTabPage;
	private MyGroupControlForArrowDialogs groupControl2;
	private MyHelperXtraTabPage locationTabPage;
	private MyGroupControlForArrowDialogs groupControl3;
	private FormBottomPanel formBottomPanel1;
	private FormTopHorizontalLine formTopHorizontalLine;
	private EditImagePropertiesNameContentControl nameContent;
	private EditImagePropertiesFileContentControl fileContent;
	private EditImagePropertiesAdvancedContentControl advancedContent;

	public EditImagePropertiesForm()
	{
		InitializeComponent();

		// In design mode the content controls get no handlers and no Initialize call. Otherwise
		// any control's NeedUpdateUI triggers a form update, which in turn updates all three
		// controls.
		if (!DesignModeHelper.IsDesignMode)
		{
			nameContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(null); };
			fileContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(null); };
			advancedContent.NeedUpdateUI += (a, b) => { PerformUpdateUI(null); };

			nameContent.Initialize(this);
			fileContent.Initialize(this);
			advancedContent.Initialize(this);
		}
	}

	public WebImageAsset ImageAsset { get; set; }

	protected override void InitiallyFillLists()
	{
		base.InitiallyFillLists();

		nameContent.InitiallyFillLists();
		fileContent.InitiallyFillLists();
		advancedContent.InitiallyFillLists();
	}

	protected override void FillControlsToItem()
	{
		base.FillControlsToItem();

		bool needReRunSeoCheck = false;

		nameContent.FillControlsToItem();
		fileContent.FillControlsToItem();
		advancedContent.FillControlsToItem();

		// ImageAsset must be set before OK is clicked, since it is dereferenced here. A null or
		// empty ObjectID gets a generated ID and forces the SEO rerun.
		if (string.IsNullOrEmpty(ImageAsset.ObjectID))
		{
			needReRunSeoCheck = true;
			ImageAsset.ObjectID = MainHost.Instance.Project.AssetManager.GenerateAssetObjectID(ImageAsset);
		}

		// The short-circuit skips reading DidChangeSomething once the flag is true. Changes in
		// fileContent never trigger the rerun.
		needReRunSeoCheck = needReRunSeoCheck || nameContent.DidChangeSomething;
		needReRunSeoCheck = needReRunSeoCheck || advancedContent.DidChangeSomething;

		if (needReRunSeoCheck)
		{
			var mf = MainHost.Instance.ApplicationContext.MainForm as MainForm;
			// AsyncInvoke defers the notification. The null-conditional chain drops it if the tab
			// control or preview is absent.
			mf.AsyncInvoke(() => mf?.AreaTabControl?.PreviewControl?.NotifyReRunSeoCheck("ImageProperties"));
		}
	}

	protected override void FillItemToControls()
	{
		base.FillItemToControls();

		nameContent.FillItemToControls();
		fileContent.FillItemToControls();
		advancedContent.FillItemToControls();
	}

	public override void DoUpdateUI(UpdateUIInformation information)
	{
		// Updates are skipped in design mode, while the host is exiting, or when UuiController
		// rejects the information.
		if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
		{
			base.DoUpdateUI(information);

			nameContent.PerformUpdateUI(null);
			fileContent.PerformUpdateUI(null);
			advancedContent.PerformUpdateUI(null);
		}
	}

	private void ImageEditForm_Load(object sender, EventArgs e)
	{
		CenterToParent();

		_isDuringFill = true;
		InitiallyFillLists();
		FillItemToControls();
		_isDuringFill = false;

		// The tab events and list box binding are connected only after the controls are filled.
		ConnectTabControlInitializingEvents(tabControl);
		imagePropertiesTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);

		PerformUpdateUI(null);
	}

	private void ImagePropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
	{
	}

	private void buttonOK_Click(object sender, EventArgs e)
	{
		try
		{
			// The controls are written into the asset before validation, so a failed validation
			// still leaves those changes on ImageAsset.
			FillControlsToItem();

			ImageAsset.Validate(true);
		}
		catch (ValidationException)
		{
			// buttonOK carries DialogResult.OK. Resetting to None keeps the dialog open before the
			// exception is rethrown.
			DialogResult = DialogResult.None;
			throw;
		}
	}

	private void EditFilePropertiesFormNew_InitializeTabPage(object sender, InitializeTabPageEventArgs e)
	{
		// Only the "Datei" page runs the file content's tab initialization, under a wait cursor.
		if (e.TabPage == locationTabPage)
			using (new WaitCursor(this))
			{
				fileContent.NotifyInitializeTabPage();
				PerformUpdateUI(null);
			}
	}

	public void NotifyOutputFileNameChanged()
	{
		fileContent.NotifyOutputFileNameChanged();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}

	private IContainer components = null;

	/// <summary>
	/// The selector is docked left, the tab control fills the rest, and OK and Cancel serve as
	/// AcceptButton and CancelButton. Load, FormClosing and InitializeTabPage are wired here.
	/// </summary>
	private void InitializeComponent()
	{
		imagePropertiesTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
		tabControl = new MyHelperXtraTabControl();
		appearanceSettingsTabPage = new MyHelperXtraTabPage();
		groupControl1 = new MyGroupControlForArrowDialogs();
		nameContent = new EditImagePropertiesNameContentControl();
		locationTabPage = new MyHelperXtraTabPage();
		groupControl3 = new MyGroupControlForArrowDialogs();
		fileContent = new EditImagePropertiesFileContentControl();
		settingsTabPage = new MyHelperXtraTabPage();
		groupControl2 = new MyGroupControlForArrowDialogs();
		advancedContent = new EditImagePropertiesAdvancedContentControl();
		formBottomPanel1 = new FormBottomPanel();
		buttonOK = new MySimpleButton();
		buttonCancel = new MySimpleButton();
		formTopHorizontalLine = new FormTopHorizontalLine();
		((ISupportInitialize)imagePropertiesTabPageSelectorControl).BeginInit();
		((ISupportInitialize)tabControl).BeginInit();
		tabControl.SuspendLayout();
		appearanceSettingsTabPage.SuspendLayout();
		((ISupportInitialize)groupControl1).BeginInit();
		groupControl1.SuspendLayout();
		locationTabPage.SuspendLayout();
		((ISupportInitialize)groupControl3).BeginInit();
		groupControl3.SuspendLayout();
		settingsTabPage.SuspendLayout();
		((ISupportInitialize)groupControl2).BeginInit();
		groupControl2.SuspendLayout();
		formBottomPanel1.SuspendLayout();
		SuspendLayout();
		// 
		// imagePropertiesTabPageSelectorControl
		// 
		imagePropertiesTabPageSelectorControl.Dock = DockStyle.Left;
		imagePropertiesTabPageSelectorControl.Location = new Point(0, 1);
		imagePropertiesTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
		imagePropertiesTabPageSelectorControl.Name = "imagePropertiesTabPageSelectorControl";
		imagePropertiesTabPageSelectorControl.Size = new Size(141, 461);
		imagePropertiesTabPageSelectorControl.TabIndex = 0;
		// 
		// tabControl
		// 
		tabControl.Dock = DockStyle.Fill;
		tabControl.Location = new Point(141, 1);
		tabControl.Name = "tabControl";
		tabControl.SelectedTabPage = appearanceSettingsTabPage;
		tabControl.Size = new Size(511, 461);
		tabControl.TabIndex = 0;
		tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { appearanceSettingsTabPage, locationTabPage, settingsTabPage });
		// 
		// appearanceSettingsTabPage
		// 
		appearanceSettingsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
		appearanceSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
		appearanceSettingsTabPage.Controls.Add(groupControl1);
		appearanceSettingsTabPage.Margin = new Padding(0);
		appearanceSettingsTabPage.Name = "appearanceSettingsTabPage";
		appearanceSettingsTabPage.Size = new Size(511, 461);
		appearanceSettingsTabPage.Text = "Name";
		// 
		// groupControl1
		// 
		groupControl1.Controls.Add(nameContent);
		groupControl1.Dock = DockStyle.Fill;
		groupControl1.Location = new Point(0, 0);
		groupControl1.Name = "groupControl1";
		groupControl1.Size = new Size(511, 461);
		groupControl1.TabIndex = 0;
		groupControl1.Text = "Name";
		// 
		// nameContent
		// 
		nameContent.Appearance.BackColor = Color.Transparent;
		nameContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
		nameContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		nameContent.Appearance.Options.UseBackColor = true;
		nameContent.Appearance.Options.UseFont = true;
		nameContent.Appearance.Options.UseForeColor = true;
		nameContent.AutoScrollPositionX = 0;
		nameContent.AutoScrollPositionY = 0;
		nameContent.Dock = DockStyle.Fill;
		nameContent.Location = new Point(40, 37);
		nameContent.Name = "nameContent";
		nameContent.Size = new Size(430, 383);
		nameContent.TabIndex = 8;
		// 
		// locationTabPage
		// 
		locationTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
		locationTabPage.Appearance.PageClient.Options.UseBackColor = true;
		locationTabPage.Controls.Add(groupControl3);
		locationTabPage.Margin = new Padding(0);
		locationTabPage.Name = "locationTabPage";
		locationTabPage.Size = new Size(478, 461);
		locationTabPage.Text = "Datei";
		// 
		// groupControl3
		// 
		groupControl3.Controls.Add(fileContent);
		groupControl3.Dock = DockStyle.Fill;
		groupControl3.Location = new Point(0, 0);
		groupControl3.Name = "groupControl3";
		groupControl3.Size = new Size(478, 461);
		groupControl3.TabIndex = 1;
		groupControl3.Text = "Datei";
		// 
		// fileContent
		// 
		fileContent.Appearance.BackColor = Color.Transparent;
		fileContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
		fileContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		fileContent.Appearance.Options.UseBackColor = true;
		fileContent.Appearance.Options.UseFont = true;
		fileContent.Appearance.Options.UseForeColor = true;
		fileContent.AutoScrollPositionX = 0;
		fileContent.AutoScrollPositionY = 0;
		fileContent.Dock = DockStyle.Fill;
		fileContent.Location = new Point(40, 37);
		fileContent.Name = "fileContent";
		fileContent.Size = new Size(397, 383);
		fileContent.TabIndex = 18;
		// 
		// settingsTabPage
		// 
		settingsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
		settingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
		settingsTabPage.Controls.Add(groupControl2);
		settingsTabPage.Margin = new Padding(0);
		settingsTabPage.Name = "settingsTabPage";
		settingsTabPage.Size = new Size(478, 461);
		settingsTabPage.Tag = "";
		settingsTabPage.Text = "Einstellungen";
		// 
		// groupControl2
		// 
		groupControl2.Controls.Add(advancedContent);
		groupControl2.Dock = DockStyle.Fill;
		groupControl2.Location = new Point(0, 0);
		groupControl2.Name = "groupControl2";
		groupControl2.Size = new Size(478, 461);
		groupControl2.TabIndex = 0;
		groupControl2.Text = "Weiteres";
		// 
		// advancedContent
		// 
		advancedContent.Appearance.BackColor = Color.Transparent;
		advancedContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
		advancedContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
		advancedContent.Appearance.Options.UseBackColor = true;
		advancedContent.Appearance.Options.UseFont = true;
		advancedContent.Appearance.Options.UseForeColor = true;
		advancedContent.AutoScrollPositionX = 0;
		advancedContent.AutoScrollPositionY = 0;
		advancedContent.Dock = DockStyle.Fill;
		advancedContent.Location = new Point(40, 37);
		advancedContent.Name = "advancedContent";
		advancedContent.Size = new Size(397, 383);
		advancedContent.TabIndex = 8;
		// 
		// formBottomPanel1
		// 
		formBottomPanel1.Controls.Add(buttonOK);
		formBottomPanel1.Controls.Add(buttonCancel);
		formBottomPanel1.Dock = DockStyle.Bottom;
		formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
		formBottomPanel1.Location = new Point(0, 462);
		formBottomPanel1.Name = "formBottomPanel1";
		formBottomPanel1.Size = new Size(652, 44);
		formBottomPanel1.TabIndex = 1;
		// 
		// buttonOK
		// 
		buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
		buttonOK.Appearance.Options.UseFont = true;
		buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		buttonOK.AppearanceDisabled.Options.UseForeColor = true;
		buttonOK.DialogResult = DialogResult.OK;
		buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
		buttonOK.InternalCaptionOffset = new Point(0, 0);
		buttonOK.InternalImageOffset = new Point(0, 0);
		buttonOK.Location = new Point(447, 8);
		buttonOK.Name = "buttonOK";
		buttonOK.Size = new Size(93, 26);
		buttonOK.TabIndex = 0;
		buttonOK.Text = "OK";
		buttonOK.WantDrawFocusRectangle = true;
		buttonOK.Click += buttonOK_Click;
		// 
		// buttonCancel
		// 
		buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
		buttonCancel.Appearance.Options.UseFont = true;
		buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
		buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
		buttonCancel.DialogResult = DialogResult.Cancel;
		buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
		buttonCancel.InternalCaptionOffset = new Point(0, 0);
		buttonCancel.InternalImageOffset = new Point(0, 0);
		buttonCancel.Location = new Point(545, 8);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Size = new Size(93, 26);
		buttonCancel.TabIndex = 1;
		buttonCancel.Text = "ABBRECHEN";
		buttonCancel.WantDrawFocusRectangle = true;
		// 
		// formTopHorizontalLine
		// 
		formTopHorizontalLine.Dock = DockStyle.Top;
		formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
		formTopHorizontalLine.Location = new Point(0, 0);
		formTopHorizontalLine.Name = "formTopHorizontalLine";
		formTopHorizontalLine.Size = new Size(652, 1);
		formTopHorizontalLine.TabIndex = 3;
		// 
		// EditImagePropertiesForm
		// 
		AcceptButton = buttonOK;
		Appearance.BackColor = Color.FromArgb(250, 250, 250);
		Appearance.ForeColor = Color.FromArgb(54, 59, 67);
		Appearance.Options.UseBackColor = true;
		Appearance.Options.UseFont = true;
		Appearance.Options.UseForeColor = true;
		AutoScaleMode = AutoScaleMode.None;
		CancelButton = buttonCancel;
		ClientSize = new Size(652, 506);
		Controls.Add(tabControl);
		Controls.Add(imagePropertiesTabPageSelectorControl);
		Controls.Add(formBottomPanel1);
		Controls.Add(formTopHorizontalLine);
		Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		MinimumSize = new Size(590, 460);
		Name = "EditImagePropertiesForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Eigenschaften";
		InitializeTabPage += EditFilePropertiesFormNew_InitializeTabPage;
		FormClosing += ImagePropertiesForm_FormClosing;
		Load += ImageEditForm_Load;
		((ISupportInitialize)imagePropertiesTabPageSelectorControl).EndInit();
		((ISupportInitialize)tabControl).EndInit();
		tabControl.ResumeLayout(false);
		appearanceSettingsTabPage.ResumeLayout(false);
		((ISupportInitialize)groupControl1).EndInit();
		groupControl1.ResumeLayout(false);
		locationTabPage.ResumeLayout(false);
		((ISupportInitialize)groupControl3).EndInit();
		groupControl3.ResumeLayout(false);
		settingsTabPage.ResumeLayout(false);
		((ISupportInitialize)groupControl2).EndInit();
		groupControl2.ResumeLayout(false);
		formBottomPanel1.ResumeLayout(false);
		ResumeLayout(false);
	}
}
