namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core
{
	/// <summary>Deletes containers that are left empty.</summary>
	public static class ContainerDeletionController
	{
		/// <summary>Deletes the container when it has no paragraphs; true when it was deleted.</summary>
		public static bool CheckDeleteEmptyContainer(WebContainer container)
		{
			if (container == null || container.ID <= 0 || container.Paragraphs.Count > 0)
			{
				return false;
			}

			container.Delete();
			return true;
		}
	}
}
