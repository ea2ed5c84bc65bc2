/*
 * Types Goto as WebPage. The getter casts base.Goto and expects a page or null.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public sealed class PageRestoreResult : BaseRestoreResult
{
	public new WebPage Goto
	{
		get => (WebPage) base.Goto;
		set => base.Goto = value;
	}
}
