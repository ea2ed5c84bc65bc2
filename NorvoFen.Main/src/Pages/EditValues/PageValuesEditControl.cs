/*
 * A WinForms user control that edits the values of one WebPage by hosting a single
 * ArticleSurfaceEditorUserControl and acting as its owner, owner form and live value store.
 * Initialize stores the page and its article style, connects the inner editor, fills lists and
 * copies page values into the controls. FillControlsToItem copies the values back and, when
 * FontsChanged is set, asks a FontsUsageController to check the project's web fonts. Each field
 * edit is passed on as a live change keyed by the page ID, and closing the hosting form with any
 * result but OK requests a reset of those changes. Both paths read _page, so Initialize must run
 * first.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;

namespace NorvoFen.Main.Pages.EditValues
{
	public class PageValuesEditControl : DevExpressXtraUserControlBase, ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
	{
		private WebPage _page = null;

		private IArticleStyleLike _style = null;

		/// <summary>
		/// Inner editor that renders the fields and exchanges their data; it is created in
		/// InitializeComponent and fills the whole control.
		/// </summary>
		private ArticleSurfaceEditorUserControl tempControl;

		private System.ComponentModel.IContainer components = null;

		public PageValuesEditControl()
		{
			InitializeComponent();
			if (!DesignModeHelper.IsDesignMode)
			{
				tempControl.BackColor = System.Drawing.Color.Transparent;
			}
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();
			tempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this, null);
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
			tempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this, null);
			// FontsChanged is an explicitly implemented auto-property, so it is read through a
			// cast; nothing here resets it, so once true it stays true.
			if (((IDynamicDialogPartOwnerForm)this).FontsChanged) {
				new FontsUsageController(_page.WebProject).CheckNotifyPossibleWebFontsChanged(false, true);
			}
		}

		public void Initialize(WebPage page)
		{
			_page = page;
			_style = ((IDynamicDialogPartProvider)page).ArticleStyle;
			// The HasEverConnected guard means a repeated Initialize keeps the editor's first
			// connection; only _page and _style are replaced.
			if (!tempControl.HasEverConnected)
			{
				tempControl.Connect(this, _page, null);
			}
			tempControl.MinHeightOfHostControlSet += (a, b) => {
			};
			// Lists are filled before values, the same order the Load handler uses.
			InitiallyFillLists();
			FillItemToControls();
		}

		DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
		{
			get
			{
				return new DynamicDialogPartConfigurationInformation();
			}
		}

		void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
		{
		}

		/// <summary>
		/// Repeats the list and value fill from Initialize, refreshes the UI, and hooks FormClosing
		/// only when the control sits on a form.
		/// </summary>
		private void PageValuesEditControl_Load(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				InitiallyFillLists();
				FillItemToControls();
				base.PerformUpdateUI(null);
				System.Windows.Forms.Form form = FindForm();
				if (form != null)
				{
					form.FormClosing += (a, b) => {
						// Any result other than OK, for example Cancel or None, resets the live
						// changes for this page; OK leaves them.
						if (form.DialogResult != System.Windows.Forms.DialogResult.OK)
						{
							new ControlValueLiveChangingController().HandleWantReset(new LiveChangingContext()
							{
								ContextID = _page.ID,
								ContextType = LiveChangingContextType.Page
							});
						}
					};
				}
			}
		}

		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
		{
			get
			{
				return true;
			}
		}

		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
		{
			get
			{
				return this;
			}
		}

		Control IDynamicDialogPartOwner.OwningControl
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Always reports 0 and ignores assignments.
		/// </summary>
		int IDynamicDialogPartOwner.WidestLabelWidth
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
		{
			// Only fieldDefinition and newControlValue are forwarded; control and isLive are
			// ignored.
			new ControlValueLiveChangingController().HandleControlValueChanged(new LiveChangingContext()
			{
				ContextID = _page.ID,
				ContextType = LiveChangingContextType.Page
			}, fieldDefinition, newControlValue, null);
		}

		bool IDynamicDialogPartOwner.WantSetFocus
		{
			get
			{
				return false;
			}
		}

		NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject IDynamicDialogPartOwner.WebProject
		{
			get
			{
				return _page.WebProject;
			}
		}

		WebPage IDynamicDialogPartOwner.Page
		{
			get
			{
				return _page;
			}
		}

		WebArticle IDynamicDialogPartOwner.ArticleToEdit
		{
			get
			{
				return null;
			}
		}

		bool IDynamicDialogPartOwner.NoLabels
		{
			get
			{
				return false;
			}
		}

		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
		{
			get
			{
				return 0;
			}
		}

		ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
		{
			get
			{
				return this;
			}
		}

		Control IDynamicDialogPartOwnerForm.OwnerControl
		{
			get
			{
				return null;
			}
		}

		bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
		{
			get
			{
				return true;
			}
		}

		string IDynamicDialogPartOwnerForm.HeadlineText
		{
			get
			{
				return string.Empty;
			}
		}

		ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
		{
			get
			{
				return null;
			}
		}

		ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
		{
			get
			{
				return null;
			}
		}

		bool IDynamicDialogPartOwnerForm.FontsChanged { get; set; }

		/// <summary>
		/// fallBack is ignored; the result is whatever ReadControlData writes to controlContent for
		/// the key.
		/// </summary>
		string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
		{
			string controlContent;
			tempControl.ReadControlData(key, out controlContent, false, false, new AdditionalExchangeOptions());
			return controlContent;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tempControl = new ArticleSurfaceEditorUserControl();
			this.SuspendLayout();
			this.tempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.tempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.tempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.tempControl.Appearance.Options.UseBackColor = true;
			this.tempControl.Appearance.Options.UseFont = true;
			this.tempControl.Appearance.Options.UseForeColor = true;
			this.tempControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tempControl.Location = new System.Drawing.Point(0, 0);
			this.tempControl.Margin = new System.Windows.Forms.Padding(0);
			this.tempControl.Name = "tempControl";
			this.tempControl.Size = new System.Drawing.Size(363, 290);
			this.tempControl.TabIndex = 1;
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tempControl);
			this.Name = "PageValuesEditControl";
			this.Size = new System.Drawing.Size(363, 290);
			this.Load += new System.EventHandler(this.PageValuesEditControl_Load);
			this.ResumeLayout(false);
		}
	}
}
