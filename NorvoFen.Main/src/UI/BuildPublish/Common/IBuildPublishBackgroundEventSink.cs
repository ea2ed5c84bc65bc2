/*
 * Notified when background build/publish processing starts and when it finishes.
 */
namespace NorvoFen.Main.UI.BuildPublish.Common
{
	public interface IBuildPublishBackgroundEventSink
    {
		void OnStartedBackgroundProcessing();
		void OnFinishedBackgroundProcessing();
    }
}
