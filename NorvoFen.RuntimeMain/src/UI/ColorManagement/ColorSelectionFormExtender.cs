/*
 * Supplies an external color editor with selectable color schemes, color display text, a color
 * lookup order and per-user, per-workstation settings. The ColorSchemes getter builds a new list
 * on every read. It takes the used-color scheme of each layout and the schemes from the host's
 * color scheme manager, filtered by AllowColorSchemes. It wraps each one in a private adapter and,
 * when PreferedColorScheme is set, sorts the list. Both sources are read through Host.Current, so
 * that host must be available whenever the getter runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NorvoFen.RuntimeBusinessLogic.Template.ColorSchemes;
using NorvoFen.RuntimeMain.Code;
using NorvoFen.RuntimeMain.Code.AppHost;
using Color = System.Drawing.Color;

namespace NorvoFen.RuntimeMain.UI.ColorManagement;

public class ColorSelectionFormExtender : TellaRa.Runtime.IExternalColorEditorInformationProvider
{
    /// <summary>
    /// Adapts a host ColorScheme to the editor's scheme interface by forwarding its direct colors
    /// and name on each read.
    /// </summary>
    private sealed class ColorSchemeWrapper : TellaRa.Runtime.ColorSchemes.IColorScheme
    {
        private readonly ColorScheme _colorScheme;

        public ColorSchemeWrapper(ColorScheme colorScheme)
        {
            _colorScheme = colorScheme;
        }

        public Color[] Colors => _colorScheme.Colors.DirectColors;

        public string Name => _colorScheme.Name;
    }

    [Flags]
    public enum AllowedColorSchemesKind
    {
        None = 0,
        /// <summary>
        /// All is the OR of the two flags below, so it equals 0x3 and holding All means both kinds
        /// are included.
        /// </summary>
        All = RealSchemes | LayoutSchemes,
        LayoutSchemes = 0x1,
        RealSchemes = 0x2,
    }

    private bool _allowNoColorSelectable = true;
    private bool _preferColorSchemeWhenLookingUpColors = false;

    private AllowedColorSchemesKind _allowColorSchemes = AllowedColorSchemesKind.All;

    public AllowedColorSchemesKind AllowColorSchemes
    {
        get => _allowColorSchemes;
        set => _allowColorSchemes = value;
    }

    public ColorScheme PreferedColorScheme { get; set; }

    public TellaRa.Runtime.ColorSchemes.IColorScheme[] ColorSchemes
    {
        get
        {
            if (_allowColorSchemes != AllowedColorSchemesKind.None)
            {
                List<TellaRa.Runtime.ColorSchemes.IColorScheme>
                    colorSchemes = new List<TellaRa.Runtime.ColorSchemes.IColorScheme>();
                // Because All contains both bits, the first test already implies the second; any
                // value with bit 0x1 set, such as 0x1 or 0x3, enters this branch.
                if ((_allowColorSchemes & AllowedColorSchemesKind.All) == AllowedColorSchemesKind.All ||
                    (_allowColorSchemes & AllowedColorSchemesKind.LayoutSchemes) ==
                    AllowedColorSchemesKind.LayoutSchemes)
                {
                    foreach (var layout in Host.Current.LayoutManager.GetAllLayouts())
                    {
                        ColorScheme virtualScheme = layout.ColorSchemeOfAllUsedColors;
                        // Layout schemes with no colors are skipped so empty entries are not
                        // offered; system schemes below get no such check.
                        if (virtualScheme.Colors.Count > 0)
                        {
                            colorSchemes.Add(new ColorSchemeWrapper(virtualScheme));
                        }
                    }
                }

                if ((_allowColorSchemes & AllowedColorSchemesKind.All) == AllowedColorSchemesKind.All ||
                    (_allowColorSchemes & AllowedColorSchemesKind.RealSchemes) ==
                    AllowedColorSchemesKind.RealSchemes)
                {
                    var systemSchemes = Host.Current.ColorSchemeManager.GetAllColorSchemes();

                    foreach (ColorScheme colorScheme in systemSchemes)
                    {
                        colorSchemes.Add(new ColorSchemeWrapper(colorScheme));
                    }
                }

                if (PreferedColorScheme != null)
                {
                    // Equal wrappers compare as 0. A name matching the preferred name
                    // (case-insensitive) sorts before any non-matching name, and two matching
                    // names tie. All others compare by name, ignoring case. Example: with
                    // preferred "Blue", the list "red", "blue", "Green" becomes "blue", "Green",
                    // "red". Without a preferred scheme, the list keeps layout schemes first, then
                    // system schemes, in source order.
                    colorSchemes
                        .Sort((a, b) => ReferenceEquals(a, b) || a.Equals(b)
                            ? 0
                            : string.Compare(a.Name, PreferedColorScheme.Name, true) == 0
                                ? (string.Compare(b.Name, PreferedColorScheme.Name, true) == 0 ? 0 : -1)
                                : string.Compare(b.Name, PreferedColorScheme.Name, true) == 0
                                    ? 1
                                    : string.Compare(a.Name, b.Name, true));
                }

                return colorSchemes.ToArray();
            }

            // With no kinds allowed the caller receives null, not an empty array.
            return null;
        }
    }

    public bool AllowNoColorSelectable
    {
        get => _allowNoColorSelectable;
        set => _allowNoColorSelectable = value;
    }

    public bool PreferColorSchemeWhenLookingUpColors
    {
        get => _preferColorSchemeWhenLookingUpColors;
        set => _preferColorSchemeWhenLookingUpColors = value;
    }

    public void FormatDisplayText(Color color, ref string displayText)
    {
        // The incoming displayText is discarded and always replaced by the helper's text for the
        // color.
        displayText = ColorHelper.GetColorText(color);
    }

    public void AdjustColorSettingLookupOrder(IList<TellaRa.Runtime.ColorLookupElement> lookupOrder)
    {
        if (_preferColorSchemeWhenLookingUpColors)
        {
            // Inserting at index 0 puts the scheme lookup ahead of every existing element; calling
            // this twice on the same list inserts it twice.
            lookupOrder.Insert(0, TellaRa.Runtime.ColorLookupElement.ColorScheme);
        }
    }

    public string RestorePerUserPerWorkstationValue(string name, string fallbackTo)
    {
        // The stored value is converted to a string, and fallbackTo is passed as the default when
        // restoring.
        return Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(
            Zeta.EnterpriseLibrary.Windows.Common.FormHelper.RestoreValue(name, fallbackTo));
    }

    public void SavePerUserPerWorkstationValue(string name, string value)
    {
        Zeta.EnterpriseLibrary.Windows.Common.FormHelper.SaveValue(name, value);
    }
}
