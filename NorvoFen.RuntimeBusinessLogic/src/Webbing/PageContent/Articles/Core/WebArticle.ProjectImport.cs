namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	public partial class WebArticle
	{
		/// <summary>Makes the article a new one, so that <see cref="Store()"/> adds a row (e.g. when it is imported into another project).</summary>
		public void ResetID()
		{
			ID = 0;
		}
	}
}
