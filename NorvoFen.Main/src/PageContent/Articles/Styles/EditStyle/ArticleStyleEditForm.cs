/*
 * Shows a modal editor for one WebArticleStyle, split across three content controls (widget,
 * dialog, advanced), each on its own tab page, with a list docked on the left that switches
 * between the pages. Initialize clones the style, and the Load handler fills the controls from
 * that clone. Any content control that raises NeedUpdateUI makes the form refresh all three
 * controls and set whether OK is enabled. OK writes the control values back into the clone and
 * stores it with ArticleStyleStorer; only a successful store copies the values into OriginalStyle.
 * A static helper offers an image file picker that remembers the last folder used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
	public class ArticleStyleEditForm : DevExpressXtraFormBase
	{
		private MySimpleButton buttonOK;
		private MySimpleButton buttonCancel;
		private MyHelperXtraTabControl tabControl;
		private MyHelperXtraTabPage xtraTabPage1;
		private MyHelperXtraTabPage advancedTabPage;
		private FormBottomPanel formBottomPanel1;
		private MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
		private MyGroupControlForArrowDialogs groupControl2;
		private MyGroupControlForArrowDialogs myGroupControl2;
		private MyHelperXtraTabPage advanced2TabPage;
		private MyGroupControlForArrowDialogs myGroupControl3;
		private FormTopHorizontalLine formTopHorizontalLine;
		private ArticleStyleEditWidgetContentControl widgetContent;
		private ArticleStyleEditDialogContentControl dialogContent;
		private ArticleStyleEditAdvancedContentControl advancedContent;

		/// <summary>
		/// Set by Initialize and passed to ArticleStyleStorer.Store when OK is pressed.
		/// </summary>
		internal OpenFor _openFor { get; set; }

		/// <summary>
		/// FillControlsToItem writes into this clone, and Store persists it, before OriginalStyle
		/// is touched.
		/// </summary>
		internal WebArticleStyle _styleWorkingCopy { get; set; }

		private System.ComponentModel.IContainer components = null;

		public ArticleStyleEditForm()
		{
			this.InitializeComponent();

			// The check comes after InitializeComponent, so the designer still builds the layout
			// but no update handlers are attached.
			if (DesignModeHelper.IsDesignMode)
				return;

			// Each content control's request goes through the form, so a change on one tab
			// refreshes all three tabs and re-evaluates OK.
			this.widgetContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
			this.dialogContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
			this.advancedContent.NeedUpdateUI += (a, b) => this.PerformUpdateUI(null);
		}

		/// <summary>
		/// Must be called before the form is shown, because Load fills the controls from the
		/// working copy and _openFor.
		/// </summary>
		public void Initialize(WebArticleStyle style, OpenFor openFor)
		{
			this.OriginalStyle = style;
			// The controls edit a clone, so cancelling or a failed store leaves the caller's style
			// unchanged.
			this._styleWorkingCopy = style.Clone();
			this._openFor = openFor;

			// These run only after the working copy and _openFor are assigned, so each content
			// control is handed a form whose state is already set.
			this.widgetContent.Initialize(this);
			this.dialogContent.Initialize(this);
			this.advancedContent.Initialize(this);
		}

		/// <summary>
		/// Returns early in design mode, while the application is exiting, or when UuiController
		/// declines the request; otherwise it refreshes the children and then the OK button.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if(DesignModeHelper.IsDesignMode)
				return;

			if (AppHost.MainHost.Instance.IsExiting)
				return;

			if (!this.UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			// The children are refreshed before CanOK is asked, so the OK state reflects their
			// latest values.
			this.widgetContent.PerformUpdateUI(null);
			this.dialogContent.PerformUpdateUI(null);
			this.advancedContent.PerformUpdateUI(null);

			// While widgetContent reports OmitUpdate, the OK button keeps its previous enabled
			// state.
			if (!this.widgetContent.OmitUpdate)
			{
				this.buttonOK.Enabled = this.widgetContent.CanOK();
			}
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			this.widgetContent.InitiallyFillLists();
			this.dialogContent.InitiallyFillLists();
			this.advancedContent.InitiallyFillLists();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
			this.widgetContent.FillItemToControls();
			this.dialogContent.FillItemToControls();
			this.advancedContent.FillItemToControls();
		}

		/// <summary>
		/// Each Fill method calls base first, then widget, dialog and advanced in that order; a
		/// ValidationException thrown here is caught in buttonOK_Click.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();
			this.widgetContent.FillControlsToItem();
			this.dialogContent.FillControlsToItem();
			this.advancedContent.FillControlsToItem();
		}

		/// <summary>
		/// Shows an image picker and returns the chosen file, or null when the user cancels. The
		/// last folder is remembered separately for small and normal images, because the bool is
		/// part of the persistence key.
		/// </summary>
		internal static ZlpFileInfo BrowseForImageFile(
			System.Windows.Forms.IWin32Window owner,
			bool small = false, bool allowSvg = false)
		{
			using (var d = new System.Windows.Forms.OpenFileDialog())
			{
				// The filter is a single description|patterns pair, so the dialog offers one entry
				// that covers all the listed extensions.
				d.Filter =
					Properties.Resources.Str_UIPageItems_ImageFiles +
					"|*.bmp;*.jpg;*.jpeg;*.jpe;*.png;*.gif";

				// The SVG pattern is appended to the single filter entry, so SVG files share the
				// image-file choice rather than getting their own entry.
				if (allowSvg)
					d.Filter += ";*.svg";

				d.FilterIndex = 0;
				// The key ends in the bool's text, e.g. small = true gives
				// "PageItemStyleEditForm.InitialDirectory.True"; My Pictures is the fallback when
				// nothing is saved.
				d.InitialDirectory = PersistanceHelper.RestoreValue("PageItemStyleEditForm.InitialDirectory." + small,
					System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures));
				if (d.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
				{
					// Only a confirmed selection updates the remembered folder; cancelling leaves
					// the previous folder in place for next time.
					PersistanceHelper.SaveValue("PageItemStyleEditForm.InitialDirectory." + small, ZlpPathHelper.GetDirectoryPathNameFromFilePath(d.FileName));
					return new ZlpFileInfo(d.FileName);
				}

				return null;
			}
		}

		private void PageItemStyleEditForm_Load(object sender, System.EventArgs e)
		{
			if(DesignModeHelper.IsDesignMode)
				return;
 
			// Lists are filled before values are written, and the final PerformUpdateUI runs after
			// binding, so OK starts in a state that matches the loaded style.
			this.CenterToParent();
			this.InitiallyFillLists();
			this.FillItemToControls();
			// Binding happens after the controls are filled, so the selector lists the tab pages
			// that are already set up.
			this.pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(this.tabControl);
			this.advancedContent.NotifyPostLoad();
			this.PerformUpdateUI(null);
		}

		private void PageItemStyleEditForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The preview palettes are refreshed only when the dialog closes with OK.
			if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// If the application's main form is not a MainForm, or any link in the chain is
				// null, the refresh is skipped without error.
				var mainForm = AppHost.MainHost.Instance.ApplicationContext.MainForm as MainForm;
				mainForm?.AreaTabControl?.PreviewControl?.NotifyRefreshPalettes("WidgetEditForm");
			}
		}

		/// <summary>
		/// Because buttonOK has DialogResult OK, the form's result is already OK when this handler
		/// runs; the handler overrides it only on failure.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.FillControlsToItem();
			}
			catch (ValidationException)
			{
				// Resetting the result keeps the dialog open after a validation failure, since
				// buttonOK otherwise closes it with OK; the exception is still rethrown.
				this.DialogResult = DialogResult.None;
				throw;
			}

			FolderScope locationToStore;
			if (!ArticleStyleStorer.Store(this._styleWorkingCopy, this._openFor, out locationToStore))
			{
				// If storing fails, the dialog closes as cancelled, so FormClosing skips the
				// palette refresh and OriginalStyle keeps its old values.
				this.DialogResult = DialogResult.Cancel;
			}
			else
			{
				// Edits go to the working copy and reach the caller's style object only after a
				// successful store.
				this.OriginalStyle.CopyFrom(this._styleWorkingCopy);
			}

			// This is set on both paths, so callers should read it only when the dialog result is
			// OK.
			this.StoreLocation = locationToStore;
		}

		public FolderScope StoreLocation { get; private set; }

		/// <summary>
		/// The caller's own object from Initialize, updated in place via CopyFrom, so references
		/// the caller still holds see the stored values.
		/// </summary>
		public WebArticleStyle OriginalStyle { get; private set; }

		/// <summary>
		/// Runs on every close, whatever the dialog result.
		/// </summary>
		private void PageItemStyleEditForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.dialogContent.NotifyClosing();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab pages, groups and content controls are built in matching triples. The filled tab
		/// control is added before the docked side and edge controls, so it takes only the space
		/// they leave. AcceptButton and CancelButton bind Enter and Esc to OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new MyHelperXtraTabControl();
			this.xtraTabPage1 = new MyHelperXtraTabPage();
			this.groupControl2 = new MyGroupControlForArrowDialogs();
			this.widgetContent = new ArticleStyleEditWidgetContentControl();
			this.advancedTabPage = new MyHelperXtraTabPage();
			this.myGroupControl2 = new MyGroupControlForArrowDialogs();
			this.dialogContent = new ArticleStyleEditDialogContentControl();
			this.advanced2TabPage = new MyHelperXtraTabPage();
			this.myGroupControl3 = new MyGroupControlForArrowDialogs();
			this.advancedContent = new ArticleStyleEditAdvancedContentControl();
			this.pageConfigurationTabPageSelectorControl = new MyArrowImageListBoxWithPaddingControl();
			this.buttonOK = new MySimpleButton();
			this.buttonCancel = new MySimpleButton();
			this.formBottomPanel1 = new FormBottomPanel();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.advancedTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).BeginInit();
			this.myGroupControl2.SuspendLayout();
			this.advanced2TabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).BeginInit();
			this.myGroupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new Point(139, 1);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.xtraTabPage1;
			this.tabControl.Size = new Size(545, 616);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage1,
				this.advancedTabPage,
				this.advanced2TabPage});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
			this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
			this.xtraTabPage1.Controls.Add(this.groupControl2);
			this.xtraTabPage1.Margin = new Padding(0);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new Size(545, 616);
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.widgetContent);
			this.groupControl2.Dock = DockStyle.Fill;
			this.groupControl2.Location = new Point(0, 0);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new Size(545, 616);
			this.groupControl2.TabIndex = 3;
			this.groupControl2.Text = "Widget";
			// 
			// widgetContent
			// 
			this.widgetContent.Appearance.BackColor = Color.Transparent;
			this.widgetContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.widgetContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.widgetContent.Appearance.Options.UseBackColor = true;
			this.widgetContent.Appearance.Options.UseFont = true;
			this.widgetContent.Appearance.Options.UseForeColor = true;
			this.widgetContent.AutoScrollPositionX = 0;
			this.widgetContent.AutoScrollPositionY = 0;
			this.widgetContent.Dock = DockStyle.Fill;
			this.widgetContent.Location = new Point(40, 37);
			this.widgetContent.Name = "widgetContent";
			this.widgetContent.Size = new Size(464, 538);
			this.widgetContent.TabIndex = 8;
			// 
			// advancedTabPage
			// 
			this.advancedTabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
			this.advancedTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.advancedTabPage.Controls.Add(this.myGroupControl2);
			this.advancedTabPage.Margin = new Padding(0);
			this.advancedTabPage.Name = "advancedTabPage";
			this.advancedTabPage.Size = new Size(545, 616);
			// 
			// myGroupControl2
			// 
			this.myGroupControl2.Controls.Add(this.dialogContent);
			this.myGroupControl2.Dock = DockStyle.Fill;
			this.myGroupControl2.Location = new Point(0, 0);
			this.myGroupControl2.Name = "myGroupControl2";
			this.myGroupControl2.Size = new Size(545, 616);
			this.myGroupControl2.TabIndex = 3;
			this.myGroupControl2.Text = "Dialog";
			// 
			// dialogContent
			// 
			this.dialogContent.Appearance.BackColor = Color.Transparent;
			this.dialogContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.dialogContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.dialogContent.Appearance.Options.UseBackColor = true;
			this.dialogContent.Appearance.Options.UseFont = true;
			this.dialogContent.Appearance.Options.UseForeColor = true;
			this.dialogContent.AutoScrollPositionX = 0;
			this.dialogContent.AutoScrollPositionY = 0;
			this.dialogContent.Dock = DockStyle.Fill;
			this.dialogContent.Location = new Point(40, 37);
			this.dialogContent.Name = "dialogContent";
			this.dialogContent.Size = new Size(464, 538);
			this.dialogContent.TabIndex = 9;
			// 
			// advanced2TabPage
			// 
			this.advanced2TabPage.Appearance.PageClient.BackColor = Color.FromArgb(235, 236, 239);
			this.advanced2TabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.advanced2TabPage.Controls.Add(this.myGroupControl3);
			this.advanced2TabPage.Margin = new Padding(0);
			this.advanced2TabPage.Name = "advanced2TabPage";
			this.advanced2TabPage.Size = new Size(545, 616);
			// 
			// myGroupControl3
			// 
			this.myGroupControl3.Controls.Add(this.advancedContent);
			this.myGroupControl3.Dock = DockStyle.Fill;
			this.myGroupControl3.Location = new Point(0, 0);
			this.myGroupControl3.Name = "myGroupControl3";
			this.myGroupControl3.Size = new Size(545, 616);
			this.myGroupControl3.TabIndex = 4;
			this.myGroupControl3.Text = "Erweitert";
			// 
			// advancedContent
			// 
			this.advancedContent.Appearance.BackColor = Color.Transparent;
			this.advancedContent.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.advancedContent.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.advancedContent.Appearance.Options.UseBackColor = true;
			this.advancedContent.Appearance.Options.UseFont = true;
			this.advancedContent.Appearance.Options.UseForeColor = true;
			this.advancedContent.AutoScrollPositionX = 0;
			this.advancedContent.AutoScrollPositionY = 0;
			this.advancedContent.Dock = DockStyle.Fill;
			this.advancedContent.Location = new Point(40, 37);
			this.advancedContent.Name = "advancedContent";
			this.advancedContent.Size = new Size(464, 538);
			this.advancedContent.TabIndex = 17;
			// 
			// pageConfigurationTabPageSelectorControl
			// 
			this.pageConfigurationTabPageSelectorControl.Dock = DockStyle.Left;
			this.pageConfigurationTabPageSelectorControl.Location = new Point(0, 1);
			this.pageConfigurationTabPageSelectorControl.Margin = new Padding(3, 3, 3, 9);
			this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
			this.pageConfigurationTabPageSelectorControl.Size = new Size(139, 616);
			this.pageConfigurationTabPageSelectorControl.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new Point(0, 0);
			this.buttonOK.InternalImageOffset = new Point(0, 0);
			this.buttonOK.Location = new Point(471, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(93, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
			this.buttonCancel.InternalImageOffset = new Point(0, 0);
			this.buttonCancel.Location = new Point(570, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(93, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Dock = DockStyle.Bottom;
			this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new Point(0, 617);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new Size(684, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = DockStyle.Top;
			this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new Size(684, 1);
			this.formTopHorizontalLine.TabIndex = 7;
			// 
			// ArticleStyleEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(684, 661);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.pageConfigurationTabPageSelectorControl);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(700, 700);
			this.Name = "ArticleStyleEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Widget";
			this.FormClosing += new FormClosingEventHandler(this.PageItemStyleEditForm_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.PageItemStyleEditForm_FormClosed);
			this.Load += new EventHandler(this.PageItemStyleEditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.advancedTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).EndInit();
			this.myGroupControl2.ResumeLayout(false);
			this.advanced2TabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).EndInit();
			this.myGroupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
