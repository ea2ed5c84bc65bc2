/*
 * Shows a modal color dialog and turns its outcome into a ColorSelectionDialogResult, swaps a
 * placeholder control for a color editor placed in the same spot, and keeps a list of recently
 * used colors for a swatch scheme. The dialog falls back to the central current scheme when no
 * scheme is passed, and can report live changes through a callback. ColorSchemeHolder serves its
 * list as the scheme's colors, oldest first.
 */
namespace NorvoFen.Main.ColorSelection
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using EltaTor.WinForms.Common;
    using ColorSelectionNewControlsWithAlpha = TellaRa.ColorSelectionNewControlsWithAlpha;

    internal static class ColorSelectHelper
    {
        public static ColorSelectionDialogResult DoSelectColorWithDialog(
            IWin32Window owner,
            Color? initialColor,
            ColorSelectionNewControlsWithAlpha.Swatches.Frontend.IColorScheme colorScheme = null,
            System.Action<NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton> prepareAdditionalButton = null,
            bool allowAlpha = true,
            Point? recommendedPosition = null,
            System.Action<Color> colorChanged = null)
        {
            using (var dialog = new ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectForm.CustomColorEditWithAlphaForm())
            {
                // The scheme is picked inside the lambda, so a null colorScheme resolves to
                // whatever the central scheme is when the dialog asks for it.
                dialog.SetColorScheme(() => colorScheme ?? Environment.ColorSchemeCentral.GetCurrentColorScheme(), allowAlpha);

                prepareAdditionalButton?.Invoke(dialog.AdditionalButton);

                // A null initial color becomes Color.Empty, which the OK branch maps back to null.
                dialog.SelectedColor = initialColor ?? default(Color);
                dialog.RecommendedPosition = recommendedPosition;
                // The handler is only attached when a callback is given, and it dies with the
                // dialog at the end of the using block.
                if (colorChanged != null)
                    dialog.SelectedColorChanged += (_, args) => colorChanged(args.Color);

                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    var color = dialog.SelectedColor;

                    // Accepting an Empty color yields ClosedWithOK true with a null SelectedColor,
                    // so callers must check both fields.
                    return new ColorSelectionDialogResult
                    {
                        ClosedWithOK = true,
                        SelectedColor = color == Color.Empty ? null : color,
                    };
                }
                else
                {
                    // Any result other than OK, such as Cancel or closing the window, is reported
                    // as no selection.
                    return new ColorSelectionDialogResult
                    {
                        ClosedWithOK = false,
                        SelectedColor = null,
                    };
                }
            }
        }

        /// <summary>
        /// The placeholder must already have a parent, and the new control is added before the
        /// placeholder is removed from it.
        /// </summary>
        public static void CreateColorEditor(Control placeholder, out ColorSelectWithFormUserControl newControl)
        {
            newControl = new ColorSelectWithFormUserControl
            {
                TabIndex = placeholder.TabIndex,
                Location = placeholder.Location,
                Size = placeholder.Size,
                Anchor = placeholder.Anchor
            };
            newControl.SetColorScheme(Environment.ColorSchemeCentral.GetCurrentColorScheme());

            placeholder.Parent.Controls.Add(newControl);
            placeholder.Parent.Controls.Remove(placeholder);
        }
    }

    internal sealed class ColorSchemeHolder : ColorSelectionNewControlsWithAlpha.Swatches.Frontend.IColorScheme
    {
        /// <summary>
        /// ToArray hands out a new snapshot on each read, so callers cannot change the list through
        /// it.
        /// </summary>
        Color[] ColorSelectionNewControlsWithAlpha.Swatches.Frontend.IColorScheme.Colors => this.UsedColors.ToArray();

        void ColorSelectionNewControlsWithAlpha.Swatches.Frontend.IColorScheme.AddColor(
                Color color,
                int maxColors)
        {
            // A color already in the list is ignored and keeps its place. Color equality also
            // compares names, so a named color and an ARGB color of the same value count as
            // different entries.
            var exists = this.UsedColors.Any(usedColor => usedColor == color);

            if (!exists)
            {
                // When full, the oldest entry is dropped before appending. With maxColors 3 and
                // [A,B,C], adding D gives [B,C,D]. A maxColors of 0 or less still leaves one entry
                // after the add.
                if (this.UsedColors.Count >= maxColors)
                {
                    this.UsedColors.RemoveAt(0);
                }

                this.UsedColors.Add(color);
            }
        }

        public System.Collections.Generic.List<Color> UsedColors { get; } = new System.Collections.Generic.List<Color>();
    }
}
