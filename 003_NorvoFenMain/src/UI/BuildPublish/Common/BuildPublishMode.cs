namespace NorvoFen.Main.UI.BuildPublish.Common
{
	/// <summary>
	/// Defines what a build/publish operation performs. 
	/// </summary>
	enum BuildPublishMode
	{
		/// <summary>
		/// Only build.
		/// </summary>
		Build,
		
		/// <summary>
		/// Only publish.
		/// </summary>
		Publish,
		
		/// <summary>
		/// Build and then publish.
		/// </summary>
		BuildAndPublish
	}
}
