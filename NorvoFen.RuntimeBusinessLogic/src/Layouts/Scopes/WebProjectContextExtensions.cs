namespace NorvoFen.RuntimeBusinessLogic.Layouts.Scopes
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public static class WebProjectContextExtensions
	{
		/// <summary>The search context of a project, with the environments of its context.</summary>
		public static FolderScopeSearchContext GetFolderScopeSearchContext(this WebProjectContext context, WebProject project)
		{
			return new FolderScopeSearchContext(
				context.GlobalFolderEnvironment,
				context.CachingEnvironment,
				context.PersistanceEnvironment,
				project);
		}
	}
}
