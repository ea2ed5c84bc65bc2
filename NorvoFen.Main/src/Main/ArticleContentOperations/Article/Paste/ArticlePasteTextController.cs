using System;
using System.Windows.Forms;
using EltaTor.Tools;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Clipboard;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Paste {
	internal sealed class ArticlePasteTextController : ArticleAddDiscreteBaseController {
		private readonly IUpdateUI _owner;
		private const string TextArticleStyleName = "Text";
		private const string TextField = "Text";

		public ArticlePasteTextController(IUpdateUI owner) {
			_owner = owner;
		}

		private static WebProject webProject {
			get {
				return MainHost.Instance.WebProject;
			}
		}

		public static bool CanPasteTextFromClipboard {
			get {
				return System.Windows.Forms.Clipboard.ContainsText();
			}
		}

		public bool PasteTextFromClipboard(ArticleAddInformation addInformation) {
			using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page)) {
				WebArticleStyle style = webProject.StyleManager
													.GetArticleStyleByName(TextArticleStyleName);
				StringObjectDictionary values = makeValues();
				var controller = new ArticleAddController(_owner);
				var insertResult = controller.InsertNewArticle(addInformation, style, values);
				return insertResult != null;
			}
		}

		private static StringObjectDictionary makeValues() {
			StringObjectDictionary values = new StringObjectDictionary();
			// if IE pastes something not allowed, it will replace it during the pasting with
			// tagless content (and if it cant do this, it will just paste some text) this will
			// cause problems in the preview of the new content, because the underlying html
			// engine (Xml) cant parse it then: so we decided for Clipboard Html content to get
			// rid of the Clipboard Text and try to use the Clipboard Html instead:
			string text = ExtendedWebBrowserControl.ClipboardHtmlText;
			if (String.IsNullOrEmpty(text)) {
				text = System.Windows.Forms.Clipboard.GetText();
			}
			text = ExtendedWebBrowserEditorControl.OnPrePasteText(text);
			values[TextField] = text;
			return values;
		}
	}
}
