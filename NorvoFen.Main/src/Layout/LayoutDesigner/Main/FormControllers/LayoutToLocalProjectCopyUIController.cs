using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaLongPaths;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
	/// <summary>
	/// Copies the project's layout from the user's or the program's layouts into the project's own
	/// "layouts" folder. The project keeps the layout's folder name, so from then on the copy in the
	/// project is found first.
	/// </summary>
	internal static class LayoutToLocalProjectCopyUIController
	{
		public static void CopyLayoutToProject(IWin32Window owner, WebProject webProject)
		{
			RuntimeBusinessLogic.Layouts.Core.Layout layout = webProject.GetLayout(true);
			if (!LayoutDesignerLayoutAndVariantSelectController.CanCopyLayoutLocally(layout, webProject)) return;

			if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
			{
				Owner = owner,
				Text = string.Format("Möchten Sie das Layout \"{0}\" in das Projekt kopieren?", layout.Name),
				Caption = RuntimeBaseConfiguration.ApplicationTitle,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question
			}) != DialogResult.Yes) return;

			using (new WaitCursor(owner))
			{
				ZlpDirectoryInfo destinationFolder = webProject.BaseFolderPath
					.CombineDirectory(FolderScopeController.ProjectLayoutsFolderName)
					.CombineDirectory(layout.FolderName);
				ProducerFileHelper.CopyFolderTree(layout.BaseFolderPath, destinationFolder);

				webProject.ClearInMemoryCache();
				LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject(webProject, true, "Layout wurde in das Projekt kopiert.");
			}
		}
	}
}
