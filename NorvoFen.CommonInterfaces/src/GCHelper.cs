namespace NorvoFen.CommonInterfaces
{
	using System;

	public static class GCHelper
	{
		/// <summary>
		/// Collects all generations and, if wanted, runs the pending finalizers and collects again.
		/// </summary>
		public static void FullCollect(bool waitForPendingFinalizers)
		{
			GC.Collect();
			if (waitForPendingFinalizers)
			{
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
		}
	}
}
