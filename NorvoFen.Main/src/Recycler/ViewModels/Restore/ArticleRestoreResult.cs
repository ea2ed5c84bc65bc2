/*
 * Types Goto as WebArticle. The getter casts base.Goto, which must hold an article or null.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public sealed class ArticleRestoreResult : BaseRestoreResult
{
	public new WebArticle Goto
	{
		get => (WebArticle) base.Goto;
		set => base.Goto = value;
	}
}
