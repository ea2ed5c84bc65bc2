/*
 * Inserts the clipboard's text as a new article on a page. PasteTextFromClipboard takes an
 * edit-page-item access ticket for the target page, looks up the article style named "Text",
 * builds the field values from the clipboard through makeValues, and hands them to a new
 * AddArticleController. CanPasteTextFromClipboard lets callers check for clipboard text
 * beforehand.
 */
namespace NorvoFen.Main.Main.PageItemContentOperations.PasteArticle
{
	using System.Windows.Forms;

	using Main.PageItemContentOperations.AddArticle;
	using NorvoFen.Main.AppHost;

	using RuntimeBase.ThreadPooling;

	using RuntimeBusinessLogic.Webbing.AccessControl;
	using RuntimeBusinessLogic.Webbing.PageItems.Articles;
	using RuntimeBusinessLogic.Webbing.Projects;
	using RuntimeBusinessLogic.Webbing.Styles;

	using RuntimeGui.ExtendedWebBrowser;

	using CommonInterfaces;

	using Html.Common;

	using SolsaRel.General.UIUpdating;

	internal sealed class PasteTextAsPageItemController : AddDiscreteControllerBase
	{
		public const string TextArticleStyleName = "Text";

		public const string TextField = "Text";

		private readonly IUpdateUI _owner;

		private readonly ThreadPoolManager _threadPoolManager;

		public PasteTextAsPageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
			: base(threadPoolManager)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		private static WebProject webProject
		{
			get
			{
				return MainHost.Current.WebProject;
			}
		}

		public static bool CanPasteTextFromClipboard
		{
			get
			{
				return Clipboard.ContainsText();
			}
		}

		public bool PasteTextFromClipboard(AddPageItemInformation addInformation)
		{
			// The ticket is disposed only after the insert returns, so the style lookup and the
			// insert both run inside the check.
			using (var ticket = webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, addInformation.Page))
			{
				var style = webProject.StyleManager.GetArticleStyleByName(TextArticleStyleName, WebStyleLookupKind.AnyStyle);
				var values = makeValues();

				// The owner passed to the constructor must also be an IWin32Window, or this cast
				// throws InvalidCastException.
				var addController = new AddArticleController(_threadPoolManager, (IWin32Window)_owner);
				// True only when InsertNewArticle returns a non-null article.
				return addController.InsertNewArticle(addInformation, style, values) != null;
			}
		}

		private static StringObjectDictionary makeValues()
		{
			var values = new StringObjectDictionary();

			var text = ExtendedWebBrowserControl.ClipboardHtmlText;

			// HTML text from the browser control's clipboard is preferred; plain clipboard text is
			// used only when that is null or empty.
			if (string.IsNullOrEmpty(text))
			{
				text = Clipboard.GetText();
			}

			// Either source passes through the editor's pre-paste step before being stored under
			// the "Text" field.
			text = ExtendedWebBrowserEditorControl.OnPrePasteText(text);
			values[TextField] = text;

			return values;
		}
	}
}
