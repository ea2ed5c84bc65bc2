/*
 * Parameterless callback for a simple build/publish step.
 */
namespace NorvoFen.Main.UI.BuildPublish.Simple
{
    public delegate void SimpleBuildPublishAction();
}
