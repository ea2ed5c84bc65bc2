namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

	public abstract partial class WebPageContentEntity
	{
		/// <summary>Whether the element stands inside an element that symlinks show (a change to it reaches them too).</summary>
		public bool IsImplicitTarget()
		{
			switch (this)
			{
				case WebParagraphColumn column:
					return (column.Paragraph?.IsTarget ?? false) || (column.Container?.IsTarget ?? false);
				case WebParagraph paragraph:
					return paragraph.Container?.IsTarget ?? false;
				default:
					return false;
			}
		}
	}
}
