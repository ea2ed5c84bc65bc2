/*
 * Gives a common view of build and publish parameters, with switches for progress windows and list
 * filling.
 */
namespace NorvoFen.Main.UI.BuildPublish.GuiBinding
{
	public interface IBuildPublishParameterInfo
	{
		bool HasAnythingToProcess { get; }
		bool UserCanCancel { get; }
	}

	public enum ProgressGuiMode
	{
		Allow,
		DontAllow,
	}

	public enum ListFillMode
	{
		FillLists,
		DontFillLists,
	}
}
