/*
 * Edits a WebUser in a modal dialog whose tabs each host a content control, and the form passes
 * every lifecycle step on to those controls in a fixed order. On load it fills lists, copies the
 * item into the controls, binds the left selector list to the tab control and refreshes the UI. A
 * NeedUpdateUI event from any content control triggers a form-wide refresh. That refresh enables
 * OK only when the user content reports it can accept. On OK the controls are written back and
 * User is validated before group memberships are written, so User must be set before OK is
 * pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.UserManagement.User {
	public class UserEditForm : DevExpressXtraFormBase {
		private MySimpleButton buttonOK;
		private MySimpleButton buttonCancel;
		private MyHelperXtraTabControl xtraTabControl1;
		private MyHelperXtraTabPage userTabPage;
		private MyHelperXtraTabPage optionsTabPage;
		private MyHelperXtraTabPage informationTabPage;
		private MyHelperXtraTabPage groupsTabPage;
		private FormBottomPanel formBottomPanel1;
		private MyArrowImageListBoxWithPaddingControl optionsTabPageSelectorControl;
		private MyGroupControlForArrowDialogs myGroupControl1;
		private MyGroupControlForArrowDialogs myGroupControl2;
		private UserEditUserContentControl userContent;
		private MyGroupControlForArrowDialogs myGroupControl3;
		private MyGroupControlForArrowDialogs myGroupControl4;
		private FormTopHorizontalLine formTopHorizontalLine;
		private UserEditOptionsContentControl optionsContent;
		private UserEditInformationContentControl informationContent;
		private UserEditGroupsContentControl groupsContent;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		public UserEditForm() {
			InitializeComponent();
			
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;

			if (!DesignModeHelper.IsDesignMode) {
				// The information tab is dropped at runtime, yet its content control is still
				// wired and initialized below, so its fill and update calls still run.
				xtraTabControl1.TabPages.Remove(informationTabPage);
				optionsContent.NeedUpdateUI += delegate(object a, EventArgs b) { PerformUpdateUI(); };
				userContent.NeedUpdateUI += delegate(object a, EventArgs b) { PerformUpdateUI(); };
				informationContent.NeedUpdateUI += delegate(object a, EventArgs b) { PerformUpdateUI(); };
				groupsContent.NeedUpdateUI += delegate(object a, EventArgs b) { PerformUpdateUI(); };

				optionsContent.Initialize(this);
				userContent.Initialize(this);
				informationContent.Initialize(this);
				groupsContent.Initialize(this);
			}
		}

		public WebUser User { get; set; }

		public override void DoUpdateUI(UpdateUIInformation information) {
			if (DesignModeHelper.IsDesignMode)
				return;
			if (MainHost.Instance.IsExiting)
				return;
			// Refreshes that the UuiController declines are skipped before any content control is
			// touched.
			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);
			optionsContent.PerformUpdateUI();
			userContent.PerformUpdateUI();
			informationContent.PerformUpdateUI();
			groupsContent.PerformUpdateUI();

			// Evaluated after every content control has refreshed, so CanOK sees their current
			// state.
			buttonOK.Enabled = userContent.CanOK();
		}

		protected override void InitiallyFillLists() {
			base.InitiallyFillLists();
			optionsContent.InitiallyFillLists();
			userContent.InitiallyFillLists();
			informationContent.InitiallyFillLists();
			groupsContent.InitiallyFillLists();
		}

		protected override void FillItemToControls() {
			base.FillItemToControls();
			optionsContent.FillItemToControls();
			userContent.FillItemToControls();
			informationContent.FillItemToControls();
			groupsContent.FillItemToControls();
		}

		protected override void FillControlsToItem() {
			base.FillControlsToItem();
			optionsContent.FillControlsToItem();
			userContent.FillControlsToItem();
			informationContent.FillControlsToItem();

			// Runs after the other three tabs have written their values and before groups are
			// written, so an exception here leaves the groups content unwritten.
			User.Validate(true);

			groupsContent.FillControlsToItem();
		}

		private void userEditForm_Load(object sender, EventArgs e) {
			if (!DesignModeHelper.IsDesignMode) {
				CenterToParent();

				// Lists are filled first so that FillItemToControls can select values from
				// populated lists.
				InitiallyFillLists();
				FillItemToControls();

				// Binding after the controls are filled makes the selector list start on the user
				// tab chosen in the designer.
				optionsTabPageSelectorControl.EffectiveListBox.BindToTabControl(xtraTabControl1);
				PerformUpdateUI();
			}
		}

		private void userEditForm_FormClosing(object sender, FormClosingEventArgs e) {
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			try {
				FillControlsToItem();
			} catch (ValidationException) {
				// buttonOK carries DialogResult.OK, which would close the dialog, so resetting it
				// keeps the form open for correction; the rethrow passes the error on to the
				// caller's handler.
				DialogResult = DialogResult.None;
				throw;
			}
		}

		private void UserEditForm_Shown(object sender, EventArgs e) {
			userContent.NotifyShown();
		}

		public bool IsActiveDirectoryUser() {
			// Reads the options tab's live control state rather than the User property, so it
			// reflects unsaved edits.
			return optionsContent.IsActiveDirectoryUser();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			buttonOK = new MySimpleButton();
			buttonCancel = new MySimpleButton();
			optionsTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
			xtraTabControl1 = new MyHelperXtraTabControl();
			userTabPage = new MyHelperXtraTabPage();
			myGroupControl2 = new MyGroupControlForArrowDialogs();
			userContent = new UserEditUserContentControl();
			optionsTabPage = new MyHelperXtraTabPage();
			myGroupControl1 = new MyGroupControlForArrowDialogs();
			optionsContent = new UserEditOptionsContentControl();
			groupsTabPage = new MyHelperXtraTabPage();
			myGroupControl3 = new MyGroupControlForArrowDialogs();
			informationTabPage = new MyHelperXtraTabPage();
			myGroupControl4 = new MyGroupControlForArrowDialogs();
			informationContent = new UserEditInformationContentControl();
			formBottomPanel1 = new FormBottomPanel();
			formTopHorizontalLine = new FormTopHorizontalLine();
			groupsContent = new UserEditGroupsContentControl();
			((System.ComponentModel.ISupportInitialize) (optionsTabPageSelectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (xtraTabControl1)).BeginInit();
			xtraTabControl1.SuspendLayout();
			userTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (myGroupControl2)).BeginInit();
			myGroupControl2.SuspendLayout();
			optionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (myGroupControl1)).BeginInit();
			myGroupControl1.SuspendLayout();
			groupsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (myGroupControl3)).BeginInit();
			myGroupControl3.SuspendLayout();
			informationTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (myGroupControl4)).BeginInit();
			myGroupControl4.SuspendLayout();
			formBottomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// buttonOK
			// 
			buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			buttonOK.InternalCaptionOffset = new Point(0, 0);
			buttonOK.InternalImageOffset = new Point(0, 0);
			buttonOK.Location = new Point(368, 9);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(93, 26);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";
			buttonOK.WantDrawFocusRectangle = true;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			buttonCancel.InternalCaptionOffset = new Point(0, 0);
			buttonCancel.InternalImageOffset = new Point(0, 0);
			buttonCancel.Location = new Point(467, 9);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(93, 26);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "ABBRECHEN";
			buttonCancel.WantDrawFocusRectangle = true;
			// 
			// optionsTabPageSelectorControl
			// 
			optionsTabPageSelectorControl.Dock = DockStyle.Left;
			optionsTabPageSelectorControl.Location = new Point(0, 1);
			optionsTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
			optionsTabPageSelectorControl.Name = "optionsTabPageSelectorControl";
			optionsTabPageSelectorControl.Size = new Size(151, 381);
			optionsTabPageSelectorControl.TabIndex = 0;
			// 
			// xtraTabControl1
			// 
			xtraTabControl1.Dock = DockStyle.Fill;
			xtraTabControl1.Location = new Point(151, 1);
			xtraTabControl1.Name = "xtraTabControl1";
			xtraTabControl1.SelectedTabPage = userTabPage;
			xtraTabControl1.Size = new Size(430, 381);
			xtraTabControl1.TabIndex = 1;
			xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { userTabPage, optionsTabPage, groupsTabPage, informationTabPage });
			// 
			// userTabPage
			// 
			userTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
			userTabPage.Appearance.PageClient.Options.UseBackColor = true;
			userTabPage.Controls.Add(myGroupControl2);
			userTabPage.Margin = new Padding(0);
			userTabPage.Name = "userTabPage";
			userTabPage.Size = new Size(430, 381);
			userTabPage.Text = "User";
			// 
			// myGroupControl2
			// 
			myGroupControl2.Controls.Add(userContent);
			myGroupControl2.Dock = DockStyle.Fill;
			myGroupControl2.Location = new Point(0, 0);
			myGroupControl2.Name = "myGroupControl2";
			myGroupControl2.Size = new Size(430, 381);
			myGroupControl2.TabIndex = 22;
			myGroupControl2.Text = "Benutzer";
			// 
			// userContent
			// 
			userContent.Appearance.BackColor = Color.Transparent;
			userContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			userContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			userContent.Appearance.Options.UseBackColor = true;
			userContent.Appearance.Options.UseFont = true;
			userContent.Appearance.Options.UseForeColor = true;
			userContent.AutoScrollPositionX = 0;
			userContent.AutoScrollPositionY = 0;
			userContent.Dock = DockStyle.Fill;
			userContent.Location = new Point(40, 37);
			userContent.Name = "userContent";
			userContent.Size = new Size(349, 303);
			userContent.TabIndex = 6;
			// 
			// optionsTabPage
			// 
			optionsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
			optionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			optionsTabPage.Controls.Add(myGroupControl1);
			optionsTabPage.Margin = new Padding(0);
			optionsTabPage.Name = "optionsTabPage";
			optionsTabPage.Size = new Size(430, 381);
			optionsTabPage.Text = "More options";
			// 
			// myGroupControl1
			// 
			myGroupControl1.Controls.Add(optionsContent);
			myGroupControl1.Dock = DockStyle.Fill;
			myGroupControl1.Location = new Point(0, 0);
			myGroupControl1.Name = "myGroupControl1";
			myGroupControl1.Size = new Size(430, 381);
			myGroupControl1.TabIndex = 22;
			myGroupControl1.Text = "Optionen";
			// 
			// optionsContent
			// 
			optionsContent.Appearance.BackColor = Color.Transparent;
			optionsContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			optionsContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			optionsContent.Appearance.Options.UseBackColor = true;
			optionsContent.Appearance.Options.UseFont = true;
			optionsContent.Appearance.Options.UseForeColor = true;
			optionsContent.AutoScrollPositionX = 0;
			optionsContent.AutoScrollPositionY = 0;
			optionsContent.Dock = DockStyle.Fill;
			optionsContent.Location = new Point(40, 37);
			optionsContent.Name = "optionsContent";
			optionsContent.Size = new Size(349, 303);
			optionsContent.TabIndex = 8;
			// 
			// groupsTabPage
			// 
			groupsTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
			groupsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			groupsTabPage.Controls.Add(myGroupControl3);
			groupsTabPage.Margin = new Padding(0);
			groupsTabPage.Name = "groupsTabPage";
			groupsTabPage.Size = new Size(430, 381);
			groupsTabPage.Text = "Groups";
			// 
			// myGroupControl3
			// 
			myGroupControl3.Controls.Add(groupsContent);
			myGroupControl3.Dock = DockStyle.Fill;
			myGroupControl3.Location = new Point(0, 0);
			myGroupControl3.Name = "myGroupControl3";
			myGroupControl3.Size = new Size(430, 381);
			myGroupControl3.TabIndex = 22;
			myGroupControl3.Text = "Gruppen";
			// 
			// informationTabPage
			// 
			informationTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
			informationTabPage.Appearance.PageClient.Options.UseBackColor = true;
			informationTabPage.Controls.Add(myGroupControl4);
			informationTabPage.Margin = new Padding(0);
			informationTabPage.Name = "informationTabPage";
			informationTabPage.Size = new Size(430, 381);
			informationTabPage.Text = "Information";
			// 
			// myGroupControl4
			// 
			myGroupControl4.Controls.Add(informationContent);
			myGroupControl4.Dock = DockStyle.Fill;
			myGroupControl4.Location = new Point(0, 0);
			myGroupControl4.Name = "myGroupControl4";
			myGroupControl4.Size = new Size(430, 381);
			myGroupControl4.TabIndex = 22;
			myGroupControl4.Text = "Infos";
			// 
			// informationContent
			// 
			informationContent.Appearance.BackColor = Color.Transparent;
			informationContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			informationContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			informationContent.Appearance.Options.UseBackColor = true;
			informationContent.Appearance.Options.UseFont = true;
			informationContent.Appearance.Options.UseForeColor = true;
			informationContent.AutoScrollPositionX = 0;
			informationContent.AutoScrollPositionY = 0;
			informationContent.Dock = DockStyle.Fill;
			informationContent.Location = new Point(40, 37);
			informationContent.Name = "informationContent";
			informationContent.Size = new Size(349, 303);
			informationContent.TabIndex = 0;
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonOK);
			formBottomPanel1.Dock = DockStyle.Bottom;
			formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			formBottomPanel1.Location = new Point(0, 382);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new Size(581, 44);
			formBottomPanel1.TabIndex = 1;
			// 
			// formTopHorizontalLine
			// 
			formTopHorizontalLine.Dock = DockStyle.Top;
			formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			formTopHorizontalLine.Location = new Point(0, 0);
			formTopHorizontalLine.Name = "formTopHorizontalLine";
			formTopHorizontalLine.Size = new Size(581, 1);
			formTopHorizontalLine.TabIndex = 3;
			// 
			// groupsContent
			// 
			groupsContent.Appearance.BackColor = Color.Transparent;
			groupsContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			groupsContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			groupsContent.Appearance.Options.UseBackColor = true;
			groupsContent.Appearance.Options.UseFont = true;
			groupsContent.Appearance.Options.UseForeColor = true;
			groupsContent.AutoScrollPositionX = 0;
			groupsContent.AutoScrollPositionY = 0;
			groupsContent.Dock = DockStyle.Fill;
			groupsContent.Location = new Point(40, 37);
			groupsContent.Name = "groupsContent";
			groupsContent.Size = new Size(349, 303);
			groupsContent.TabIndex = 0;
			// 
			// UserEditForm
			// 
			AcceptButton = buttonOK;
			Appearance.BackColor = Color.FromArgb(250, 250, 250);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = buttonCancel;
			ClientSize = new Size(581, 426);
			Controls.Add(xtraTabControl1);
			Controls.Add(optionsTabPageSelectorControl);
			Controls.Add(formBottomPanel1);
			Controls.Add(formTopHorizontalLine);
			Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "UserEditForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Benutzer";
			FormClosing += new FormClosingEventHandler(userEditForm_FormClosing);
			Load += new EventHandler(userEditForm_Load);
			Shown += new EventHandler(UserEditForm_Shown);
			((System.ComponentModel.ISupportInitialize) (optionsTabPageSelectorControl)).EndInit();
			((System.ComponentModel.ISupportInitialize) (xtraTabControl1)).EndInit();
			xtraTabControl1.ResumeLayout(false);
			userTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (myGroupControl2)).EndInit();
			myGroupControl2.ResumeLayout(false);
			optionsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (myGroupControl1)).EndInit();
			myGroupControl1.ResumeLayout(false);
			groupsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (myGroupControl3)).EndInit();
			myGroupControl3.ResumeLayout(false);
			informationTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (myGroupControl4)).EndInit();
			myGroupControl4.ResumeLayout(false);
			formBottomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
