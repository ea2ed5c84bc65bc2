/*
 * Launches the external template editor executable with a template XML file as its argument, via
 * ShellExecuteInformation. The executable is looked up in the host's template editor folder, and
 * the working directory is the folder of the template file.
 */
using EltaTor.Tools;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.ThreadPooling;

namespace NorvoFen.Main.Main.MainWindow.Operations.EditTemplate
{
	internal sealed class EditTemplateController
	{
		private readonly IUpdateUI _owner;

		private readonly ThreadPoolManager _threadPoolManager;

		public EditTemplateController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		public void StartZpte(string templateXmlFilePath)
		{
			ZlpDirectoryInfo folderPath = MainHost.Current.FolderStorageManager.TemplateEditorFolderPath;
			string processName = ZlpPathHelper.Combine(folderPath.FullName, "NorvoFenTemplateEditor.exe");
			// The path is quoted so that one with spaces stays a single argument: C:\My
			// Templates\t.xml is passed as "C:\My Templates\t.xml".
			string arguments = string.Format("\"{0}\"", templateXmlFilePath);

			string workingDirectory = ZlpPathHelper.GetDirectoryPathNameFromFilePath(templateXmlFilePath);

			// When a web project is open, CompletePaths is applied to the executable, the
			// arguments and the working directory; with an empty project they are used as built.
			if (!MainHost.Current.WebProject.IsEmpty)
			{
				processName = MainHost.Current.WebProject.CompletePaths(processName);
				arguments = MainHost.Current.WebProject.CompletePaths(arguments);
				workingDirectory = MainHost.Current.WebProject.CompletePaths(workingDirectory);
			}

			var info = new ShellExecuteInformation { FileName = processName, UseHttpPostIfApplicable = false, Arguments = arguments, WorkingDirectory = workingDirectory };
			info.Execute();
		}
	}
}
