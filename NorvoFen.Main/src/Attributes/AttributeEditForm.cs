/*
 * Editing dialog for a web attribute that delegates its fields to an AttributeEditContentControl
 * and forwards the form's list-filling and item/control transfer steps to it. On Load it restores
 * saved window state, centers itself, fills lists, copies the item into the controls and updates
 * the UI. The content control's NeedUpdateUI event triggers further UI updates. Control value
 * changes go to a live-changing controller keyed by the attribute's ID, and closing with any
 * result other than OK asks that controller to reset the same context. The Load handler fills
 * controls from whatever Initialize handed the content control, so Initialize comes before the
 * form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.WinForms.Persistance;
using Control = System.Windows.Forms.Control;
using ValidationException = NorvoFen.RuntimeBase.App.ValidationException;

namespace NorvoFen.Main.Attributes
{
	public class AttributeEditForm : DevExpressXtraFormBase, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
	{
		private MyPanelControl panelControl1;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonOK;
		private FormBottomPanel formBottomPanel1;
		private MyFormFooterSimpleButton buttonOptions;
		private FormTopHorizontalLine formTopHorizontalLine;
		private AttributeEditContentControl contentControl;
		private IContainer components = null;

		public AttributeEditForm()
		{
			this.InitializeComponent();

			// The NeedUpdateUI handler is attached only at runtime, so the designer never calls
			// PerformUpdateUI.
			if (!DesignModeHelper.IsDesignMode)
			{
				contentControl.NeedUpdateUI += delegate(object sender, EventArgs args)
				{
					this.PerformUpdateUI();
				};
			}
		}
		
		public bool HasFieldStyleChanged
		{
			get
			{
				return contentControl.HasFieldStyleChanged;
			}
		}
		
		#region Implementation of IDynamicDialogPartOwner

		/// <summary>
		/// Returning true allows dialog parts to resize the host control's height.
		/// </summary>
		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
		{
			get
			{
				return true;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		Control IDynamicDialogPartOwner.OwningControl
		{
			get
			{
				return this;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
		{
			get { return this; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
		{
			get { return 0; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.WidestLabelWidth
		{
			get { return 0; }
			set {  }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
		{
			get { return new DynamicDialogPartConfigurationInformation(); }
		}

		/// <summary>
		/// Each value change is reported with a context made of the edited attribute's ID and the
		/// Attribute context type; the final argument passed is null.
		/// </summary>
		void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
		{
			new ControlValueLiveChangingController().HandleControlValueChanged(new LiveChangingContext()
			{
				ContextID = contentControl.AttributeToWork.ID,
				ContextType = LiveChangingContextType.Attribute
			}, fieldDefinition, newControlValue, null);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.WantSetFocus
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// No article is supplied to dialog parts hosted here; ArticleToEdit and Page both return
		/// null.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebArticle IDynamicDialogPartOwner.ArticleToEdit
		{
			get
			{
				return null;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebPage IDynamicDialogPartOwner.Page
		{
			get
			{
				return null;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebProject IDynamicDialogPartOwner.WebProject
		{
			get
			{
				return contentControl.WebProject;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.NoLabels
		{
			get
			{
				return true;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region Implementation of IDynamicDialogPartOwnerForm

		Control IDynamicDialogPartOwnerForm.OwnerControl
		{
			get
			{
				return this;
			}
		}

		bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
		{
			get { return true; }
		}

		#endregion

		/// <summary>
		/// Passes everything to the content control and shows the Options button only when
		/// allowMore is true.
		/// </summary>
		public void Initialize(WebAttribute attribute, List<string> forbiddenNames, bool allowNameChange, WebPage elementToEdit, bool isEntailedAttribute, bool allowMore)
		{
			contentControl.Initialize(this, attribute, forbiddenNames, allowNameChange, elementToEdit, isEntailedAttribute,
				allowMore);
			buttonOptions.Visible = allowMore;
		}

		/// <summary>
		/// Each of these overrides runs the base step first and then the matching content control
		/// step.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			contentControl.InitiallyFillLists();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();
			contentControl.FillItemToControls();
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();
			contentControl.FillControlsToItem();
		}

		/// <summary>
		/// The order matters: lists are filled before FillItemToControls so the item's values have
		/// entries to select, and PerformUpdateUI runs last on the filled controls.
		/// </summary>
		private void attributeEditForm_Load(object sender, EventArgs e)
		{
			WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);
			this.CenterToParent();

			this.InitiallyFillLists();
			this.FillItemToControls();

			this.PerformUpdateUI();
		}

		/// <summary>
		/// Window state is saved on every close. A close with Cancel, Escape or the title bar
		/// leaves DialogResult different from OK, and then the live-changing context for this
		/// attribute is reset.
		/// </summary>
		private void attributeEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);

			// ReSharper disable once InvertIf
			if (DialogResult != DialogResult.OK)
			{
				new ControlValueLiveChangingController().HandleWantReset(new LiveChangingContext()
				{
					ContextID = contentControl.AttributeToWork.ID,
					ContextType = LiveChangingContextType.Attribute
				});
			}
		}

		/// <summary>
		/// buttonOK already carries DialogResult.OK. If FillControlsToItem throws a
		/// ValidationException, DialogResult is set back to None so the modal form stays open. The
		/// exception is then rethrown. Web font usage is rechecked only when the FontsChanged flag
		/// was set through IDynamicDialogPartOwnerForm.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.FillControlsToItem();

				if (((IDynamicDialogPartOwnerForm)this).FontsChanged)
				{
					new FontsUsageController(contentControl.WebProject).CheckNotifyPossibleWebFontsChanged(false, true);
				}
			}
			catch (ValidationException)
			{
				DialogResult = DialogResult.None;
				throw;
			}
		}

		/// <summary>
		/// The content control is notified only once the form is actually visible.
		/// </summary>
		private void AttributeEditForm_Shown(object sender, EventArgs e)
		{
			contentControl.NotifyShown();
		}

		string IDynamicDialogPartOwnerForm.HeadlineText
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Starts as false and is read only by the OK handler.
		/// </summary>
		bool IDynamicDialogPartOwnerForm.FontsChanged { get; set; }

		void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
		{
		}

		private void buttonOptions_Click(object sender, EventArgs e)
		{
			contentControl.ShowOptionsForm();
		}

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base form.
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
		/// Designer layout: the content panel fills the space between a 1-pixel top line and a
		/// 44-pixel bottom panel. AcceptButton and CancelButton bind Enter to OK and Escape to
		/// Cancel. Cancel's DialogResult.Cancel leads to the reset in the closing handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeEditForm));
			this.panelControl1 = new MyPanelControl();
			this.contentControl = new AttributeEditContentControl();
			this.buttonCancel = new MySimpleButton();
			this.buttonOK = new MySimpleButton();
			this.formBottomPanel1 = new FormBottomPanel();
			this.buttonOptions = new MyFormFooterSimpleButton();
			this.formTopHorizontalLine = new FormTopHorizontalLine();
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
			this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
			this.panelControl1.Size = new System.Drawing.Size(374, 207);
			this.panelControl1.TabIndex = 0;
			// 
			// contentControl
			// 
			this.contentControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.contentControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.contentControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.contentControl.Appearance.Options.UseBackColor = true;
			this.contentControl.Appearance.Options.UseFont = true;
			this.contentControl.Appearance.Options.UseForeColor = true;
			this.contentControl.AutoScrollPositionX = 0;
			this.contentControl.AutoScrollPositionY = 0;
			this.contentControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentControl.Location = new System.Drawing.Point(16, 16);
			this.contentControl.Name = "contentControl";
			this.contentControl.Size = new System.Drawing.Size(342, 175);
			this.contentControl.TabIndex = 3;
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
			this.buttonCancel.Location = new System.Drawing.Point(260, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 26);
			this.buttonCancel.TabIndex = 5;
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
			this.buttonOK.Location = new System.Drawing.Point(161, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 26);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonOptions);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 208);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(374, 44);
			this.formBottomPanel1.TabIndex = 11;
			// 
			// buttonOptions
			// 
			this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOptions.Appearance.Options.UseFont = true;
			this.buttonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOptions.ImageOptions.Location = ImageLocation.MiddleCenter;
			this.buttonOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonOptions.ImageOptions.SvgImage")));
			this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOptions.Location = new System.Drawing.Point(15, 9);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.buttonOptions.Size = new System.Drawing.Size(26, 26);
			this.buttonOptions.TabIndex = 8;
			this.buttonOptions.TabStop = false;
			this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(374, 1);
			this.formTopHorizontalLine.TabIndex = 12;
			// 
			// AttributeEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(374, 252);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(390, 290);
			this.Name = "AttributeEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Attribut";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.attributeEditForm_FormClosing);
			this.Load += new System.EventHandler(this.attributeEditForm_Load);
			this.Shown += new System.EventHandler(this.AttributeEditForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
