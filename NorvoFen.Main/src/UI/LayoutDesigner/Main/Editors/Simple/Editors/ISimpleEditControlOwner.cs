/*
 * Owner services for simple edit controls: the used-color scheme, adding a color up to a cap, and
 * the edited LayoutConfiguration.
 */
using System.Drawing;
using TellaRa.Runtime.ColorSchemes;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors
{
    public interface ISimpleEditControlOwner
    {
        IColorScheme GetUsedColors();

        void AddColorToUsedColors(Color color, int maxColors);

		LayoutConfiguration LayoutConfiguration { get; }
    }
}
