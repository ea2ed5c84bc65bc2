/*
 * A list box of web font models, sorted by family name without regard to case and narrowed by a
 * substring filter. SetAllFonts and ApplyFilter each store their input and then rebuild the
 * visible items through fill, which keeps the previous selection when it is still listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;

namespace NorvoFen.Main.Layout.Fonts.Selection
{
    /// <summary>
    /// The web fonts to choose from (by family name), narrowed down by a filter text.
    /// </summary>
    public class FontSelectionListBox : MyListBoxControl
    {
        private List<GoogleFontModel> _allFonts = new List<GoogleFontModel>();
        private string _filter = string.Empty;

        public FontSelectionListBox()
        {
            DisplayMember = nameof(GoogleFontModel.Family);
        }

        public void SetAllFonts(IEnumerable<GoogleFontModel> fonts)
        {
            // Null input yields an empty list.
            _allFonts = (fonts ?? Enumerable.Empty<GoogleFontModel>()).OrderBy(f => f.Family, StringComparer.OrdinalIgnoreCase).ToList();
            fill();
        }

        /// <summary>Shows only the fonts whose family name contains <paramref name="filter"/> (empty: all).</summary>
        public void ApplyFilter(string filter)
        {
            // A null or whitespace-only filter becomes empty and shows all fonts.
            _filter = filter?.Trim() ?? string.Empty;
            fill();
        }

        private void fill()
        {
            // The selection is read before Items.Clear, which would drop it.
            var selected = SelectedItem as GoogleFontModel;

            BeginUpdate();
            try
            {
                Items.Clear();
                // Case-insensitive substring match: the filter "SANS" keeps "Alpha Sans". A null
                // family counts as empty, so it only shows when there is no filter.
                foreach (var font in _allFonts.Where(f => _filter.Length == 0 ||
                                                          (f.Family ?? string.Empty).IndexOf(_filter, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    Items.Add(font);
                }
            }
            finally
            {
                EndUpdate();
            }

            if (selected != null && Items.Contains(selected))
            {
                SelectedItem = selected;
            }
        }
    }
}
