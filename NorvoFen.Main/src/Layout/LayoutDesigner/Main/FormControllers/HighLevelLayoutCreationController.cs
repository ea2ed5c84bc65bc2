using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaLongPaths;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
	/// <summary>
	/// Creates a new layout as a copy of the project's current layout in the user's layouts
	/// folder, switches the project to it and opens the layout designer on it.
	/// </summary>
	internal static class HighLevelLayoutCreationController
	{
		public static void CreateNewLayout()
		{
			WebProject webProject = MainHost.Instance.Project;
			RuntimeBusinessLogic.Layouts.Core.Layout sourceLayout = webProject.GetLayout(true);

			ZlpDirectoryInfo layoutsFolder = webProject.Context.GlobalFolderEnvironment.FolderStorageManager.GlobalLayoutsFolder;
			ZlpDirectoryInfo newFolder = new ZlpDirectoryInfo(ProducerFileHelper.GetUniqueFolderNameInFolder(layoutsFolder.FullName, sourceLayout.FolderName));
			// The project finds its layout by folder name in every scope, so the copy must not keep the name of the layout it copies.
			if (string.Equals(newFolder.Name, sourceLayout.FolderName, System.StringComparison.OrdinalIgnoreCase))
			{
				newFolder = new ZlpDirectoryInfo(ProducerFileHelper.GetUniqueFolderNameInFolder(layoutsFolder.FullName, sourceLayout.FolderName + " (2)"));
			}
			ProducerFileHelper.CopyFolderTree(sourceLayout.BaseFolderPath, newFolder);

			RuntimeBusinessLogic.Layouts.Core.Layout newLayout = new RuntimeBusinessLogic.Layouts.Core.Layout(newFolder);
			newLayout.Configuration.LayoutName = newFolder.Name;
			newLayout.StoreConfiguration();

			webProject.SettingsLayout.LayoutFolderName = newLayout.FolderName;
			webProject.SettingsLayout.Store();
			webProject.ClearInMemoryCache();

			LayoutEditingUIController.ConfigureLayout(webProject);
		}
	}
}
