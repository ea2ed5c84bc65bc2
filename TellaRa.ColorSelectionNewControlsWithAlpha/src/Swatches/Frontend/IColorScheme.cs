using System.Drawing;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend
{
    public interface IColorScheme
    {
        Color[] Colors { get; }

        void AddColor(Color color, int maxColors);
    }
}
