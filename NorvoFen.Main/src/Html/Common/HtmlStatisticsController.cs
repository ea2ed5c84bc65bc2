/*
 * Counts the words in HTML text by stripping the tags through ProducerStringHelper, turning line
 * breaks and tabs into spaces, and counting the non-empty pieces left after splitting on spaces.
 */
using System;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.Html.Common
{
    internal class HtmlStatisticsController
    {

        // wir zaehlen die worte, die in html stehen, indem wir einfach
        // mal alle html-tags wegschmeissen und dann die werte zaehlen
        // sehr einfach gemacht, aber wir gehen mal davon aus, dass
        // der redakteur eher etwas kasuistik betreibt und nicht extreme
        // codes baut, die user-script-twisted sind

        // html direkt ins kotti, wir teilen einfach nach whitespaces
        // und zaehlen alles nicht ganz leere

        public static int CountWords(string rawHtmlBody)
        {
            // Null or empty input returns 0 before any stripping is done.
            if (string.IsNullOrEmpty(rawHtmlBody))
            {
                return 0;
            }

            rawHtmlBody = ProducerStringHelper.StripHtmlTags(rawHtmlBody, new string[] { });

            rawHtmlBody = rawHtmlBody.Trim();
            rawHtmlBody = rawHtmlBody.Replace('\r', ' ');
            rawHtmlBody = rawHtmlBody.Replace('\n', ' ');
            rawHtmlBody = rawHtmlBody.Replace('\t', ' ');
            rawHtmlBody = rawHtmlBody.Replace("  ", " ");
            rawHtmlBody = rawHtmlBody.Replace("  ", " ");

            // RemoveEmptyEntries drops the empty pieces left by runs of spaces, so "a   b" still
            // gives 2.
            string[] words = rawHtmlBody.Split( new char[]{' '},
                StringSplitOptions.RemoveEmptyEntries);

            return words.Length;
        }
    }
}
