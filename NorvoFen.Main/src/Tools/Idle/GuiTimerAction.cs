namespace NorvoFen.Main.Tools.Idle
{
	/// <summary>
	/// Die Idle-Activity.
	/// </summary>
	internal delegate void GuiTimerAction();
}
