/*
 * Bundles the inputs for measuring a text and the measured outcome. GetEffectiveText returns the
 * string to measure: null for a null input, the text with tags removed when markup is allowed and
 * the text contains both angle brackets, and otherwise the text unchanged.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace NorvoFen.ExtendedControls.Core.General.TextMeasurement
{
    public sealed class MeasureTextInformation
    {
        public string Text { get; set; }
        public bool AllowHtmlString { get; set; }
        public Font Font { get; set; }
        public Control Control { get; set; }
        public Graphics Graphics { get; set; }
        public StringFormat Format { get; set; }
        public int? MaxWidth { get; set; }
        public int? MaxHeight { get; set; }
    }

    internal static class MeasureTextInformationExtensions
    {
        public static string GetEffectiveText(this MeasureTextInformation info)
        {
            if (info is null)
            {
                return null;
            }

            // Both '<' and '>' must occur somewhere in the text, so "a < b" stays untouched.
            if (info.AllowHtmlString
                && (info.Text?.Contains("<") ?? false)
                && info.Text.Contains(">"))
            {
                // The lazy pattern drops each shortest '<...>' span, across line breaks too, so
                // "<b>Hi</b>" becomes "Hi".
                return Regex.Replace(
                    info.Text ?? string.Empty,
                    "<.*?>",
                    string.Empty,
                    RegexOptions.Singleline);
            }
            else
            {
                return info.Text;
            }
        }
    }

    public sealed class MeasureTextResult
    {
        // *****************************
        // ***    Data Properties    ***
        // *****************************
        #region Data Properties

        public Size Size { get; internal set; }
        /// <summary>
        /// Stays null unless the text was measured with a maximum height.
        /// </summary>
        public bool? IsCropped { get; internal set; }

        #endregion
    }
}
