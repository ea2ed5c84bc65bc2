/*
 * Holds the result of ShowContextInfoHelper: the element found for a node, its ancestors and page,
 * and the ID and page of the original element behind it.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ContentOperations.Symlink.Show
{
	internal sealed class SymlinkShowInformation
	{
		public NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject Project { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage Page { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core.WebContainer Container { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core.WebParagraph Paragraph { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core.WebParagraphColumn Column { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle Article { get; set; }
		/// <summary>
		/// The loaded element as a symlinkable entity, whichever of the four levels it is.
		/// </summary>
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core.ISymlinkableEntity Entity { get; set; }
		public NorvoFen.Main.Main.RightAreaSection.Combined.AreaNodeType Context { get; set; }
		public int ContextID { get; set; }
		/// <summary>
		/// The target's ID when the element is a symlink, otherwise the element's own ID; 0 when
		/// the element is missing.
		/// </summary>
		public int OriginalElementID { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core.SymlinkElementType OriginalElementType { get; set; }
		/// <summary>
		/// The page of the original element; 0 when that element can't be loaded.
		/// </summary>
		public int OriginalPageID { get; set; }
		/// <summary>
		/// ShowContextInfoHelper leaves this unset.
		/// </summary>
		public NorvoFen.CommonInterfaces.StringStringDictionary RawParameters { get; set; }
	}
}
