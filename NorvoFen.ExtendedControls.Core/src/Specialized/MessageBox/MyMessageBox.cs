/*
 * Shows a skinned modal message box and measures plain or markup text for it. `MyMessageBox`
 * forwards to `MyMessageBoxImplementation`, which builds a template form, initialises it from the
 * information object and shows it modally, disposing it afterwards. `TextMeasurer` either measures
 * a string's drawn width through GDI+ character ranges, or strips simple markup tags and measures
 * the remaining text within a size limit.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MessageBox
{
    /// <summary>
    /// This is a highly customizable, completely skinnable messagebox.
    /// </summary>
    public static class MyMessageBox
    {
        #region Public Methods

        /// <summary>
        /// The MessageBoxShow with the full amount of possible parameters.
        /// </summary>
        /// <param name="information">information of the MessageBox</param>
        /// <returns>Result of this MessageBox</returns>
        public static DialogResult MessageBoxShow(MyMessageBoxInformation information)
        {
            return
                MyMessageBoxImplementation.Show(information);
        }
        #endregion
    }

    #region used fully outside
    internal static class MyMessageBoxImplementation
    {
        /// <summary>
        /// The MessageBoxShow with the full amount of possible parameters.
        /// </summary>
        /// <param name="info">information of the MessageBox</param>
        /// <returns>Result of this MessageBox</returns>
        public static DialogResult Show(MyMessageBoxInformation info)
        {
            // The form is disposed on return; the dialog result is read before disposal.
            using (var dlg = new MyMessageBoxTemplateForm())
            {
                IWin32Window lShowOwner = info.EffectiveOwner;
                dlg.Initialize(info);
                // Without an effective owner, the dialog is shown with no explicit owner.
                return (lShowOwner == null)
                           ? dlg.ShowDialog()
                           : dlg.ShowDialog(lShowOwner);
            }
        }
    }
    #endregion

    #region used partially outside
    internal static class TextMeasurer
    {
        /// <summary>
        /// Measures the display string width.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="text">The text.</param>
        /// <param name="font">The font.</param>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        public static int MeasureDisplayStringWidth(this Graphics graphics, string text, Font font, StringFormat format)
        {
            // Measures within a 1000x1000 layout box, so a longer string wraps and the right edge
            // of its bounds is at most about 1000.
            var layoutRect = new RectangleF(0, 0, 1000, 1000);
            var ranges = new CharacterRange[] { new CharacterRange(0, text.Length) };

            // Replaces the measurable ranges on the caller's `StringFormat`, so the format keeps
            // this range after the call.
            format.SetMeasurableCharacterRanges(ranges);

            var regions = graphics.MeasureCharacterRanges(text, font, layoutRect, format);
            var measureRect = regions[0].GetBounds(graphics);

            // The right edge is truncated toward zero; e.g. 123.8 becomes 123.
            return (int)measureRect.Right;
        }

        public static Size MeasureText(Control owner, string text, Size maxSize, Font font = null)
        {
            text = prepareText(text);
            using (var graphics = owner.CreateGraphics())
            {
                using var format = new StringFormat { FormatFlags = StringFormatFlags.NoClip };
                // Falls back to the skin's dialog font when none is given; the width and height
                // limits come from `maxSize`.
                Size nominalSize = TextUtils.GetStringSize(graphics, text, font ?? ProducerSkinManager.Instance.Common.DialogNormalControlFont, format, maxSize.Width, maxSize.Height);

                return new Size(nominalSize.Width, nominalSize.Height);
            }
        }

        /// <summary>
        /// Null or empty becomes `string.Empty`; text without a `&lt;` followed later by a `&gt;`
        /// is returned untouched; otherwise it is trimmed, `&lt;br&gt;` becomes a newline and the
        /// listed tags are removed. E.g. "&lt;b&gt;Hi&lt;/b&gt;&lt;br&gt;x" becomes "Hi" + newline
        /// + "x".
        /// </summary>
        private static string prepareText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            
            if (!isHtml(text))
            {
                return text;
            }

            text = text.Trim();
            text = text.Replace("<br>", Environment.NewLine);
            text = text.Replace("</color>", string.Empty);
            text = text.Replace("</backcolor>", string.Empty);
            text = text.Replace("</size>", string.Empty);
            text = text.Replace("</b>", string.Empty);
            text = text.Replace("</i>", string.Empty);
            text = text.Replace("</u>", string.Empty);
            text = text.Replace("</href>", string.Empty);

            // Lazy `.*?` stops at the first `>`, so "<color=red>" is removed without consuming
            // text after it.
            text = System.Text.RegularExpressions.Regex.Replace(text, "<href.*?>", string.Empty);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<color.*?>", string.Empty);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<backcolor.*?>", string.Empty);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<size.*?>", string.Empty);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<image.*?>", string.Empty);
            
            text = text.Replace("<b>", string.Empty);
            text = text.Replace("<i>", string.Empty);
            text = text.Replace("<u>", string.Empty);
            return text;
        }

        private static bool isHtml(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            
            // Only positions are compared: "a > b < c" has its first `>` before its first `<`, so
            // it counts as plain text.
            int firstGreater = text.IndexOf('<');
            int secondGreater = text.IndexOf('>');
            bool result = firstGreater >= 0 && secondGreater > firstGreater;
            
            return result;
        }
    }
    #endregion
}
