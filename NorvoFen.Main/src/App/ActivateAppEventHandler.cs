using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.App
{
	/// <summary>
	/// EventHandler.
	/// </summary>
	/// <param name="sender">sender.</param>
	/// <param name="args">args.</param>
	public delegate void ActivateAppEventHandler(object sender, ActivateAppEventArgs args);
}
