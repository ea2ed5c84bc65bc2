namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>An article can show another article of the project (a symlink, kept in [Symlink]).</summary>
	public partial class WebArticle : ISymlinkableEntity
	{
		public SymlinkElementType SymlinkElementType => SymlinkElementType.Article;

		/// <summary>The article this one shows; 0 when it is no symlink.</summary>
		public int TargetArticleID => SymlinkStore.GetTargetID(WebProject, SymlinkElementType.Article, ID);

		public bool IsSymlink => TargetArticleID > 0;

		public bool IsTarget => SymlinkStore.IsTarget(WebProject, SymlinkElementType.Article, ID);

		public bool IsImplicitSymlink()
		{
			return (ParagraphColumn?.IsSymlink ?? false) || (Paragraph?.IsSymlink ?? false) || (Container?.IsSymlink ?? false);
		}

		public bool IsStandaloneSymlink()
		{
			return IsSymlink && !IsImplicitSymlink();
		}

		/// <summary>
		/// A copy of the article (same ID and object ID, as a page's clone) for the given project: the edit dialog's, whose
		/// changes <see cref="CopyFrom"/> takes back; <see cref="ArticleCloneController"/> stores it as a new article.
		/// </summary>
		public WebArticle Clone(StoreInformation storeInformation, WebProject webProject)
		{
			var clone = Clone();
			clone.ID = ID;
			clone.ObjectID = ObjectID;
			clone.WebProject = webProject ?? WebProject;
			return clone;
		}

		/// <summary>Forgets the links of the article about to be deleted and deletes the articles that showed it.</summary>
		private void deleteSymlinksOfDeleted()
		{
			foreach (var symlinkID in SymlinkStore.ForgetElement(WebProject, SymlinkElementType.Article, ID))
			{
				WebProject.ArticleManager.GetArticleByID(symlinkID)?.Delete();
			}
		}
	}
}
