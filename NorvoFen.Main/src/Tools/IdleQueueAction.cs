namespace NorvoFen.Main.Tools
{
	// ReSharper disable once InconsistentNaming
	internal delegate void IdleQueueAction();
}
