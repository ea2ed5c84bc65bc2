namespace NorvoFen.CommonInterfaces
{
	using System;
	using System.Threading;
	using EltaTor.Common.IO;

	public static partial class CancelHelper
	{
		/// <summary>Waits the given time, in short steps, and throws an <see cref="OperationCanceledException"/> as soon as the cancelable asks to stop.</summary>
		public static void SleepIntelligent(this Cancelable cancelable, TimeSpan duration)
		{
			var end = DateTime.UtcNow + duration;
			while (DateTime.UtcNow < end)
			{
				cancelable?.CheckThrowCancel();
				var left = end - DateTime.UtcNow;
				Thread.Sleep(left < TimeSpan.FromMilliseconds(200) ? (left > TimeSpan.Zero ? left : TimeSpan.Zero) : TimeSpan.FromMilliseconds(200));
			}

			cancelable?.CheckThrowCancel();
		}
	}
}
