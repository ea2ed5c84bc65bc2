/*
 * Hosts a modal dialog for editing one WebArticle, with sizing and preview driven by a style that
 * subclasses supply through Style. OnLoad sizes the form, then runs the subclass fill hooks inside
 * an IsDuringInitialFill window and creates a QuickPreviewPageRenderer for the article's page. The
 * OK path copies control values into the article and validates it, while closing with Cancel rolls
 * the article back by its EditingMode. F5 or Ctrl+F6 stores the current edits and queues a preview
 * render. The window size is restored on load and persisted on closing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using EltaTor.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.Editing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.Main.Properties;
using SolsaRel.Skinning.CustomForm;

namespace NorvoFen.Main.Articles.Helper
{
	public class ArticleEditFormBase : DevExpressXtraFormBase
	{
		#region Fields (2)

		/// <summary>
		/// Lower bounds for MinimumSize, written by ApplyZoomAndResizeStuff; MinimumSize raises
		/// each one to at least 350.
		/// </summary>
		int _minWidth;
		int _minHeight;

		/// <summary>
		/// Set only by CancelAndEditOriginal, so a caller can open the article this one inherits
		/// from after the dialog closes.
		/// </summary>
		WebArticle _wantEditArticle;

		#endregion Fields

		#region Properties (10)

		/// <summary>
		/// The minimum size only applies when the style allows resizing. For example, _minWidth 200
		/// and _minHeight 600 yield 350 by 600. Otherwise the base value is returned, and in design
		/// mode the setter does nothing.
		/// </summary>
		public override Size MinimumSize
		{
			[DebuggerHidden]
			get
			{
				if (this.DesignMode)
				{
					return base.MinimumSize;
				}
				{
					WebArticleStyle ws = this.Style;
					if (ws != null && ws.UserCanResizeDialog)
					{
						int w = Math.Max(350, this._minWidth);
						int h = Math.Max(350, this._minHeight);
						return new Size(w, h);
					}
					return base.MinimumSize;
				}
			}

			[DebuggerHidden]
			set
			{
				if (this.DesignMode)
				{
				}
				else
				{
					base.MinimumSize = value;
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected PageTemplateAreaInfo AreaInfo
		{
			// Returns null when there is no article or its AreaName is empty. Otherwise it returns
			// the page template's area with the same name, or null if no area matches.
			[DebuggerHidden]
			get
			{
				if (string.IsNullOrEmpty(this.Article?.AreaName))
				{
					return null;
				}

				var info = PageTemplateFileManager.GetPageTemplateInfo(this.Article.Page);
                return info.AreaInfos.FirstOrDefault(i => i.Name == this.Article.AreaName);
			}
		}

		/// <summary>
		/// Returns null here, which makes every style-dependent sizing and border step skip;
		/// subclasses override it to supply their article style.
		/// </summary>
		protected virtual WebArticleStyle Style
		{
			[DebuggerHidden]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Window geometry may be saved and restored in two cases: when no style is given, or when
		/// the style lets the user resize the dialog.
		/// </summary>
		protected internal virtual bool CanSaveRestoreWindowInformation
		{
			[DebuggerHidden]
			get
			{
				if (this.DesignMode)
				{
					return false;
				}
				{
					WebArticleStyle ws = this.Style;
					return ws == null || ws.UserCanResizeDialog;
				}
			}
		}

		protected virtual bool CanChangeDialogSizeByCode
		{
			[DebuggerHidden]
			get
			{
				return true;
			}
		}

		#endregion Properties

		#region Methods (18)

		// Protected Methods (13)

		[DebuggerHidden]
		protected override void OnHandleCreated(EventArgs e)
		{
			Trace.TraceInformation("Handle created.");
			base.OnHandleCreated(e);
		}

		/// <summary>
		/// The order matters: sizing and centering happen before the fill hooks run, and the
		/// preview renderer is created only after the controls are filled. IsDuringInitialFill is
		/// reset in the finally block, so a failing fill does not leave it set.
		/// </summary>
		[DebuggerHidden]
		protected override void OnLoad(EventArgs e)
		{
			if (!this.DesignMode)
			{
				this.SizeGripStyle = SizeGripStyle.Hide;
				this.ApplyZoomAndResizeStuff();
				base.CenterToParent();

				this.IsDuringInitialFill = true;
				try
				{
					this.InitiallyFillLists();
					this.FillItemToControls();
					// Any earlier renderer is disposed before a new one is built for the article's
					// page, so repeated loads do not leak one.
					this.QuickPreviewPageRenderer?.CheckDispose();

					this.QuickPreviewPageRenderer = null;
					this.QuickPreviewPageRenderer = new QuickPreviewPageRenderer(this.Article.Page);

					this.PerformUpdateUI();
				}
				finally
				{
					this.IsDuringInitialFill = false;
				}
			}
			base.OnLoad(e);
		}

        public QuickPreviewPageRenderer QuickPreviewPageRenderer { get; private set; }

		/// <summary>
		/// Releases the preview renderer; NotifyNeedUpdatePreview cannot be used after this.
		/// </summary>
		[DebuggerHidden]
		protected override void OnDisposing(EventArgs args)
		{
			if (!this.DesignMode)
			{
				this.QuickPreviewPageRenderer?.CheckDispose();
				this.QuickPreviewPageRenderer = null;
			}
		}

	    protected bool IsDuringInitialFill { get; private set; }

		/// <summary>
		/// Relative sizes become zoom percentages passed to ZoomForm, and absolute pixel sizes are
		/// applied only when they are smaller than the screen's working area. For example, width
		/// Relative 80 with height AbsolutePx 600 gives a horizontal zoom of 80, vertical 0, then
		/// Height = 600 if 600 fits. The persisted size is restored afterwards in every
		/// non-design-mode call.
		/// </summary>
		[DebuggerHidden]
		protected virtual void ApplyZoomAndResizeStuff()
		{
			if (!this.DesignMode)
			{
				WebArticleStyle ws = this.Style;
				if (ws != null && this.CanChangeDialogSizeByCode)
				{
					if (ws.UseDialogWidth || ws.UseDialogHeight)
					{
						if (ws.DialogWidthType == DialogSizeType.Relative || ws.DialogHeightType == DialogSizeType.Relative)
						{
							var ri =
								new RestoreInformation
								{
									RespectWindowRatio = false,
									SuggestZoomPercentHorizontal =
										ws.UseDialogWidth && ws.DialogWidthType == DialogSizeType.Relative
											? ws.DialogWidthValue
											: 0,
									SuggestZoomPercentVertical = ws.UseDialogHeight && ws.DialogHeightType == DialogSizeType.Relative
											? ws.DialogHeightValue
											: 0
								};
							this._minWidth = ri.SuggestZoomPercentHorizontal;
							this._minHeight = ri.SuggestZoomPercentVertical;
							WinFormsPersistanceHelper.ZoomForm(this, ri);
						}

						var bw = ws.UseDialogWidth && ws.DialogWidthType == DialogSizeType.AbsolutePx &&
								 ws.DialogWidthValue < Screen.FromControl(this).WorkingArea.Width;
						var bh = ws.UseDialogHeight && ws.DialogHeightType == DialogSizeType.AbsolutePx &&
								 ws.DialogHeightValue < Screen.FromControl(this).WorkingArea.Height;
						if (bw)
						{
							this._minWidth = ws.DialogWidthValue;
						}
						if (bh)
						{
							this._minHeight = ws.DialogHeightValue;
						}
						if (bw && bh)
						{
							this.Size = new Size(ws.DialogWidthValue, ws.DialogHeightValue);
						}
						else
						{
							if (bw)
							{
								this.Width = ws.DialogWidthValue;
							}
							if (bh)
							{
								this.Height = ws.DialogHeightValue;
							}
						}
					}
				}

				ArticleDialogWindowSizePersistanceController.RestoreWindowSize(this);
			}
		}

		/// <summary>
		/// A Cancel result rolls back the edit before base closing runs. The window size is
		/// persisted only when IsThrowing is false.
		/// </summary>
		[DebuggerHidden]
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!this.DesignMode)
			{
				if (this.DialogResult == DialogResult.Cancel)
				{
					this.CancelEditing();
				}
				base.OnFormClosing(e);
				if (!this.IsThrowing)
				{
					ArticleDialogWindowSizePersistanceController.PersistWindowSize(this);
				}
			}
		}

		[DebuggerHidden]
		protected virtual void DoValidate()
		{
		}

		#endregion Methods

		#region Events (1)

		// Public Events (1)

		public event EventHandler OKClick;

		#endregion Events

		#region Properties (2)

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsNew { [DebuggerHidden] get; [DebuggerHidden] set; }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual WebArticle Article { protected get; [DebuggerHidden] set; }

		#endregion Properties

		#region Methods (1)

		// Public Methods (1)

		public virtual void NotifyNeedUpdatePreview()
		{
			this.FillControlsToItem();
			this.Article.Store();
			this.QuickPreviewPageRenderer.EnqueueGenerate(this.Article);
		}

		#endregion Methods

		#region Properties (2)

		public WebArticle WantEditArticle
		{
			[DebuggerHidden]
			get
			{
				return this._wantEditArticle;
			}

			[DebuggerHidden]
			private set
			{
				this._wantEditArticle = value;
			}
		}

		#endregion Properties

		#region Methods (4)

		// Protected Methods (2)

		[DebuggerHidden]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		// Public Methods (2)

		[DebuggerHidden]
		public virtual DialogResult DoShowDialog(IWin32Window owner)
		{
			return this.ShowDialog(owner);
		}

		[DebuggerHidden]
		public virtual void DecideAndStore(WebArticle article)
		{
			article.Store();
			WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);
		}

		// Internal Methods (1)

		[DebuggerHidden]
		protected virtual bool FillWithoutValidating()
		{
			this.FillControlsToItem();
			return this.Article.Validate(false);
		}

		/// <summary>
		/// On a ValidationException, DialogResult is reset to None so the dialog stays open, and
		/// the exception is rethrown. OKClick handlers run after validation and before the OK
		/// result is set. The article's auto-save data is cleared only when the article is not
		/// empty.
		/// </summary>
		[DebuggerHidden]
		protected virtual void buttonOK_Click(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				try
				{
					this.FillControlsToItem();
					this.DoValidate();
					this.Article.Validate(true);
					this.OKClick?.Invoke(sender, e);
					this.DialogResult = DialogResult.OK;
				}
				catch (ValidationException)
				{
					this.DialogResult = DialogResult.None;
					throw;
				}

				if (!this.Article.IsEmpty)
				{
					new WebArticleAutoSaveController(this.Article).Clear();
				}
			}
		}

		/// <summary>
		/// A New article is deleted together with its paragraph column and paragraph, and an
		/// Existent one is restored from its serialized previous state and stored. Either way the
		/// current page preview is rebuilt, while Preview changes nothing and any other mode
		/// throws.
		/// </summary>
		[DebuggerHidden]
		protected void CancelEditing()
		{
			EditingMode em = this.Article.EditingMode;
			switch (em)
			{
				case EditingMode.New:
					// Paragraph and column are read before the article is deleted, since they are
					// reached through it.
					var paragraph = this.Article.Paragraph;
					var paragraphColumn = this.Article.ParagraphColumn;

					this.Article?.Delete();
					paragraphColumn?.Delete();
					paragraph?.Delete();

					UICommandRoutingEngine.Current.ExecuteCommand(
						AppCommandTypes.BuildWebsiteCurrentPage,
						new UICommandArgs().SetValue("article", this.Article).SetValue("outputFlavor", OutputFlavor.Preview));
					break;

				case EditingMode.Existent:
					this.Article.DeserializePreviousSelf();
					this.Article.Store();

					UICommandRoutingEngine.Current.ExecuteCommand(
						AppCommandTypes.BuildWebsiteCurrentPage,
						new UICommandArgs().SetValue("article", this.Article).SetValue("outputFlavor", OutputFlavor.Preview));

					break;

				case EditingMode.Preview:
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		// Private Methods (1)

		[DebuggerHidden]
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
		}

		#endregion Methods

		#region Methods (5)

		// Public Methods (5)

		[DebuggerHidden]
		protected void CancelAndEditOriginal()
		{
			this.WantEditArticle = ArticleInheritanceHelper.GetEffectiveInheritedFromArticle(this.Article);
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Fixes the border only when a style forbids resizing; without a style the border is left
		/// as it is.
		/// </summary>
		[DebuggerHidden]
		public void CheckApplyBorder()
		{
			WebArticleStyle ws = this.Style;
			if (ws != null && !ws.UserCanResizeDialog)
			{
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
			}
		}

		/// <summary>
		/// F5 and Ctrl+F6 trigger a preview only for existing articles with previewing enabled. The
		/// key is still passed on to the base handling.
		/// </summary>
		[DebuggerHidden]
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (!this.IsNew && QuickPreviewPageRenderer.IsEnabled)
			{
				if (keyData == (Keys.F6 | Keys.Control) ||
					keyData == Keys.F5)
				{
					this.DoPreview();
				}
			}

			return base.ProcessDialogKey(keyData);
		}

		[DebuggerHidden]
		public void DoPreview()
		{
			this.NotifyNeedUpdatePreview();
		}

		[DebuggerHidden]
		public void NotifyF5KeyPressed()
		{
			if (!this.IsNew && QuickPreviewPageRenderer.IsEnabled)
			{
				this.DoPreview();
			}
		}

		[DebuggerHidden]
		public void SetFormFieldID(long formFieldID)
		{
			this.FormFieldID = formFieldID;
		}

		#endregion Methods

		#region Properties (1)

		protected long FormFieldID { [DebuggerHidden] get; [DebuggerHidden] private set; }

		#endregion Properties
	}
}
