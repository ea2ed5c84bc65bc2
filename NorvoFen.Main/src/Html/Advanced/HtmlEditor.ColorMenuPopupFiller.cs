/*
 * Fills a DevExpress bar submenu with one button per colour, ordered by hue, then saturation, then
 * brightness, each with a framed swatch and a German caption. CheckFill does the work on its first
 * call for each instance. Each button passes its colour to the supplied callback as a hex string
 * without the leading '#'.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraBars;
using NorvoFen.ExtendedControls.Core.Skinning;

namespace NorvoFen.Main.Html.Advanced
{
    public class ColorMenuPopupFiller
    {
        /// <summary>
        /// Set on the first CheckFill call, so later calls add nothing, even if they pass other
        /// colours or another callback.
        /// </summary>
        bool _filled;

        public void CheckFill(BarSubItem addTo, Action<string> colorSelected, params Color[] colors)
        {
            if (!_filled)
            {
                _filled = true;
                // Sorts a copy so the caller's array keeps its order.
                var refilled = new List<Color>(colors);
                sortColors(refilled);

                // Counts the items so that the first link alone gets BeginGroup, which starts a
                // new group in the menu.
                var first = 0;
                foreach (var color in refilled)
                {
                    doFillColor(addTo, colorSelected, color, first == 0);
                    first++;
                }
            }
        }

        static void sortColors(List<Color> colors)
        {
            // Ties on hue fall back to saturation, then brightness. Example: a grey has hue 0 and
            // saturation 0, so it sorts before pure red (hue 0, saturation 1), and two greys are
            // ordered by brightness.
            colors.Sort(new Comparison<Color>(
                (x, y) =>
                {
                    var huecomp = x.GetHue().CompareTo(y.GetHue());
                    var satcomp = x.GetSaturation().CompareTo(y.GetSaturation());
                    var brightcomp = x.GetBrightness().CompareTo(y.GetBrightness());

                    if (huecomp != 0)
                    {
                        return huecomp;
                    }
                    if (satcomp != 0)
                    {
                        return satcomp;
                    }

                    return brightcomp;
                }));            
        }

        static void doFillColor(BarCustomContainerItem addTo, Action<string> colorSelected,
            Color color, bool first)
        {
            var tagitem = new BarButtonItem
            {
                Caption = ColorNameGermanTranslator.GetGermanName(color),
                Glyph = getColorImage(color),
                Tag = color,
                AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True
            };
            tagitem.ItemClick += (sender, args) =>
            {
                // Every colour arrives as "RRGGBB", so (255, 0, 128) arrives as "FF0080".
                colorSelected(string.Format("{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B));
            };
            var link = addTo.ItemLinks.Add(tagitem);
            link.BeginGroup = first;
        }

        static Image getColorImage(Color color)
        {
            // A 16x16 fill in the skin's thin-border colour, overdrawn by a 14x14 fill of the
            // colour at offset 1, leaves a one-pixel frame around the swatch.
            var size = new Size(16, 16);
            
            var img = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(img))
            {
                using (var br = new SolidBrush(SkinHelper.FormElementThinBorderColor))
                {
                    using (var bopen = new SolidBrush(color))
                    {
                        g.FillRectangle(br, 0, 0, size.Width, size.Height);
                        g.FillRectangle(bopen, 1, 1, size.Width - 2, size.Height - 2);
                    }
                }
            }

            return img;
        }
    }
}
