/*
 * Stages of a build/publish run, declared in order from Inital to Finished.
 */
namespace NorvoFen.Main.BuildPublish.Common
{
    internal enum BuildPublishStage
    {
		Inital,
		Preparing,
		Building,
		FinishedBuilding,
		Publishing,
		FinishedPublishing,
		Finished,
    }
}
