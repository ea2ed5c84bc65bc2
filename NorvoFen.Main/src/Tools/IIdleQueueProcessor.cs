namespace NorvoFen.Main.Tools
{
	// ReSharper disable once InconsistentNaming
	internal interface IIdleQueueProcessor
	{
		void Enqueue(IdleQueueAction action);
	}
}
