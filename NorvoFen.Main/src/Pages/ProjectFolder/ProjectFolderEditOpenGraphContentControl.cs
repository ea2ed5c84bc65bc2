/*
 * Edits a project folder's Open Graph title, description and image. FillItemToControls reads the
 * values through OpenGraphHelper from the owner's ProjectFolderToEdit into the editors.
 * FillControlsToItem writes trimmed values back the same way, but only once the control has been
 * shown. Initialize must run before either fill method, since both read _owner. Each editor change
 * and the reset button call PerformUpdateUI, and DoUpdateUI then shows the reset button only while
 * a value is present.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.Counting;
using NorvoFen.RuntimeBusinessLogic.Webbing.OpenGraph;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Pages.ProjectFolder
{
	public class ProjectFolderEditOpenGraphContentControl : DevExpressXtraUserControlBase
	{
		private WebProjectFolder _elementToEdit;
		private ProjectFolderEditForm _owner;
		/// <summary>
		/// Becomes true the first time the control is shown and is never cleared. It gates the
		/// write-back in FillControlsToItem.
		/// </summary>
		private bool _everVisible = false;

		private MyMemoEdit descriptionTextBox;
		private MyLabelControl labelControl14;
		private MyLabelControl labelControl2;
		private MyTextEdit titleComboBox;
		private CountingLabelControl descriptionCountingLabel;
		private MyLabelControl labelControl1;
		private CountingLabelControl titleCountingLabelControl;
		private ImageEnterUserControlNew imageControl;
		private ExtendedHtmlLabel extendedHtmlLabel2;
		private MyFormFooterSimpleButton buttonReset;
		private IContainer components = null;

		public ProjectFolderEditOpenGraphContentControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Required before FillItemToControls or FillControlsToItem, since both dereference _owner.
		/// </summary>
		public void Initialize(ProjectFolderEditForm owner)
		{
			_owner = owner;
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Returns early in design mode, during exit, or when the controller declines the
			// update, so base and reset logic run only on live updates.
			if (DesignModeHelper.IsDesignMode)
				return;

			if (MainHost.Instance.IsExiting)
				return;

			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			// Visible if any value is non-empty; an image value that is not a string casts to null
			// and counts as empty.
			buttonReset.Visible =
				!String.IsNullOrEmpty(titleComboBox.Text)
				|| !String.IsNullOrEmpty(descriptionTextBox.Text)
				|| !String.IsNullOrEmpty(imageControl.ControlValue as String);
		}

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();

			// The values come from the folder the owner is editing, read through a helper built on
			// the current project.
			WebPage webPage = _owner.ProjectFolderToEdit;

			OpenGraphHelper openGraphHelper = new OpenGraphHelper(MainHost.Instance.Project);

			OpenGraphValuesModel valuesModel = openGraphHelper.GetValues(webPage);

			titleComboBox.Text = valuesModel.Title;
			descriptionTextBox.Text = valuesModel.Description;
			imageControl.ControlValue = valuesModel.ImageOid;
			// OwnsImage is loaded alongside the image ID.
			imageControl.OwnsImage = valuesModel.OwnsImage;
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// If the control was never shown, nothing is written and the folder's stored Open
			// Graph values are left unchanged.
			if (_everVisible)
			{
				// Title and description are trimmed, so "  Home " is stored as "Home".
				var valuesModel = new OpenGraphValuesModel()
				{
					Title = titleComboBox.Text.Trim(),
					Description = descriptionTextBox.Text.Trim(),
					ImageOid = imageControl.ControlValue as String
				};

				WebPage webPage = _owner.ProjectFolderToEdit;

				OpenGraphHelper openGraphHelper = new OpenGraphHelper(MainHost.Instance.Project);

				openGraphHelper.SetValues(valuesModel, webPage);
			}
		}

		public void NotifyLoad()
		{
		}

		public void NotifyAfterOKClick()
		{
		}

		public void NotifyNameChanged(string name)
		{
		}

		public void SetElementToEdit(WebProjectFolder value)
		{
			_elementToEdit = value;
		}

		#region WINFORMS INTEGRATION

		private void ProjectFolderEditOpenGraphContentControl_Load(object sender, EventArgs e)
		{
			extendedHtmlLabel2.ApplyFormatting();
		}

		private void ProjectFolderEditOpenGraphContentControl_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding the control again does not reset the flag, so writes stay enabled.
			if (Visible)
				_everVisible = true;
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			// Clearing all three values and then updating hides the reset button, since every
			// value is now empty.
			titleComboBox.Text = null;
			descriptionTextBox.Text = null;
			imageControl.ControlValue = null;
			PerformUpdateUI(null);
		}

		private void titleComboBox_EditValueChanged(object sender, EventArgs e)
		{
			// Updating the UI on every edit keeps the reset button's visibility in step with
			// typing.
			PerformUpdateUI(null);
		}

		private void descriptionTextBox_EditValueChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void imageControl_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void imageControl_NeedUpdateUI(object sender, EventArgs e)
		{
			// The image control can request an update without its value changing, so this handler
			// refreshes the UI as well.
			PerformUpdateUI(null);
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not during finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjectFolderEditOpenGraphContentControl));
			this.descriptionTextBox = new MyMemoEdit();
			this.labelControl14 = new MyLabelControl();
			this.labelControl2 = new MyLabelControl();
			this.titleComboBox = new MyTextEdit();
			this.descriptionCountingLabel = new CountingLabelControl();
			this.labelControl1 = new MyLabelControl();
			this.titleCountingLabelControl = new CountingLabelControl();
			this.imageControl = new ImageEnterUserControlNew();
			this.extendedHtmlLabel2 = new ExtendedHtmlLabel();
			this.buttonReset = new MyFormFooterSimpleButton();
			((ISupportInitialize)(this.descriptionTextBox.Properties)).BeginInit();
			((ISupportInitialize)(this.titleComboBox)).BeginInit();
			((ISupportInitialize)(this.titleComboBox.Properties)).BeginInit();
			((ISupportInitialize)(this.descriptionCountingLabel)).BeginInit();
			((ISupportInitialize)(this.titleCountingLabelControl)).BeginInit();
			this.SuspendLayout();
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionTextBox.CueText = null;
			this.descriptionTextBox.Location = new Point(93, 74);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Properties.AcceptsReturn = false;
			this.descriptionTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.descriptionTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.descriptionTextBox.Properties.Appearance.Options.UseFont = true;
			this.descriptionTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.descriptionTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.descriptionTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.descriptionTextBox.Properties.NullValuePrompt = null;
			this.descriptionTextBox.Properties.ScrollBars = ScrollBars.None;
			this.descriptionTextBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
			this.descriptionTextBox.Size = new Size(371, 48);
			this.descriptionTextBox.TabIndex = 4;
			this.descriptionTextBox.EditValueChanged += new EventHandler(this.descriptionTextBox_EditValueChanged);
			// 
			// labelControl14
			// 
			this.labelControl14.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelControl14.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.labelControl14.Appearance.Options.UseFont = true;
			this.labelControl14.Appearance.Options.UseForeColor = true;
			this.labelControl14.IsGrayed = false;
			this.labelControl14.Location = new Point(0, 137);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new Size(25, 19);
			this.labelControl14.TabIndex = 5;
			this.labelControl14.Text = "Bild:";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseForeColor = true;
			this.labelControl2.IsGrayed = false;
			this.labelControl2.Location = new Point(0, 79);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new Size(85, 19);
			this.labelControl2.TabIndex = 3;
			this.labelControl2.Text = "&Beschreibung:";
			// 
			// titleComboBox
			// 
			this.titleComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.titleComboBox.CueText = null;
			this.titleComboBox.Location = new Point(93, 37);
			this.titleComboBox.Name = "titleComboBox";
			this.titleComboBox.Properties.AllowFocused = false;
			this.titleComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.titleComboBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.titleComboBox.Properties.Appearance.Options.UseFont = true;
			this.titleComboBox.Properties.Appearance.Options.UseForeColor = true;
			this.titleComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
			this.titleComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.titleComboBox.Properties.AutoHeight = false;
			this.titleComboBox.Properties.MaxLength = 255;
			this.titleComboBox.Properties.NullValuePrompt = null;
			this.titleComboBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
			this.titleComboBox.Size = new Size(371, 30);
			this.titleComboBox.TabIndex = 2;
			this.titleComboBox.EditValueChanged += new EventHandler(this.titleComboBox_EditValueChanged);
			// 
			// descriptionCountingLabel
			// 
			this.descriptionCountingLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.descriptionCountingLabel.BackColor = Color.Transparent;
			this.descriptionCountingLabel.Location = new Point(467, 79);
			this.descriptionCountingLabel.Name = "descriptionCountingLabel";
			this.descriptionCountingLabel.Size = new Size(21, 17);
			this.descriptionCountingLabel.SizeMode = PictureBoxSizeMode.CenterImage;
			this.descriptionCountingLabel.TabIndex = 34;
			this.descriptionCountingLabel.TabStop = false;
			this.descriptionCountingLabel.Type = CountingLabelControl.CountingType.MetaDescription;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.IsGrayed = false;
			this.labelControl1.Location = new Point(0, 42);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new Size(28, 19);
			this.labelControl1.TabIndex = 1;
			this.labelControl1.Text = "&Titel:";
			// 
			// titleCountingLabelControl
			// 
			this.titleCountingLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.titleCountingLabelControl.BackColor = Color.Transparent;
			this.titleCountingLabelControl.Location = new Point(467, 43);
			this.titleCountingLabelControl.Name = "titleCountingLabelControl";
			this.titleCountingLabelControl.Size = new Size(21, 17);
			this.titleCountingLabelControl.SizeMode = PictureBoxSizeMode.CenterImage;
			this.titleCountingLabelControl.TabIndex = 33;
			this.titleCountingLabelControl.TabStop = false;
			this.titleCountingLabelControl.Type = CountingLabelControl.CountingType.Title;
			// 
			// imageControl
			// 
			this.imageControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.imageControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
			this.imageControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.imageControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.imageControl.Appearance.Options.UseBackColor = true;
			this.imageControl.Appearance.Options.UseFont = true;
			this.imageControl.Appearance.Options.UseForeColor = true;
			this.imageControl.AutoScrollPositionX = 0;
			this.imageControl.AutoScrollPositionY = 0;
			this.imageControl.IsModified = false;
			this.imageControl.Location = new Point(93, 132);
			this.imageControl.Name = "imageControl";
			this.imageControl.OwnsImage = true;
			this.imageControl.Size = new Size(371, 157);
			this.imageControl.TabIndex = 6;
			this.imageControl.EditControlValueChanged += new EventHandler<EditControlValueChangedEventArgs>(this.imageControl_EditControlValueChanged);
			this.imageControl.NeedUpdateUI += new EventHandler(this.imageControl_NeedUpdateUI);
			// 
			// extendedHtmlLabel2
			// 
			this.extendedHtmlLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.extendedHtmlLabel2.AutoScroll = true;
			this.extendedHtmlLabel2.AutoScrollMinSize = new Size(488, 15);
			this.extendedHtmlLabel2.BackColor = Color.Transparent;
			this.extendedHtmlLabel2.BaseStylesheet = null;
			this.extendedHtmlLabel2.ControlValue = "<small>Konfigurieren Sie das Erscheinungsbild Ihrer Website auf Social Media. <a href=\"{online-command-OpenGraph}\">Weitere Infos</a></small>";
			this.extendedHtmlLabel2.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.extendedHtmlLabel2.ForeColor = Color.FromArgb(54, 59, 67);
			this.extendedHtmlLabel2.IsSelectionEnabled = false;
			this.extendedHtmlLabel2.Location = new Point(0, 0);
			this.extendedHtmlLabel2.Name = "extendedHtmlLabel2";
			this.extendedHtmlLabel2.Size = new Size(488, 17);
			this.extendedHtmlLabel2.TabIndex = 0;
			this.extendedHtmlLabel2.Text = "<small>Konfigurieren Sie das Erscheinungsbild Ihrer Website auf Social Media. <a href=\"{online-command-OpenGraph}\">Weitere Infos</a></small>";
			// 
			// buttonReset
			// 
			this.buttonReset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonReset.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.buttonReset.Appearance.Options.UseFont = true;
			this.buttonReset.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonReset.ImageOptions.Location = ImageLocation.MiddleCenter;
			this.buttonReset.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("buttonReset.ImageOptions.SvgImage");
			this.buttonReset.InternalCaptionOffset = new Point(0, 0);
			this.buttonReset.InternalImageOffset = new Point(0, 0);
			this.buttonReset.Location = new Point(438, 292);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonReset.Size = new Size(26, 26);
			this.buttonReset.TabIndex = 7;
			this.buttonReset.TabStop = false;
			this.buttonReset.ToolTip = "Zurücksetzen auf globale Werte";
			this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
			// 
			// ProjectFolderEditOpenGraphContentControl
			// 
			this.Appearance.BackColor = Color.Transparent;
			this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.extendedHtmlLabel2);
			this.Controls.Add(this.imageControl);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.labelControl14);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.titleComboBox);
			this.Controls.Add(this.descriptionCountingLabel);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.titleCountingLabelControl);
			this.Name = "ProjectFolderEditOpenGraphContentControl";
			this.Size = new Size(488, 379);
			this.Load += new EventHandler(this.ProjectFolderEditOpenGraphContentControl_Load);
			this.VisibleChanged += new EventHandler(this.ProjectFolderEditOpenGraphContentControl_VisibleChanged);
			((ISupportInitialize)(this.descriptionTextBox.Properties)).EndInit();
			((ISupportInitialize)(this.titleComboBox.Properties)).EndInit();
			((ISupportInitialize)(this.titleComboBox)).EndInit();
			((ISupportInitialize)(this.descriptionCountingLabel)).EndInit();
			((ISupportInitialize)(this.titleCountingLabelControl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
