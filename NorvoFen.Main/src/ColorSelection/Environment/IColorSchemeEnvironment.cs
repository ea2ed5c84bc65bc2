using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.ColorSelection.Environment;

/// <summary>
/// Where the colours offered by the colour selection come from: the project, and the layout and
/// variant whose colours are used (<see cref="ColorSchemeCentral"/>).
/// </summary>
public interface IColorSchemeEnvironment
{
    WebProject WebProject { get; }

    NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout? Layout { get; }

    LayoutVariant? Variant { get; }
}
