/*
 * Carries one resolved inline-editing selection: the element kind chosen first, the scope, the
 * article, column, paragraph and container objects looked up for it, four reload flags that all
 * start true, and a dictionary of extra values for serialization.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Main.LeftLayoutSection
{
	public sealed class InlineEditingSelectionInformation
	{
		/// <summary>
		/// Stays None when none of the four IDs read by the helper is positive.
		/// </summary>
		public SelectionType PrimaryType { get; set; } = SelectionType.None;
		public ScopeType Scope { get; set; } = ScopeType.None;
		public WebArticle Article { get; set; }
		public WebParagraphColumn Column { get; set; }
		public WebParagraph Paragraph { get; set; }
		public WebContainer Container { get; set; }
		public bool NeedReloadArticle { get; set; } = true;
		public bool NeedReloadColumn { get; set; } = true;
		public bool NeedReloadParagraph { get; set; } = true;
		public bool NeedReloadContainer { get; set; } = true;
		public StringObjectDictionary AdditionalValuesForSerialization { get; set; }
	}
}
