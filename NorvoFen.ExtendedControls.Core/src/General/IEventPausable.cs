/*
 * Exposes a settable flag through which an implementer's events are marked as paused.
 */
namespace NorvoFen.ExtendedControls.Core.General
{
	public interface IEventPausable
	{
		bool EventsPaused { get; set; }
	}
}
