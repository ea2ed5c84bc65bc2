/*
 * Declares a parameterless void delegate type for a simple build or publish action.
 */
namespace NorvoFen.Main.BuildPublish.Central
{
  public delegate void SimpleBuildPublishAction();

}
