/*
 * Embeds a surface editor for a page's style-defined fields. Initialize(page) binds the page and
 * connects the editor the first time only. It also replaces the preview renderer and loads the
 * page's values into the controls. The control acts as its own dynamic-dialog owner and live value
 * storage. Field edits go to a ControlValueLiveChangingController under a page context, preview
 * requests queue a regeneration, and stored values are read back from the surface editor. When the
 * hosting form closes with any result other than OK, the page's live changes are reset. The
 * renderer is disposed when the handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.Articles.Common;
using NorvoFen.Main.Articles.Common.DataExchange;
using NorvoFen.Main.Articles.Common.LiveChanging;
using NorvoFen.Main.Articles.Common.Main;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Pages.Edit
{
	/// <summary>
	/// Lazily caches five page images: each getter loads its resource on first access and returns
	/// the same instance afterwards.
	/// </summary>
	internal static class PageEditResourcesHolder
	{
		private static Image _i1;

		private static Image _i2;

		private static Image _i3;

		private static Image _i4;

		private static Image _i5;

		public static Image Page01
		{
			get
			{
				return PageEditResourcesHolder._i1 ?? (PageEditResourcesHolder._i1 = PageEditResources.default_page_01);
			}
		}

		public static Image Page02
		{
			get
			{
				return PageEditResourcesHolder._i2 ?? (PageEditResourcesHolder._i2 = PageEditResources.default_page_02);
			}
		}

		public static Image Page03
		{
			get
			{
				return PageEditResourcesHolder._i3 ?? (PageEditResourcesHolder._i3 = PageEditResources.default_page_03);
			}
		}

		public static Image Page04
		{
			get
			{
				return PageEditResourcesHolder._i4 ?? (PageEditResourcesHolder._i4 = PageEditResources.default_page_04);
			}
		}

		public static Image Page05
		{
			get
			{
				return PageEditResourcesHolder._i5 ?? (PageEditResourcesHolder._i5 = PageEditResources.default_page_05);
			}
		}
	}
	public class PageValuesEditControl : DevExpressXtraUserControlBase, ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
	{
		/// <summary>
		/// Set only by Initialize; the interface members below dereference it, so Initialize must
		/// run before the editor calls back into this control.
		/// </summary>
		private WebPage _page;

		private IArticleStyleLike _style;

		private QuickPreviewPageRenderer _quickPreviewPageRenderer;

		private IContainer components;

		private ArticleSurfaceEditorUserControl tempControl;

		public QuickPreviewPageRenderer QuickPreviewPageRenderer
		{
			get
			{
				return this._quickPreviewPageRenderer;
			}
			private set
			{
				this._quickPreviewPageRenderer = value;
			}
		}

		bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
		{
			get
			{
				return true;
			}
		}

		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwnerForm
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
		/// Always reports 0, and any value assigned to it is discarded.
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

		bool IDynamicDialogPartOwner.WantSetFocus
		{
			get
			{
				return false;
			}
		}

		WebProject IDynamicDialogPartOwner.WebProject
		{
			get
			{
				return this._page.WebProject;
			}
		}

		WebPage IDynamicDialogPartOwner.Page
		{
			get
			{
				return this._page;
			}
		}

		/// <summary>
		/// Null because the editing target is the page itself, not an article.
		/// </summary>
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

		/// <summary>
		/// Returns null, while IDynamicDialogPartOwner.OwnerForm returns this control.
		/// </summary>
		Form IDynamicDialogPartOwnerForm.OwnerForm
		{
			get
			{
				return null;
			}
		}

		bool IDynamicDialogPartOwnerForm.CanAdjustFormHeight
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

		/// <summary>
		/// The storage is a standalone root: no parent and no children.
		/// </summary>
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

		public PageValuesEditControl()
		{
			this.InitializeComponent();
			if (!base.DesignMode)
			{
				this.tempControl.BackColor = Color.Transparent;
			}
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();
			// Passes this control as the owner and live storage for the exchange; the reverse
			// direction is in FillControlsToItem.
			this.tempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, this);
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
			this.tempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, this);
		}

		public void Initialize(WebPage page)
		{
			this._page = page;
			this._style = ((IDynamicDialogPartProvider)page).ArticleStyle;
			// Connects only if the editor has never been connected, so calling Initialize again
			// does not connect it a second time.
			if (!this.tempControl.HasEverConnected)
			{
				this.tempControl.Connect(this, this._page, null);
			}
			this.tempControl.MinHeightOfHostControlSet += delegate(object a, MinHeightOfHostControlSetEventArgs b)
			{
			};
			// The old renderer is disposed and cleared before the new one is built, so
			// re-initialising leaves no earlier renderer active.
			this.QuickPreviewPageRenderer?.CheckDispose();
			this.QuickPreviewPageRenderer = null;
			this.QuickPreviewPageRenderer = new QuickPreviewPageRenderer(page);
			this.InitiallyFillLists();
			this.FillItemToControls();
		}

		void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
		{
			// Queues a regeneration of this page's preview; this needs the renderer that
			// Initialize created.
			this.QuickPreviewPageRenderer.EnqueueGenerate(this._page);
		}

		protected override void DestroyHandle()
		{
			// Releases the preview renderer together with the window handle.
			this.QuickPreviewPageRenderer?.CheckDispose();
			this.QuickPreviewPageRenderer = null;
			base.DestroyHandle();
		}

		private void PageValuesEditControl_Load(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				this.InitiallyFillLists();
				this.FillItemToControls();
				base.PerformUpdateUI(null);
				// FindForm can return null when the control is not on a form, and then no reset
				// hook is attached.
				Form form = base.FindForm();
				if (form != null)
				{
					form.FormClosing += delegate(object a, FormClosingEventArgs b)
					{
						// Cancel, or a close that leaves the result at None, resets all live
						// changes recorded for this page's ID; only OK keeps them.
						if (form.DialogResult != DialogResult.OK)
						{
							ControlValueLiveChangingController controlValueLiveChangingController = new ControlValueLiveChangingController();
							LiveChangingContext context = new LiveChangingContext
							{
								ContextID = this._page.ID,
								ContextType = LiveChangingContextType.Page
							};
							controlValueLiveChangingController.HandleWantReset(context);
						}
					};
				}
			}
		}

		void IDynamicDialogPartOwner.NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue)
		{
			// A new controller per change, with the page ID and Page context type identifying
			// which live changes this edit belongs to; the same context shape is used for the
			// reset on close.
			ControlValueLiveChangingController controlValueLiveChangingController = new ControlValueLiveChangingController();
			LiveChangingContext context = new LiveChangingContext
			{
				ContextID = this._page.ID,
				ContextType = LiveChangingContextType.Page
			};
			controlValueLiveChangingController.HandleControlValueChanged(context, fieldDefinition, control, newControlValue, null);
		}

		string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
		{
			string result;
			// Reads the current value for the key straight from the surface editor's controls and
			// returns whatever ReadControlData writes into result.
			this.tempControl.ReadControlData(key, out result, false, false);
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tempControl = new ArticleSurfaceEditorUserControl();
			base.SuspendLayout();
			this.tempControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			this.tempControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.tempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.tempControl.Appearance.Options.UseBackColor = true;
			this.tempControl.Appearance.Options.UseFont = true;
			this.tempControl.Appearance.Options.UseForeColor = true;
			this.tempControl.Dock = DockStyle.Fill;
			this.tempControl.Location = new Point(0, 0);
			this.tempControl.Margin = new Padding(0);
			this.tempControl.Name = "tempControl";
			this.tempControl.Size = new Size(363, 290);
			this.tempControl.TabIndex = 1;
			base.Appearance.BackColor = Color.Transparent;
			base.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			base.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.tempControl);
			base.Name = "PageValuesEditControl";
			base.Size = new Size(363, 290);
			base.Load += this.PageValuesEditControl_Load;
			base.ResumeLayout(false);
		}
	}
}
