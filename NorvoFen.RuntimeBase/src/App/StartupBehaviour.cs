namespace NorvoFen.RuntimeBase.App
{
	/// <summary>
	/// What the program does with projects when it starts (a user setting).
	/// </summary>
	public enum StartupBehaviour
	{
		/// <summary>Open the web project that was open last.</summary>
		LastWebProject,

		/// <summary>Always show the new website wizard.</summary>
		AlwaysStartNewProject,

		/// <summary>Let the user select the project to open.</summary>
		AskForSelectProject,

		/// <summary>Open the project from a local file.</summary>
		LoadProjectFromLocalFile,

		/// <summary>Show the welcome page: the new website wizard, which also offers opening a project (the default until a project was opened from it).</summary>
		Welcome = AlwaysStartNewProject,

		/// <summary>Always open the project opened last, without asking.</summary>
		AlwaysContinueLastOpenedProject = LastWebProject,

		LoadLastWebProject = LastWebProject,
		LastWebsite = LastWebProject,
		NewWebsite = AlwaysStartNewProject
	}
}
