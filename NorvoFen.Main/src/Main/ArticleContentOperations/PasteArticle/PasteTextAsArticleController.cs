/*
 * Creates a new Text-style article from the clipboard through AddArticleController, preferring
 * HTML text over plain text.
 */
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Main.ArticleContentOperations.AddArticle;
using SolsaRel.General.UIUpdating;
using SolsaRel.FlexControlHost;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;




namespace NorvoFen.Main.Main.ArticleContentOperations.PasteArticle
{
	internal sealed class PasteTextAsArticleController : AddArticle.AddDiscreteControllerBase
	{
		readonly IUpdateUI owner;

		/// <summary>
		/// The article style used for the new article; TextField below is the value key and holds
		/// the same string.
		/// </summary>
		public const string TextArticleStyleName = "Text";

		public PasteTextAsArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}




		static NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject webProject
		{
			get
			{
				return MainHost.Instance.WebProject;
			}
		}

		public static bool CanPasteTextFromClipboard
		{
			get
			{
				return Clipboard.ContainsText();
			}
		}

		public bool PasteTextFromClipboard(AddArticleInformation addInformation)
		{
			using (webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, addInformation.Page))
			{
				var style = webProject.StyleManager.GetArticleStyleByName(TextArticleStyleName);

				var values = makeValues();

				var controller = new AddArticleController(owner);
				var result = controller.InsertNewArticle(addInformation, style, values);

				// True when the add controller returned an article.
				return (result != null);
			}
		}

		public const string TextField = "Text";

		static StringObjectDictionary makeValues()
		{
			var values = new StringObjectDictionary();

			string textValue = ExtendedWebBrowserControl.ClipboardHtmlText;
			// Clipboard HTML wins, and plain text is used only when the HTML value is null or
			// empty.
			if (string.IsNullOrEmpty(textValue))
			{
				textValue = Clipboard.GetText();
			}
			// Either kind of text passes through the editor's pre-paste processing before it is
			// stored.
			textValue = ExtendedWebBrowserEditorControl.OnPrePasteText(textValue);

			values[TextField] = textValue;

			return values;
		}
	}
}
