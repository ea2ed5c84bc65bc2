/*
 * Measures the pixel size of a text in a given font within a maximum width, using DevExpress
 * GraphicsCache, after stripping markup when that is allowed. It uses the caller's Graphics when
 * one is given, and otherwise creates one from the control and disposes it afterwards.
 */
#region Using Directives

using System;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;

#endregion

namespace NorvoFen.ExtendedControls.Core.General.TextMeasurement
{
    public static class TextMeasuringController
    {
        // *****************************
        // ***    Static Mathods     ***
        // *****************************
        #region Static Mathods

        public static MeasureTextResult MeasureText(MeasureTextInformation information)
        {
            var result = new MeasureTextResult();
            doMeasureText(information, result);
            return result;
        }

        private static void doMeasureText(
            MeasureTextInformation information,
            MeasureTextResult result)
        {
            // A null information object, or null or empty effective text, ends here with a zero
            // size before any argument checks, so a missing font or width is not reported in that
            // case.
            if (string.IsNullOrEmpty(information.GetEffectiveText()))
            {
                result.Size = default;
                return;
            }

            if (information.Font is null)
            {
                throw new ArgumentNullException();
            }

            if (!(information.MaxWidth.HasValue))
            {
                throw new ArgumentNullException();
            }

            // Measuring needs a surface: either a supplied Graphics or a control to create one
            // from.
            if ((information.Control is null == true) &&
                (information.Graphics is null == true))
            {
                throw new ArgumentNullException();
            }

            // A control that is present but has no handle throws even when a Graphics is also
            // supplied, while a null control passes this check.
            if (!(information.Control?.IsHandleCreated ?? true))
            {
                throw new Exception("No control handle (yet).");
            }

            var gfx = information.Graphics
                      ?? information.Control.CreateGraphics();
            System.Drawing.StringFormat ownedFormat = null;

            try
            {
                var cache = new GraphicsCache(gfx);
                // Without a height limit only the width bounds the layout and IsCropped stays
                // null. Size.Round turns, for example, 12.6 by 15.4 into 13 by 15.
                if (!(information.MaxHeight.HasValue))
                {
                    result.Size = System.Drawing.Size.Round(
                        cache.CalcTextSize(
                            information.GetEffectiveText(),
                            information.Font,
                            information.Format ?? (ownedFormat = new System.Drawing.StringFormat()),
                            information.MaxWidth.Value));
                }
                else
                {
                    if (information.MaxHeight.HasValue)
                    {
                        bool isCropped = false;
                        result.Size = System.Drawing.Size.Round(
                            cache.CalcTextSize(
                                information.GetEffectiveText(),
                                information.Font,
                                information.Format ?? (ownedFormat = new System.Drawing.StringFormat()),
                                information.MaxWidth.Value,
                                information.MaxHeight.Value,
                                out isCropped));
                        result.IsCropped = isCropped;
                    }
                }
            }
            finally
            {
                ownedFormat?.Dispose();
                if (information.Graphics is null == true)
                {
                    gfx.Dispose();
                }
            }
        }
        #endregion
    }
}
