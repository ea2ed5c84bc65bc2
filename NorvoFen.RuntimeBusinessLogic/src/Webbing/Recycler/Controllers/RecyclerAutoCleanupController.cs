/*
 * Deletes each recycler entry whose CreatedAt lies more than MaxAge before now, by removing its
 * folder through RecyclerController.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Removes recycler entries older than <see cref="MaxAge"/>.</summary>
	public class RecyclerAutoCleanupController
	{
		public static readonly TimeSpan MaxAge = TimeSpan.FromDays(30);

		private readonly WebProject _project;

		public RecyclerAutoCleanupController(WebProject project)
		{
			_project = project;
		}

		public void CleanupOldEntries()
		{
			var controller = new RecyclerController(_project);
			// GetDeletedItems(true) also includes entries that were not deleted explicitly.
			foreach (var item in controller.GetDeletedItems(true).Where(i => i.CreatedAt < DateTime.Now - MaxAge))
			{
				controller.DeleteDeletedItem(item);
			}
		}
	}
}
