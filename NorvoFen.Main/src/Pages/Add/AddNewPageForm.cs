/*
 * Dialog for entering the text of a WebPage. Setting ElementToEdit snapshots the page's name and
 * title. Load hands the page to the content control. Each NeedUpdateUI from that control runs
 * DoUpdateUI, which enables or disables OK. Clicking OK writes the entered text into the page and
 * validates it. ElementToEdit must therefore be set before the dialog is shown and must not be
 * null when OK is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using EltaTor.Common;
using DesignModeHelper = NorvoFen.ExtendedControls.Core.DesignModeHelper;
using FormClosingEventArgs = System.Windows.Forms.FormClosingEventArgs;
using ValidationException = NorvoFen.RuntimeBase.App.ValidationException;
using WebPage = NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage;

namespace NorvoFen.Main.Pages.Add
{
	/// <summary>
	/// Dialog that names a new page or retitles an existing one; OK is enabled only while the
	/// content control accepts the input, unless AllowEmpty is set.
	/// </summary>
	public class AddNewPageForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		/// <summary>
		/// The page being edited. The OK handler reads it without a null check.
		/// </summary>
		private WebPage _elementToEdit;
		/// <summary>
		/// Baseline values taken when ElementToEdit is assigned. AnythingChanged compares against
		/// them.
		/// </summary>
		private string _initialName;
		private string _initialTitle;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
		private AddNewPageContentControl contentControl;
		private System.ComponentModel.IContainer components = null;

		public AddNewPageForm()
		{
			// This call must come first, because contentControl is only created inside it.
			InitializeComponent();

			// Skipped in the designer so the design surface never runs UI updates.
			if (!DesignModeHelper.IsDesignMode)
				contentControl.NeedUpdateUI += delegate { PerformUpdateUI(null); };
		}

		#region Properties

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebPage ElementToEdit
		{
			get { return _elementToEdit; }
			set
			{
				// Snapshots name and title so AnythingChanged can compare later; a null page
				// stores null for both.
				_elementToEdit = value;
				_initialName = value?.Name;
				_initialTitle = value?.Title;
			}
		}

		/// <summary>
		/// If ElementToEdit is null, both values and both snapshots are null, so Compare returns 0
		/// and the result is false.
		/// </summary>
		public bool AnythingChanged
		{
			get
			{
				// Case-insensitive, so a change only in letter case counts as unchanged.
				return string.Compare(_elementToEdit?.Name, _initialName, StringComparison.InvariantCultureIgnoreCase) != 0
				       || string.Compare(_elementToEdit?.Title, _initialTitle, StringComparison.InvariantCultureIgnoreCase) != 0;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowEmpty { get; set; }

		#endregion

		/// <summary>
		/// The guards are checked in order: design mode, then application exit, then UuiController
		/// filtering. Only an update that passes all three reaches the base class and then
		/// refreshes the OK button.
		/// </summary>
		public override void DoUpdateUI(ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
		{
			if (DesignModeHelper.IsDesignMode)
				return;

			if (NorvoFen.Main.AppHost.MainHost.Instance.IsExiting)
				return;

			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			// AllowEmpty overrides the content check, so OK can be enabled even for input CanOK
			// rejects.
			buttonOK.Enabled = AllowEmpty || contentControl.CanOK();
		}

		#region Form-Handler

		/// <summary>
		/// Load runs after ElementToEdit has been set by the caller, so the content control starts
		/// from the page's current state.
		/// </summary>
		private void EditNameForm_Load(object sender, EventArgs e)
		{
			CenterToParent();
			contentControl.Initialize(ElementToEdit);
		}

		private void EditNameForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}


		/// <summary>
		/// Shown fires after the window becomes visible, later than Load.
		/// </summary>
		private void EditNameForm_Shown(object sender, EventArgs e)
		{
			contentControl.NotifyShown();
		}

		#endregion

		#region OK/Abbrechen

		/// <summary>
		/// buttonOK has DialogResult.OK, so the form closes after this handler unless the catch
		/// resets the result.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty page gets the entered text as its name; otherwise the text replaces the
				// title.
				if (ElementToEdit.IsEmpty)
					ElementToEdit.Name = contentControl.GetValue();
				else
					ElementToEdit.Title = contentControl.GetValue();

				// Only a new page takes the inherited sitemap default; an existing page keeps its
				// flag. Unparsable values fall back to false.
				if (ElementToEdit.IsEmpty)
				{
					string sitemapFlagValue = ElementToEdit.GetInheritedAttributeValue("sitemap_article_default_checked");
					ElementToEdit.SitemapFlag = ConvertHelper.ToBoolean(sitemapFlagValue, false);
				}

				// Validation runs after all assignments, so it checks the new name or title and
				// the sitemap flag.
				ElementToEdit.Validate(true);
			}
			catch (ValidationException)
			{
				// Clearing DialogResult keeps the dialog open after a failed validation; the
				// exception is rethrown so the caller can report it.
				DialogResult = DialogResult.None;
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Releases the designer component container before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The client height of 125 is made up of the 1 px top line, the 80 px
		/// content panel and the 44 px bottom panel. AcceptButton and CancelButton map Enter to OK
		/// and Esc to Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			this.contentControl = new AddNewPageContentControl();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.contentControl);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 1);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(24);
			this.panelControl1.Size = new System.Drawing.Size(390, 80);
			this.panelControl1.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(276, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 26);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "ABBRECHEN";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(177, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 26);
			this.buttonOK.TabIndex = 2;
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
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 81);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(390, 44);
			this.formBottomPanel1.TabIndex = 8;
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(390, 1);
			this.formTopHorizontalLine.TabIndex = 9;
			// 
			// contentControl
			// 
			this.contentControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.contentControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.contentControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.contentControl.Appearance.Options.UseBackColor = true;
			this.contentControl.Appearance.Options.UseFont = true;
			this.contentControl.Appearance.Options.UseForeColor = true;
			this.contentControl.AutoScrollPositionX = 0;
			this.contentControl.AutoScrollPositionY = 0;
			this.contentControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentControl.Location = new System.Drawing.Point(24, 24);
			this.contentControl.Name = "contentControl";
			this.contentControl.Size = new System.Drawing.Size(342, 32);
			this.contentControl.TabIndex = 2;
			// 
			// AddNewPageForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(390, 125);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddNewPageForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Neue Seite anlegen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditNameForm_FormClosing);
			this.Load += new System.EventHandler(this.EditNameForm_Load);
			this.Shown += new System.EventHandler(this.EditNameForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
