/*
 * Names three choices: build only, publish only, or both.
 */
namespace NorvoFen.Main.UI.BuildPublish.GuiBinding
{
	public enum BuildPublishMode
	{
		Build,
		Publish,
		BuildAndPublish
	}

}
