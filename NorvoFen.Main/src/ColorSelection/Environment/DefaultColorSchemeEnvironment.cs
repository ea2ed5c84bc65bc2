/*
 * Supplies the default color scheme environment, taken from the host's current project, for when
 * ColorSchemeCentral has no environment set. The project, its layout and its variant are read once
 * in the constructor. ColorSchemeCentral creates a new instance on every call, so each call sees
 * the project that is current at that time.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.ColorSelection.Environment;

using Layout = NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout;

public class DefaultColorSchemeEnvironment : IColorSchemeEnvironment
{
    public DefaultColorSchemeEnvironment()
    {
        WebProject = MainHost.Instance.Project;
        Layout = WebProject.GetLayout(false);
        Variant = WebProject.GetVariant(true);
    }

    public WebProject WebProject { get; set; }

    public Layout? Layout { get; set; }

    public LayoutVariant? Variant { get; set; }

}
