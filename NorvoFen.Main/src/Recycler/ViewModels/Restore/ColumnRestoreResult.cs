/*
 * Hides Goto behind a WebParagraphColumn view. The casting getter needs base.Goto to hold a column
 * or null.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public sealed class ColumnRestoreResult : BaseRestoreResult
{
	public new WebParagraphColumn Goto
	{
		get => (WebParagraphColumn) base.Goto;
		set => base.Goto = value;
	}
}
