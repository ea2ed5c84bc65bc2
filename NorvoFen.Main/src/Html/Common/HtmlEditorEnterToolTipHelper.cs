/*
 * Records through PersistanceHelper, under one shared key, whether the editor's Enter-key hint
 * should stay hidden: marking stores true and resetting stores null.
 */
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Html.Common
{
    /// <summary>
    /// Diese Klasse ist verantwortlich dafuer, dass der User nach einem Edit
    /// den Tooltip sieht, der ihm sagt, dass Enter nicht erlaubt ist.
    /// 
    /// Wird geregelt mit der PersistanceHelper-Klasse:
    /// 
    /// dont want to show tooltip anymore
    /// NorvoFen.Main.Html.Common.HtmlEditorEnterToolTipHelper.MarkNotShowEnterToolTipAgain()
    /// </summary>

    public static class HtmlEditorEnterToolTipHelper
    {
        /// <summary>
        /// Returns false without reading the stored flag, so this check never asks for the hint to
        /// be shown.
        /// </summary>
        public static bool GetWantShowEnterToolTip()
        {
            return false;
        }

        public static void MarkNotShowEnterToolTipAgain()
        {
            PersistanceHelper.SaveValue("htmlEditor.DidShowInfoTip", true);
        }

        public static void ResetEnterToolTipShownFlag()
        {
            // Uses the same key string as the marking method; the two must match or the reset does
            // not clear the mark.
            PersistanceHelper.SaveValue("htmlEditor.DidShowInfoTip", null);
        }
    }
}
