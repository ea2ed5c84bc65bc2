/*
 * Maps an article editor type to a new instance of the edit dialog for that type, returned as
 * ArticleEditFormBase. Each call builds a fresh form, and nothing is cached between calls. The
 * value None and any value without a case both end in an ArgumentOutOfRangeException.
 */
using System;
using NorvoFen.Main.Articles.Helper;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Edit
{
	internal static class ArticleEditDialogHelper
	{
		/// <summary>
		/// The namespace-qualified enum and form types are resolved on each use, so a new editor
		/// type needs a matching enum member and a case below.
		/// </summary>
		public static ArticleEditFormBase DecideForm(NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType editorType)
		{
			// Thirteen editor types have a dialog of their own. Normal, image album, single image,
			// page header, tabs and HTML form each map to one dedicated form, and the two generic
			// editors map to generic HTML and list forms.
			switch (editorType)
			{
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.Normal:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Normal.ArticleEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.ImageAlbum:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum.ImageAlbumEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.SingleImage:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage.ArticleSingleImageEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.PageHeader:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader.PageHeaderEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.Tabs:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs.TabsEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.HtmlForm:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.HtmlFormEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.GenericHtmlArticleEditor:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericHtmlArticleEditor.GenericHtmlArticleEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.GenericListArticleEditor:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.GenericListArticleEditForm();
				// The five shop widget types each map to a widget form under the Shop
				// sub-namespace.
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.ShopArticleDetailsView:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.ArticleDetails.ShopArticleDetailsWidgetEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.ShopPromotedArticleView:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.PromotedArticle.ShopPromotedArticleWidgetEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.ShopBasketWidget:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.Basket.ShopBasketWidgetEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.ShopCategoryWidget:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.Category.ShopCategoryWidgetEditForm();
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.ShopSearchResultsWidget:
					return new NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.SearchResults.ShopSearchResultsWidgetEditForm();
				// None has no dialog. It is named as its own case but ends the same way as
				// default, with the exception carrying the offending value.
				case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.ArticleEditorType.None:
					throw new ArgumentOutOfRangeException(nameof(editorType), editorType, null);
				// This catches any value outside the listed members, such as an integer cast to
				// the enum. An editor type added to the enum without a case here fails at runtime,
				// not at compile time.
				default:
					throw new ArgumentOutOfRangeException(nameof(editorType), editorType, null);
			}
		}
	}
}
