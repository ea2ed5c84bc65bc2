/*
 * Types Goto as WebParagraph. The getter's cast requires base.Goto to be a paragraph or null.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public sealed class ParagraphRestoreResult : BaseRestoreResult
{
	public new WebParagraph Goto
	{
		get => (WebParagraph) base.Goto;
		set => base.Goto = value;
	}
}
