/*
 * Carries where a new or pasted article should go and how it should look, and an extension
 * compares the page the content comes from with the destination page.
 */
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Add{

	internal sealed class ArticleAddInformation : AddInformationBase {
		// Container
		public WebContainer Container {
			get;
			set;
		}

		public WebParagraph Paragraph {
			get;
			set;
		}

		public WebParagraphColumn Column {
			get;
			set;
		}

		public string ArticleStyleName {
			get;
			set;
		}

		public string ColumnInlineCss {
			get;
			set;
		}

		public string ColumnCssClass {
			get;
			set;
		}

		public bool IgnoreMarked {
			get;
			set;
		}

		public int ContextArticleID {
			get;
			set;
		}
	}

	internal static class ArticleAddInformationExtensions {
		public static bool IsOnSamePage(this ArticleAddInformation information) {
			// The origin page comes from the first of container, paragraph and column that is set.
			// If none is set, its ID is null.
			var originPage
				= information.Container?.Page
				  ?? information.Paragraph?.Page
				  ?? information.Column?.Page;
			var originPageId = originPage?.ID;
			var destinationPageId = information.Page?.ID;
			// Lifted int? equality: two null IDs compare equal and give true, while a null ID on
			// only one side gives false.
			return originPageId == destinationPageId;
		}
	}
}
