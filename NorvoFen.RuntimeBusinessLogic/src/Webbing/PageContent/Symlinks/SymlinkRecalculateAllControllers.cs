/*
 * For one element kind, reads every distinct target ID from the Symlink rows of that kind, loads
 * each target through the subclass's GetEntity and passes it to EntitySymlinkUpToDateEnsurer in
 * the calling thread with forceRefresh, so each symlink is rewritten whatever the processed lists
 * hold. Each of the four subclasses fixes the kind and the manager that loads it.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.ThreadPooling;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Brings every symlink of one kind of element up to date: each element that symlinks show
	/// is copied anew into them (<see cref="EntitySymlinkUpToDateEnsurer"/>).
	/// </summary>
	public abstract class SymlinkRecalculateAllControllerBase
	{
		/// <summary>
		/// Chooses which Symlink rows are read; each subclass fixes it.
		/// </summary>
		private readonly SymlinkElementType _elementType;

		/// <param name="owner">The window the work is done for; may be null.</param>
		protected SymlinkRecalculateAllControllerBase(object owner, WebProject webProject, SymlinkElementType elementType)
		{
			Owner = owner;
			WebProject = webProject;
			_elementType = elementType;
		}

		public object Owner { get; }

		public WebProject WebProject { get; }

		public void RealculateAll(StoreInformation storeInformation)
		{
			var ensurer = new EntitySymlinkUpToDateEnsurer(WebProject);
			// DISTINCT hands a target with several symlinks over once; the ensurer rewrites all of
			// them in one call.
			var targetIDs = WebProject.Querier.ExecuteTable(
					@"SELECT DISTINCT [TargetID] FROM [Symlink] WHERE [ElementType]=@ElementType",
					new Dictionary<string, object> { { @"@ElementType", (int) _elementType } })
				.Rows.Cast<DataRow>().Select(r => DBHelper.ReadFieldInteger(r[@"TargetID"])).ToList();

			foreach (var targetID in targetIDs)
			{
				// Cancel is looked at between targets; targets already done stay rewritten.
				storeInformation?.Cancelable?.CheckThrowCancel();
				var target = GetEntity(targetID);
				// A target that no longer loads is skipped, and its Symlink rows stay.
				if (target != null)
				{
					// Default is not Parallel, so the work runs here. As the ensurer also walks
					// enclosing elements and force skips the processed lists, a container holding
					// two targets has its symlinks rewritten twice.
					ensurer.EnsurePossibleSymlinksUpToDate(storeInformation, target, ThreadPoolUsage.Default, true);
				}
			}
		}

		/// <summary>
		/// Null when no element of that kind has the ID.
		/// </summary>
		protected abstract ISymlinkableEntity GetEntity(int id);
	}

	public class SymlinkContainerRecalculateAllController : SymlinkRecalculateAllControllerBase
	{
		public SymlinkContainerRecalculateAllController(object owner, WebProject webProject)
			: base(owner, webProject, SymlinkElementType.Container)
		{
		}

		protected override ISymlinkableEntity GetEntity(int id) => WebProject.ContainerManager.GetContainerByID(id);
	}

	public class SymlinkParagraphRecalculateAllController : SymlinkRecalculateAllControllerBase
	{
		public SymlinkParagraphRecalculateAllController(object owner, WebProject webProject)
			: base(owner, webProject, SymlinkElementType.Paragraph)
		{
		}

		protected override ISymlinkableEntity GetEntity(int id) => WebProject.ParagraphManager.GetParagraphByID(id);
	}

	public class SymlinkParagraphColumnRecalculateAllController : SymlinkRecalculateAllControllerBase
	{
		public SymlinkParagraphColumnRecalculateAllController(object owner, WebProject webProject)
			: base(owner, webProject, SymlinkElementType.ParagraphColumn)
		{
		}

		protected override ISymlinkableEntity GetEntity(int id) => WebProject.ParagraphColumnManager.GetParagraphColumnByID(id);
	}

	public class SymlinkArticleRecalculateAllController : SymlinkRecalculateAllControllerBase
	{
		public SymlinkArticleRecalculateAllController(object owner, WebProject webProject)
			: base(owner, webProject, SymlinkElementType.Article)
		{
		}

		protected override ISymlinkableEntity GetEntity(int id) => WebProject.ArticleManager.GetArticleByID(id);
	}
}
