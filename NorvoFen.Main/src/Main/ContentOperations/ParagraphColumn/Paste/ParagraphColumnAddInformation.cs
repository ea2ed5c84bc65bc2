/*
 * Describes the target of a column add or paste. Besides the page, area, context and direction it
 * inherits from AddInformationBase, it can reference the container, paragraph or column involved,
 * and each of these may be null.
 */
using JetBrains.Annotations;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.Main.Main.ContentOperations.Base;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste {
	internal sealed class ParagraphColumnAddInformation : AddInformationBase {
		[CanBeNull]
		public RuntimeBusinessLogic.Webbing.PageContent.Containers.Core.WebContainer Container {
			get;
			set;
		}

		[CanBeNull]
		public WebParagraph Paragraph {
			get;
			set;
		}

		[CanBeNull]
		public RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core.WebParagraphColumn Column {
			get;
			set;
		}

	}
}
