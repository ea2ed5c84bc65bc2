namespace NorvoFen.Main.BuildPublish.Common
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
		PublishOnly,
		
		/// <summary>
		/// Build and then publish.
		/// </summary>
		BuildAndPublish
	}
}
