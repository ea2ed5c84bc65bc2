/*
 * Fixed pixel sizes for the notify bar; the two spacings derive from the 39-pixel height by
 * integer division.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals
{
	internal static class DimensionInfos
	{
		public static int FinalHeight
		{ 
			get
			{
				return 39;
			}
		}

		public static int IconHeight
		{ 
			get
			{
				return 16;
			}
		}

		public static int CloseIconHeight
		{
			get
			{
				return 20;
			}
		}

		public static int Distance
		{
			get
			{
				// 39 / 3 = 13.
				return FinalHeight / 3;
			}
		}

		public static int DistanceSmall
		{
			get
			{
				// 39 / 6 = 6, rounded down.
				return FinalHeight / 6;
			}
		}
	}
}
