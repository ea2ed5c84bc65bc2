/*
 * Carries the result of resolving a symlink for navigation. It holds the symlink's own type and
 * ID, the target's ID and the loaded target objects.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

namespace NorvoFen.Main.Main.ContentOperations.Symlink.Goto
{
	internal sealed class SymlinkGotoInformation
	{
		/// <summary>
		/// These target fields are filled from the target's ancestors up to its own level; fields
		/// below that level stay null.
		/// </summary>
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core.WebContainer TargetContainer { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core.WebParagraph TargetParagraph { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core.WebParagraphColumn TargetColumn { get; set; }
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle TargetArticle { get; set; }
		public NorvoFen.Main.Main.RightAreaSection.Combined.AreaNodeType SymlinkContext { get; set; }
		public int SymlinkContextID { get; set; }
		/// <summary>
		/// 0 when the symlink element itself could not be loaded; it can be nonzero while the
		/// target object is null if the target lookup fails.
		/// </summary>
		public int TargetContextID { get; set; }
		/// <summary>
		/// ExpandContextInfo leaves this unset.
		/// </summary>
		public NorvoFen.CommonInterfaces.StringStringDictionary RawParameters { get; set; }
	}
}
