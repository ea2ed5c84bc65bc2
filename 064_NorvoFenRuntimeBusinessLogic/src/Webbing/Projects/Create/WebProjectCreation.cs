namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using ZetaLongPaths;

	/// <summary>Tells the user how far creating a project is.</summary>
	public delegate void CreateProgressAction(string message);

	/// <summary>What a new project is created with.</summary>
	public class WebProjectCreateContext
	{
		/// <summary>The context the new project is opened with.</summary>
		public WebProjectContext Context { get; set; }

		public CreateProgressAction ProgressAction { get; set; }

		/// <summary>The window that owns dialogs shown while creating.</summary>
		public IntPtr ParentWindowHandle { get; set; }
	}

	/// <summary>What the new project is to be.</summary>
	public class WebProjectCreateInformation2
	{
		/// <summary>The title of the new website; its folder is named after it.</summary>
		public string WebName { get; set; }

		/// <summary>Where the projects folder is.</summary>
		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }

		/// <summary>Called with the new project, still open, when it is created.</summary>
		public Action<WebProject> FinishAction { get; set; }
	}

	public class WebProjectCreateResult
	{
		/// <summary>The folder of the new project (what <see cref="WebProject.Load"/> opens).</summary>
		public ZlpFileOrDirectoryInfo ProjectFileOrFolderPath { get; set; }
	}
}
