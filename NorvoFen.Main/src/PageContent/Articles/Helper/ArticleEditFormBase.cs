/*
 * Base dialog for editing a web article. On load, outside design mode, it sizes or zooms itself
 * from the derived form's Style, restores the saved window size, centres on its parent, fills
 * lists and controls while IsDuringInitialFill is true, and then refreshes the UI. The OK button
 * copies control values into Article, validates, raises OKClick and sets DialogResult to OK.
 * Closing in any other way rolls back the edit through CancelEditing. Every close that is not
 * throwing saves the window size and tells the preview to drop inline highlighting. Derived forms
 * shape this through the virtual Style, CanChangeDialogSizeByCode, CanSaveRestoreWindowInformation
 * and DoValidate members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Editing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using EltaTor.WinForms.Persistance;

// ReSharper disable LocalizableElement

namespace NorvoFen.Main.PageContent.Articles.Helper
{
	public class ArticleEditFormBase : DevExpressXtraFormBase
	{
		/// <summary>
		/// Both stay zero until ApplyZoomAndResizeStuff records a zoomed size or a pixel size from
		/// the style; MinimumSize raises any value below 350 to 350.
		/// </summary>
		private int _minWidth;
		private int _minHeight;

		public override Size MinimumSize
		{
			get
			{
				if (DesignModeHelper.IsDesignMode)
					return base.MinimumSize;

				var style = Style;

				// Only resizable styles get the computed minimum. With _minWidth 0 and _minHeight
				// 600 the result is 350 x 600. In that case a value passed to the setter is stored
				// but not returned.
				if (style != null && style.UserCanResizeDialog)
				{
					var minWidth = Math.Max(350, _minWidth);
					var minHeight = Math.Max(350, _minHeight);
					return new Size(minWidth, minHeight);
				}
				return base.MinimumSize;
			}
			set
			{
				if (!DesignModeHelper.IsDesignMode)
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
			get
			{
				// Returns null when there is no article or no area name. Otherwise it looks up the
				// page template of the article's page and returns the area with exactly that name,
				// or null if none matches.
				if (string.IsNullOrEmpty(Article?.AreaName))
					return null;

				PageTemplateInfo pageTemplateInfo = PageTemplateFileManager.GetPageTemplateInfo(Article.Page);
				return pageTemplateInfo.AreaInfos.FirstOrDefault(i => i.Name == Article.AreaName);
			}
		}

		protected virtual WebArticleStyle Style
		{
			// A null style means no style-driven sizing, window save/restore allowed, and the
			// border left unchanged.
			get { return null; }
		}

		/// <summary>
		/// Hmmm.., we give the derived forms a chance to decide that the dialog placement/zoom
		/// is special
		/// </summary>
		protected internal virtual bool CanSaveRestoreWindowInformation
		{
			get
			{
				if (DesignModeHelper.IsDesignMode)
					return false;

				var style = Style;
				return style == null || style.UserCanResizeDialog;
			}
		}

		protected virtual bool CanChangeDialogSizeByCode
		{
			// Derived forms return false to skip the style's width and height; the saved window
			// size is still restored.
			get { return true; }
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			System.Diagnostics.Trace.TraceInformation("Handle created.");

			base.OnHandleCreated(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				SizeGripStyle = SizeGripStyle.Hide;

				// Sizing runs before CenterToParent so that centring uses the final size.
				ApplyZoomAndResizeStuff();

				// always position on the center of the parent..
				CenterToParent();

				// Derived handlers can read IsDuringInitialFill to tell control changes made by
				// the initial fill from user edits.
				IsDuringInitialFill = true;
				InitiallyFillLists();
				FillItemToControls();
				IsDuringInitialFill = false;

				PerformUpdateUI();
			}

			// The base Load handling runs last, so Load subscribers see controls that are already
			// filled.
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			ActivationHelper.Activate(this);
		}

		protected bool IsDuringInitialFill
		{
			get;
			private set;
		}

		protected virtual void ApplyZoomAndResizeStuff()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				var style = Style;
				if (style != null)
				{
					if (CanChangeDialogSizeByCode && (style.UseDialogWidth || style.UseDialogHeight))
					{
						if (style.DialogWidthType == DialogSizeType.Percent || style.DialogHeightType == DialogSizeType.Percent)
						{
							// A suggested zoom of 0 leaves that axis unzoomed. Example: a percent
							// width of 80 and no height setting give 80 horizontal and 0 vertical,
							// so after ZoomForm only _minWidth takes the zoomed Width.
							var suggestZoomPercentHorizontal = style.UseDialogWidth && style.DialogWidthType == DialogSizeType.Percent ? style.DialogWidthValue : 0;
							var suggestZoomPercentVertical = style.UseDialogHeight && style.DialogHeightType == DialogSizeType.Percent ? style.DialogHeightValue : 0;

							var ri = new RestoreInformation
							{
								RespectWindowRatio = false,
								SuggestZoomPercentHorizontal = suggestZoomPercentHorizontal,
								SuggestZoomPercentVertical = suggestZoomPercentVertical,
							};

							WinFormsPersistanceHelper.ZoomForm(this, ri);

							// Always take the minimal zooM, because if the user is zooming out in relation
							// to HiDpi, 100% wide dialog would also become smaller and too small to work on.
							if (ri.SuggestZoomPercentHorizontal != 0)
								_minWidth = Width;
							if (ri.SuggestZoomPercentVertical != 0)
								_minHeight = Height;
						}

						// A pixel size is applied only when it is smaller than the screen's
						// working area. A width of 1200 on a 1920-wide area is applied and becomes
						// the minimum width; 2000 is ignored.
						var bigEnoughWidth = style.UseDialogWidth && style.DialogWidthType == DialogSizeType.Pixel && style.DialogWidthValue < Screen.FromControl(this).WorkingArea.Width;
						var bigEnoughHeight = style.UseDialogHeight && style.DialogHeightType == DialogSizeType.Pixel && style.DialogHeightValue < Screen.FromControl(this).WorkingArea.Height;

						if (bigEnoughWidth)
							_minWidth = style.DialogWidthValue;

						if (bigEnoughHeight)
							_minHeight = style.DialogHeightValue;

						if (bigEnoughWidth && bigEnoughHeight)
						{
							// When both axes apply, Size is set in a single step rather than once
							// per axis.
							Size = new Size(style.DialogWidthValue, style.DialogHeightValue);
						}
						else
						{
							if (bigEnoughWidth)
								Width = style.DialogWidthValue;

							if (bigEnoughHeight)
								Height = style.DialogHeightValue;
						}
					}
				}

				// Runs after the style sizing, and also when Style is null. The outcome is kept in
				// RestoreResult.
				RestoreResult = this.RestoreWindowSize();
			}
		}

		public RestoreResult RestoreResult { get; set; }

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				// Cancel editing status on every close but OK (mono closes by the window with DialogResult None).
				if (DialogResult != DialogResult.OK)
				{
					CancelEditing();
				}

				base.OnFormClosing(e);

				if (!IsThrowing)
				{
					this.PersistWindowSize();
				}
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

			// Runs after the base close, so the preview is told to cancel highlighting only once
			// the dialog is closed.
			if (!DesignModeHelper.IsDesignMode && !IsThrowing)
			{
				NotifyInlineEditingToCancelHighlighting();
			}
		}

		public static void NotifyInlineEditingToCancelHighlighting()
		{
			// The payload is the JSON object {"cancel": true}, sent with the "cancelHighlight"
			// command.
			var jsObjectPropVal = JsonConvert.SerializeObject(new { cancel = true }, Formatting.Indented);
			Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication.PreviewJavaScriptCaller.NotifyInlineEditingScript("cancelHighlight", jsObjectPropVal);
		}

		public event EventHandler OKClick;


		protected virtual void DoValidate()
		{
		}

		/// <summary>
		/// Used in framework!
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsNew { get; set; }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual WebArticle Article
		{
			protected get
			{
				return _article;
			}
			// Each assignment re-evaluates the symlink info control, so EditContextInformation
			// should already be set by then.
			set
			{
				_article = value;

				showHideSymlinkControl();
			}
		}

		private WebArticle _article;

		private void showHideSymlinkControl()
		{
			var symlinkInfoControl = FormHelper.DeepFindControlOfType<SymlinkInfoControl>(this);
			// The control is shown as symlinked when the article is a symlink or target. Otherwise
			// the future parent context decides, and a null context yields false. Nothing happens
			// if the form has no such control.
			symlinkInfoControl?.Initialize(_article.IsSymlink || _article.IsTarget ? true : EditContextInformation.IsInsideSymlinkParent());
		}


		/// <summary>
		/// Set only by CancelAndEditOriginal; callers read it after a cancelled dialog to open that
		/// article instead.
		/// </summary>
		public WebArticle WantEditArticle
		{
			get;
			private set;
		}

		/// <summary>Closes the dialog of an inherited article so that its caller opens the original instead.</summary>
		protected void CancelAndEditOriginal()
		{
			WantEditArticle = ArticleInheritanceHelper.GetEffectiveInheritedFromArticle(Article);
			DialogResult = DialogResult.Cancel;
			Close();
		}


		public virtual DialogResult DoShowDialog(IWin32Window owner)
		{
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Stores the article before adjusting the page extension. A font change also triggers a
		/// web-font usage check and shows the article's page in the preview.
		/// </summary>
		public virtual void DecideAndStore(WebArticle article)
		{
			article.Store();
			WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);

			// We need to check if any font has changed and if it affects the entire website.
			if (FontsChanged)
			{
				new FontsUsageController(Article.WebProject).CheckNotifyPossibleWebFontsChanged(false, true);
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", article.Page));
			}
		}

		public virtual bool FontsChanged
		{
			get;
			set;
		}

		protected virtual void buttonOK_Click(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				try
				{
					// Order matters: control values reach the article first, then the form's own
					// checks run, then the article's engine checks, and only then are OKClick and
					// the OK result set.
					FillControlsToItem();

					// The validation of the main issues, mostly EntityName..
					DoValidate();

					// The validation of the in-enigne issues below..
					Article.Validate(true);

					OKClick?.Invoke(sender, e);
					DialogResult = DialogResult.OK;
				}
				catch (ValidationException)
				{
					// Resetting to None keeps the dialog open before the exception is rethrown.
					// Other exceptions propagate without this reset.
					DialogResult = DialogResult.None;
					throw;
				}

				// The autosave is cleared only after a successful OK and only for a non-empty
				// article.
				if (!Article.IsEmpty)
					new WebArticleAutoSaveController(Article).Clear();
			}
		}

		protected void CancelEditing()
		{
			switch (Article.EditingMode)
			{
				case EditingMode.Default:
					break;
				case EditingMode.NewItemUnsaved:
					// Paragraph and column are read before the article is deleted; then the column
					// and paragraph are deleted as well, and the current page is rebuilt for local
					// preview only.
					var oldParagraph = Article.Paragraph;
					var oldParagraphColumn = Article.ParagraphColumn;

					Article?.Delete();
					oldParagraphColumn?.Delete();
					oldParagraph?.Delete();

					// Rebuild locally - no publishing needed..
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("article", Article).SetValue("outputFlavor", OutputFlavor.LocalPreview));
					break;
				case EditingMode.EditingUnsaved:
					// Reverts the article to its serialized previous state and stores that, then
					// rebuilds the local preview.
					EditingModeHelper.DeserializePreviousSelf(Article);
					Article.Store();

					// Rebuild locally - no publishing needed..
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("article", Article).SetValue("outputFlavor", OutputFlavor.LocalPreview));
					break;
				default:
					// Any editing mode other than the three handled here throws.
					throw new ArgumentOutOfRangeException();
			}
		}

		public void CheckApplyBorder()
		{
			var style = Style;
			// A non-resizable style forces a fixed border; otherwise the current border style is
			// kept.
			if (style != null && !style.UserCanResizeDialog)
			{
				FormBorderStyle = FormBorderStyle.FixedDialog;
			}
		}

		/// <summary>
		/// Used in framework!
		/// </summary>
		public void SetFormFieldID(long formFieldID)
		{
			FormFieldID = formFieldID;
		}

		protected long FormFieldID
		{
			get;
			private set;
		}

		/// <summary>
		/// Should run before Article is assigned, because the Article setter reads
		/// EditContextInformation for the symlink check.
		/// </summary>
		public void InitializeTheForm(ArticleEditFormContextInformation info)
		{
			EditContextInformation = info;
		}

		public ArticleEditFormContextInformation EditContextInformation { get; private set; }
	}
}
