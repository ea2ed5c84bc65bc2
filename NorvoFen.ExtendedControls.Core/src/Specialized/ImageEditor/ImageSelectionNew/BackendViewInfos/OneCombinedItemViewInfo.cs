using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

internal static class OneCombinedItemViewInfo
{
	#region HitTest
	/// <summary>
	/// Ermittelt, ob der angegebene Punkt in einem der Elemente oder auf dem Plus liegt.
	/// </summary>
	/// <param name="location">Die Mausposition.</param>
	/// <param name="infos">Die Elemente.</param>
	/// <param name="clientSize">Größe des Clientbereichs.</param>
	/// <param name="showPlus">Gibt an, ob das Plus getestet wird.</param>
	/// <returns>Das Ergebnis des Tests.</returns>
	public static HitTestResult HitTest(
		Point location,
		BackendHeaderItemWrapper[] infos,
		Size clientSize,
		bool showPlus)
	{
		HitTestResult result = new HitTestResult();

		Point orgLocation = location;

		location.X -= 19;

		int singleDistance = DimensionInfos.OneLayoutBlockWidth + 6;

		int layoutIndex = location.X / singleDistance;
		if (location.X >= 0 && layoutIndex >= 0 && layoutIndex < infos.Length)
		{
			if (location.X % singleDistance < DimensionInfos.OneLayoutBlockWidth)
			{
				// Relevant, weil nur der gezeichnete Bereich des Layouts empfindlich sein soll.
				if (location.Y >= 0 && location.Y < ImageInfos.LayoutRahmenHeight)
				{
					result.Layout = infos[layoutIndex];
				}
			}
		}

		if (showPlus)
		{
			Rectangle plusRect = new Rectangle(
				clientSize.Width - 19 - ImageInfos.PlusWidth,
				(clientSize.Height - ImageInfos.PlusHeight) / 2,
				ImageInfos.PlusWidth,
				ImageInfos.PlusHeight);

			result.OverPlus = plusRect.Contains(orgLocation);
		}

		return result;
	}
	#endregion HitTest

	#region CalcDrawRectangle
	public static Rectangle GetHitItemRect(BackendHeaderItemWrapper info)
	{
		int x_links = 19 + info.Index * (DimensionInfos.OneLayoutBlockWidth + 6);
		int y_links = 0;

		return new Rectangle(
			x_links,
			y_links,
			DimensionInfos.OneLayoutBlockWidth,
			DimensionInfos.OneLayoutBlockHeight);
	}
	#endregion CalcDrawRectangle
}
