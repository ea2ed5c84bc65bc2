namespace NorvoFen.RuntimeBase.App
{
	/// <summary>
	/// What the program does with projects when it starts (a user setting).
	/// </summary>
	public enum StartupBehaviour
	{
		/// <summary>Show the welcome page.</summary>
		Welcome,

		/// <summary>Open the web project that was open last.</summary>
		LastWebProject,

		/// <summary>Always show the new website wizard.</summary>
		AlwaysStartNewProject,

		/// <summary>Always open the project opened last, without asking.</summary>
		AlwaysContinueLastOpenedProject,

		/// <summary>Let the user select the project to open.</summary>
		AskForSelectProject,

		/// <summary>Open the project from a local file.</summary>
		LoadProjectFromLocalFile,

		LoadLastWebProject = LastWebProject,
		LastWebsite = LastWebProject,
		NewWebsite = AlwaysStartNewProject
	}
}
