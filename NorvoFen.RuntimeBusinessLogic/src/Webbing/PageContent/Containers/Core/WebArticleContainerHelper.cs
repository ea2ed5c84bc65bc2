namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

	/// <summary>Keeps the positions of the containers of an area in the order of a list.</summary>
	public static class WebArticleContainerHelper
	{
		/// <summary>Numbers the containers by their place in the list (the new one added at the end when missing) and stores them all.</summary>
		public static void EnsureContainersOrderPositionForNewContainer(StoreInformation storeInformation, IList<WebContainer> containers, WebContainer newContainer)
		{
			EnsureContainersOrderPositionForNewContainers(storeInformation, containers, newContainer == null ? new WebContainer[0] : new[] { newContainer });
		}

		/// <summary>Numbers the containers by their place in the list (new ones missing from it added at the end) and stores them all.</summary>
		public static void EnsureContainersOrderPositionForNewContainers(StoreInformation storeInformation, IList<WebContainer> containers, IEnumerable<WebContainer> newContainers)
		{
			containers = containers ?? new List<WebContainer>();
			foreach (var container in (newContainers ?? new WebContainer[0]).ToList())
			{
				if (!containers.Contains(container))
				{
					containers.Add(container);
				}
			}

			WebPageContentOrderHelper.NumberAndStore(storeInformation, containers);
		}
	}
}
