namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

	/// <summary>
	/// The bundles of a project's layout: its stylesheets, scripts and pictures as the build copies
	/// them into the output (see <see cref="LayoutController.HighLevelForceAllTemplateAssetsCopied"/>).
	/// </summary>
	public class BundleRenderFileOperationenManager
	{
		private readonly FolderScopeSearchContext _context;

		public BundleRenderFileOperationenManager(FolderScopeSearchContext context, StoreInformation storeInformation)
		{
			_context = context;
			StoreInformation = storeInformation;
		}

		public StoreInformation StoreInformation { get; }

		/// <summary>Queues all of the layout's bundle files for the next build, anew, whether or not they were queued before.</summary>
		public void ForceRegenerateAllBundles()
		{
			LayoutController.HighLevelForceAllTemplateAssetsCopied(_context.Project, true, false, @"bundles regenerated");
		}
	}
}
