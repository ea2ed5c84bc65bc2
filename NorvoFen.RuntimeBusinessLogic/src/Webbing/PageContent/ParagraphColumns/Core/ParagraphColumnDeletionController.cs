namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

	/// <summary>What deleting a paragraph column takes with it.</summary>
	public enum ParagraphColumnDeletionEffect
	{
		/// <summary>Only the column goes; its paragraph keeps other columns.</summary>
		WillDeleteParagraphColumnThenCheckParagraph,

		/// <summary>The paragraph is left empty and goes too; its container keeps other paragraphs.</summary>
		WillDeleteParagraphColumnAndParagraph,

		/// <summary>The paragraph and the container are left empty and go too.</summary>
		WillDeleteParagraphColumnAndParagraphAndContainer
	}

	public sealed class ParagraphColumnDeletionResult
	{
		public ParagraphColumnDeletionEffect What { get; set; }
	}

	/// <summary>Deletes paragraph columns, and what they leave empty.</summary>
	public static class ParagraphColumnDeletionController
	{
		public static ParagraphColumnDeletionResult CalcResultOnFutureDeletion(WebParagraphColumn column)
		{
			var paragraph = column.Paragraph;
			ParagraphColumnDeletionEffect what;
			if (paragraph != null && paragraph.Columns.Any(c => c.ID != column.ID))
			{
				what = ParagraphColumnDeletionEffect.WillDeleteParagraphColumnThenCheckParagraph;
			}
			else if (paragraph?.Container != null && paragraph.Container.Paragraphs.Any(p => p.ID != paragraph.ID))
			{
				what = ParagraphColumnDeletionEffect.WillDeleteParagraphColumnAndParagraph;
			}
			else
			{
				what = ParagraphColumnDeletionEffect.WillDeleteParagraphColumnAndParagraphAndContainer;
			}

			return new ParagraphColumnDeletionResult { What = what };
		}

		/// <summary>Deletes the column when it holds no articles, then what that leaves empty; true when it was deleted.</summary>
		public static bool CheckDeleteEmptyColumn(WebParagraphColumn column)
		{
			if (column == null || column.ID <= 0 || column.GetArticles().Count > 0)
			{
				return false;
			}

			var paragraph = column.Paragraph;
			column.Delete();
			ParagraphDeletionController.CheckDeleteEmptyParagraph(paragraph);
			return true;
		}
	}
}
