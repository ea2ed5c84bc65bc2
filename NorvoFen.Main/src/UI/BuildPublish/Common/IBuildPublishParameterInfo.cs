/*
 * Reports whether a build or publish run has anything to process and whether the user may cancel
 * it.
 */
namespace NorvoFen.Main.UI.BuildPublish.Common
{
	public interface IBuildPublishParameterInfo
	{
		bool HasAnythingToProcess { get; }

		bool UserCanCancel { get; }
	}
}
