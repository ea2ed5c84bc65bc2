namespace NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

	public partial class RecyclerItemDeserializationController
	{
		/// <summary>The article of an entry of a deleted (or cut) article, without putting it back; null when it holds none.</summary>
		public ArticleModel PeekArticleModel(RecyclerDeletedItemModel item)
		{
			return PeekArticleModels(item).FirstOrDefault();
		}

		/// <summary>The articles of an entry of a deleted (or cut) paragraph.</summary>
		public ArticleModel[] PeekParagraphArticleModels(RecyclerDeletedItemModel item)
		{
			return PeekArticleModels(item);
		}

		/// <summary>The articles of an entry of a deleted (or cut) paragraph column.</summary>
		public ArticleModel[] PeekColumnArticleModels(RecyclerDeletedItemModel item)
		{
			return PeekArticleModels(item);
		}

		/// <summary>The articles of an entry of a deleted (or cut) container.</summary>
		public ArticleModel[] PeekContainerArticleModels(RecyclerDeletedItemModel item)
		{
			return PeekArticleModels(item);
		}

		private static ArticleModel[] PeekArticleModels(RecyclerDeletedItemModel item)
		{
			return item != null && item.Rows.TryGetValue(@"PageItem", out var rows)
				? rows.Select(ArticleModel.FromRow).ToArray()
				: new ArticleModel[0];
		}
	}
}
