/*
 * Pairs a template HTML file with a one-based position; Renumber assigns 1 to n in enumeration
 * order and Reorder sorts a list in place by position, both ignoring null.
 */
namespace NorvoFen.Main.Pages.TemplateFileSelection
{
	using System.Collections.Generic;

	using RuntimeBusinessLogic.Template;

	public sealed class TemplateFileInfo
	{
		public int RunningOneBasedIndex
		{
			get;
			set;
		}

		public TemplateHtmlFileInfo TemplateHtmlFileInfo
		{
			get;
			set;
		}
	}

	internal static class TemplateFileInfoExtensions
	{
		public static void Renumber(this IEnumerable<TemplateFileInfo> infos)
		{
			if (infos != null)
			{
				var index = 1;
				foreach (var info in infos)
				{
					info.RunningOneBasedIndex = index++;
				}
			}
		}

		public static List<TemplateFileInfo> Reorder(this List<TemplateFileInfo> infos)
		{
			if (infos != null)
			{
				// List.Sort is not stable, so entries with equal positions may swap; the same list
				// instance is returned.
				infos.Sort((x, y) => x.RunningOneBasedIndex.CompareTo(y.RunningOneBasedIndex));
			}

			return infos;
		}
	}
}
