namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Editing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;

	/// <summary>What the add, paste and delete operations of the main window need of a container, paragraph or column.</summary>
	public abstract partial class WebPageContentEntity : ISymlinkableEntity
	{
		/// <summary>Where the element stands in an edit (not stored).</summary>
		public EditingMode EditingMode { get; set; }

		public SymlinkElementType SymlinkElementType =>
			this is WebContainer
				? SymlinkElementType.Container
				: this is WebParagraphColumn
					? SymlinkElementType.ParagraphColumn
					: SymlinkElementType.Paragraph;

		/// <summary>The element this one shows; 0 when it is no symlink.</summary>
		protected int SymlinkTargetID => SymlinkStore.GetTargetID(WebProject, SymlinkElementType, ID);

		public bool IsSymlink => SymlinkTargetID > 0;

		public bool IsTarget => SymlinkStore.IsTarget(WebProject, SymlinkElementType, ID);

		public bool IsImplicitSymlink()
		{
			switch (this)
			{
				case WebParagraphColumn column:
					return (column.Paragraph?.IsSymlink ?? false) || (column.Container?.IsSymlink ?? false);
				case Paragraphs.Core.WebParagraph paragraph:
					return paragraph.Container?.IsSymlink ?? false;
				default:
					return false;
			}
		}

		public bool IsStandaloneSymlink()
		{
			return IsSymlink && !IsImplicitSymlink();
		}

		/// <summary>Forgets the links of an element about to be deleted and deletes the elements that showed it.</summary>
		private void deleteSymlinksOfDeleted()
		{
			foreach (var symlinkID in SymlinkStore.ForgetElement(WebProject, SymlinkElementType, ID))
			{
				switch (SymlinkElementType)
				{
					case SymlinkElementType.Container:
						WebProject.ContainerManager.GetContainerByID(symlinkID)?.Delete();
						break;
					case SymlinkElementType.Paragraph:
						WebProject.ParagraphManager.GetParagraphByID(symlinkID)?.Delete();
						break;
					default:
						WebProject.ParagraphColumnManager.GetParagraphColumnByID(symlinkID)?.Delete();
						break;
				}
			}
		}
	}
}
