namespace NorvoFen.RuntimeGui.Progress
{
	using EltaTor.Common.IO;

	/// <summary>Hands work that takes a <see cref="Cancelable"/> the cancel button of a progress window.</summary>
	public static class AsynchronousCancelHelper
	{
		public static Cancelable ToCancelable(BackgroundWorkerLongProgress worker)
		{
			return worker.GetCancelable();
		}
	}
}
