/*
 * Builds the color scheme for color pickers from the active environment, or from a fresh default
 * environment when none is set.
 */
using System.Collections.Generic;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;

namespace NorvoFen.Main.ColorSelection.Environment;

public static class ColorSchemeCentral
{
    public static IColorScheme GetCurrentColorScheme()
    {
        var currEnv = CurrentEnvironment ?? new DefaultColorSchemeEnvironment();

        var ret = new ColorSchemeHolder();

        // Layout colors are added only when a layout exists, and they always come before the
        // project's colors.
        if (currEnv.Layout != null)
            ret.UsedColors.AddRange(currEnv.Layout.GetColorSchemeOfAllUsedColors(currEnv.Variant));

        ret.UsedColors.AddRange(ProjectUsedColors.GetAllColors(currEnv.WebProject));
        return ret;
    }

    public static IColorSchemeEnvironment? CurrentEnvironment { get; set; }
}
