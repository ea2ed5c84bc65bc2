using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Normal;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
	/// <summary>
	/// The single image article is edited on the style's field surface like a normal article; no
	/// dedicated dialog of its own is in the tree.
	/// </summary>
	public class ArticleSingleImageEditForm : ArticleEditForm
	{
	}
}
