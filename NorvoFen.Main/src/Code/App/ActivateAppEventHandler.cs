/*
 * Declares the handler signature for app-activation events, carrying an ActivateAppEventArgs
 * payload.
 */
namespace NorvoFen.Main.Code.App
{
	public delegate void ActivateAppEventHandler(object sender, ActivateAppEventArgs args);
}
