/*
 * Moves lists of integer IDs for articles, paragraphs, pages and attributes through the Windows
 * clipboard, each kind under its own named clipboard format. The put methods clear the clipboard
 * and store a text payload built by FormatClipboardText: one '0' or '1' per flag, each followed by
 * ';', then the IDs joined by commas. The get methods first check the matching Is…OnClipboard
 * property, read the text back and decode it with TryParseClipboardText. They must pass the same
 * flag count, in the same order, that the put side wrote. The private serializable classes only
 * hold the values on their way to and from the text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Collections;
using System.Windows.Forms;

using EltaTor.Logging;
using DevExpress.XtraGrid.Views.Base;
using EltaTor.Tools;
using EltaTor.Common;

namespace NorvoFen.Main.App
{
    public static class ProducerClipboard
    {
        /// <summary>
        /// In-memory holder for an article copy or cut; the clipboard itself only ever receives the
        /// text built from it.
        /// </summary>
        [Serializable]
        private class ProducerArticlesClipboard
        {
            public bool IsCopy;
            public int[] ArticleIDs;
        }
        [Serializable]
        private class ProducerParagraphsClipboard
        {
            public bool IsCopy;
            public int[] ParagraphIDs;
            /// <summary>
            /// Written as the second flag after IsCopy, so the reader must read flags[1] for it.
            /// </summary>
            public bool WholeContainer;
        }
        [Serializable]
        private class ProducerPagesClipboard
        {
            public bool IsCopy;
            public int[] PageIDs;
        }
        [Serializable]
        private class ProducerAttributesClipboard
        {
            public int[] AttributeIDs;
            public bool IsCopy;
        }

        /// <summary>
        /// DataFormats.GetFormat registers the name with Windows if it is new and returns the same
        /// format for the same name, so other instances of the program see the same format.
        /// </summary>
        private static readonly DataFormats.Format ProducerArticlesFormat = DataFormats.GetFormat("ProducerArticlesClipboard");
        private static readonly DataFormats.Format ProducerParagraphsFormat = DataFormats.GetFormat("ProducerParagraphsClipboard");
        private static readonly DataFormats.Format ProducerPagesFormat = DataFormats.GetFormat("ProducerPagesClipboard");
        private static readonly DataFormats.Format ProducerAttributesFormat = DataFormats.GetFormat("ProducerAttributesClipboard");

        /// <summary>
        /// Flags come first, then IDs. For example, ids {12, 7} with flags (true, false) give
        /// "1;0;12,7", and an empty ids array with one true flag gives "1;". InvariantCulture keeps
        /// the digits and minus sign the same on every machine, so the parser can read them back.
        /// </summary>
        private static string FormatClipboardText(int[] ids, params bool[] flags)
        {
            StringBuilder sb = new StringBuilder();
            foreach (bool flag in flags)
            {
                sb.Append(flag ? '1' : '0').Append(';');
            }
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                    sb.Append(',');
                sb.Append(ids[i].ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Splits on ';' and expects exactly flagCount + 1 parts. For example, "1;0;12,7" with
        /// flagCount 2 yields flags (true, false) and ids {12, 7}. The same text with flagCount 1
        /// has three parts and fails. Both out values stay null whenever false is returned.
        /// </summary>
        private static bool TryParseClipboardText(string text, int flagCount, out bool[] flags, out int[] ids)
        {
            flags = null;
            ids = null;
            if (text == null)
                return false;
            string[] parts = text.Split(';');
            if (parts.Length != flagCount + 1)
                return false;
            bool[] parsedFlags = new bool[flagCount];
            for (int i = 0; i < flagCount; i++)
            {
                // Only the exact strings "1" and "0" are accepted; anything else, such as "true",
                // rejects the whole payload.
                if (parts[i] == "1")
                    parsedFlags[i] = true;
                else if (parts[i] != "0")
                    return false;
            }
            string idText = parts[flagCount];
            // An empty ID part means no IDs; splitting "" on ',' would yield one empty string that
            // int.TryParse rejects.
            string[] idParts = idText.Length == 0 ? new string[0] : idText.Split(',');
            int[] parsedIds = new int[idParts.Length];
            for (int i = 0; i < idParts.Length; i++)
            {
                // One bad or out-of-range entry fails the whole parse instead of giving a partial
                // list.
                if (!int.TryParse(idParts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedIds[i]))
                    return false;
            }
            flags = parsedFlags;
            ids = parsedIds;
            return true;
        }

        #region Checks

        #region IsArticleOnClipboard
        /// <summary>
        /// Reports false instead of throwing when the clipboard cannot be read and an
        /// ExternalException is raised, for example while another process holds the clipboard open;
        /// the exception is logged.
        /// </summary>
        public static bool IsArticleOnClipboard
        {
            get
            {
                try
                {
                    return Clipboard.ContainsData(ProducerArticlesFormat.Name);
                }
                catch (System.Runtime.InteropServices.ExternalException exception)
                {
                    LogCentral.Current.LogInfo("Ignoring clipboard exception.", exception);
                    return false;
                }
            }
        }
        #endregion

        #region IsParagraphOnClipboard
        /// <summary>
        /// Same check and error handling as IsArticleOnClipboard, for the paragraph format.
        /// </summary>
        public static bool IsParagraphOnClipboard
        {
            get
            {
                try
                {
                    return Clipboard.ContainsData(ProducerParagraphsFormat.Name);
                }
                catch (System.Runtime.InteropServices.ExternalException exception)
                {
                    LogCentral.Current.LogInfo("Ignoring clipboard exception.", exception);
                    return false;
                }
            }
        }
        #endregion

        #region IsPageOnClipboard
        /// <summary>
        /// Same check and error handling as IsArticleOnClipboard, for the page format.
        /// </summary>
        public static bool IsPageOnClipboard
        {
            get
            {
                try
                {
                    return Clipboard.ContainsData(ProducerPagesFormat.Name);
                }
                catch (System.Runtime.InteropServices.ExternalException exception)
                {
                    LogCentral.Current.LogInfo("Ignoring clipboard exception.", exception);
                    return false;
                }
            }
        }
        #endregion

        #region IsAttributeOnClipboard
        /// <summary>
        /// Same check and error handling as IsArticleOnClipboard, for the attribute format.
        /// </summary>
        public static bool IsAttributeOnClipboard
        {
            get
            {
                try
                {
                    return Clipboard.ContainsData(ProducerAttributesFormat.Name);
                }
                catch (System.Runtime.InteropServices.ExternalException exception)
                {
                    LogCentral.Current.LogInfo("Ignoring clipboard exception.", exception);
                    return false;
                }
            }
        }
        #endregion

        #endregion

        #region Producer Articles
        #region PutArticlesOnClipboard
        /// <summary>
        /// Writes one flag, IsCopy, followed by the IDs, which matches flagCount 1 in
        /// GetArticlesFromClipboard. Unlike the checks, clipboard exceptions are not caught here.
        /// </summary>
        public static void PutArticlesOnClipboard(IntCollection ids, bool isCopy)
        {
            ProducerArticlesClipboard obj = new ProducerArticlesClipboard
            {
                IsCopy = isCopy,
                ArticleIDs = ids.ToArray()
            };

            // Clearing first removes whatever other formats are on the clipboard, so only this
            // payload remains.
            Clipboard.Clear();
            Clipboard.SetData(ProducerArticlesFormat.Name, FormatClipboardText(obj.ArticleIDs, obj.IsCopy));
        }
        #endregion
        #region PutParagraphsOnClipboard
        /// <summary>
        /// Writes two flags, IsCopy then WholeContainer, which matches flagCount 2 and the flags[0]
        /// and flags[1] reads in GetParagraphsFromClipboard.
        /// </summary>
        public static void PutParagraphsOnClipboard(IntCollection ids, bool isCopy, bool wholeContainer)
        {
            ProducerParagraphsClipboard obj = new ProducerParagraphsClipboard
            {
                IsCopy = isCopy,
                ParagraphIDs = ids.ToArray(),
                WholeContainer = wholeContainer
            };

            Clipboard.Clear();
            Clipboard.SetData(ProducerParagraphsFormat.Name, FormatClipboardText(obj.ParagraphIDs, obj.IsCopy, obj.WholeContainer));
        }
        #endregion
        #region PutPageOnClipboard
        /// <summary>
        /// Wraps the single ID in a one-element collection; the multi-page writer is private, so
        /// pages reach the clipboard only one at a time through here.
        /// </summary>
        public static void PutPageOnClipboard(int id, bool isCopy)
        {
            IntCollection ids = new IntCollection { id };
            PutPagesOnClipboard(ids, isCopy);
        }
        #region PutPagesOnClipboard
        private static void PutPagesOnClipboard(List<int> ids, bool isCopy)
        {
            ProducerPagesClipboard obj = new ProducerPagesClipboard
            {
                IsCopy = isCopy,
                PageIDs = ids.ToArray()
            };

            Clipboard.Clear();
            Clipboard.SetData(ProducerPagesFormat.Name, FormatClipboardText(obj.PageIDs, obj.IsCopy));
        }
        #endregion
        #endregion
        #region PutAttributesOnClipboard
        /// <summary>
        /// Writes one flag followed by the IDs, like the article writer, under the attribute
        /// format.
        /// </summary>
        public static void PutAttributesOnClipboard(IntCollection ids, bool isCopy)
        {
            ProducerAttributesClipboard obj = new ProducerAttributesClipboard
            {
                IsCopy = isCopy,
                AttributeIDs = ids.ToArray()
            };

            Clipboard.Clear();
            Clipboard.SetData(ProducerAttributesFormat.Name, FormatClipboardText(obj.AttributeIDs, obj.IsCopy));
        }
        #endregion

        #region GetArticlesFromClipboard
        /// <summary>
        /// Returns true whenever the article format is present, even if its payload cannot be
        /// parsed, for example when it was written with another flag count. In that case ids is
        /// null and isCopy is false, so callers must check ids as well as the result. It returns
        /// false, with the same defaults, when the format is absent.
        /// </summary>
        public static bool GetArticlesFromClipboard(out IntCollection ids, out bool isCopy)
        {
            if (IsArticleOnClipboard)
            {
                object clipboardObj = Clipboard.GetData(ProducerArticlesFormat.Name);
                ProducerArticlesClipboard pac = null;
                bool[] flags;
                int[] values;
                // The flag count 1 must match what PutArticlesOnClipboard writes.
                if (TryParseClipboardText(ConvertHelper.ToString(clipboardObj), 1, out flags, out values))
                    pac = new ProducerArticlesClipboard { IsCopy = flags[0], ArticleIDs = values };

                if (pac != null)
                {
                    ids = new IntCollection(pac.ArticleIDs);
                    isCopy = pac.IsCopy;
                }
                else
                {
                    ids = null;
                    isCopy = false;
                }

                return true;
            }

            ids = null;
            isCopy = false;
            return false;
        }
        #endregion

        #region GetParagraphsFromClipboard
        /// <summary>
        /// Same contract as GetArticlesFromClipboard, with a second flag, wholeContainer, that is
        /// false whenever ids is null.
        /// </summary>
        public static bool GetParagraphsFromClipboard(out IntCollection ids, out bool isCopy, out bool wholeContainer)
        {
            if (IsParagraphOnClipboard)
            {
                object clipboardObj = Clipboard.GetData(ProducerParagraphsFormat.Name);
                ProducerParagraphsClipboard pac = null;
                bool[] flags;
                int[] values;
                // Reads two flags; a payload written with only one flag has too few parts and
                // lands in the null branch.
                if (TryParseClipboardText(ConvertHelper.ToString(clipboardObj), 2, out flags, out values))
                    pac = new ProducerParagraphsClipboard { IsCopy = flags[0], WholeContainer = flags[1], ParagraphIDs = values };

                if (pac != null)
                {
                    ids = new IntCollection(pac.ParagraphIDs);
                    isCopy = pac.IsCopy;
                    wholeContainer = pac.WholeContainer;
                }
                else
                {
                    ids = null;
                    isCopy = false;
                    wholeContainer = false;
                }

                return true;
            }

            ids = null;
            isCopy = false;
            wholeContainer = false;
            return false;
        }
        #endregion

        #region GetPagesFromClipboard
        /// <summary>
        /// Same contract as GetArticlesFromClipboard, for the page format with one flag.
        /// </summary>
        public static bool GetPagesFromClipboard(out IntCollection ids, out bool isCopy)
        {
            if (IsPageOnClipboard)
            {
                object clipboardObj = Clipboard.GetData(ProducerPagesFormat.Name);
                ProducerPagesClipboard pac = null;
                bool[] flags;
                int[] values;
                if (TryParseClipboardText(ConvertHelper.ToString(clipboardObj), 1, out flags, out values))
                    pac = new ProducerPagesClipboard { IsCopy = flags[0], PageIDs = values };

                if (pac != null)
                {
                    ids = new IntCollection(pac.PageIDs);
                    isCopy = pac.IsCopy;
                }
                else
                {
                    ids = null;
                    isCopy = false;
                }

                return true;
            }

            ids = null;
            isCopy = false;
            return false;
        }
        #endregion
        #region GetAttributesFromClipboard
        /// <summary>
        /// Same contract as GetArticlesFromClipboard, for the attribute format with one flag.
        /// </summary>
        public static bool GetAttributesFromClipboard(out IntCollection ids, out bool isCopy)
        {
            if (IsAttributeOnClipboard)
            {
                object clipboardObj = Clipboard.GetData(ProducerAttributesFormat.Name);
                ProducerAttributesClipboard pac = null;
                bool[] flags;
                int[] values;
                if (TryParseClipboardText(ConvertHelper.ToString(clipboardObj), 1, out flags, out values))
                    pac = new ProducerAttributesClipboard { IsCopy = flags[0], AttributeIDs = values };

                if (pac != null)
                {
                    ids = new IntCollection(pac.AttributeIDs);
                    isCopy = pac.IsCopy;
                }
                else
                {
                    ids = null;
                    isCopy = false;
                }

                return true;
            }

            ids = null;
            isCopy = false;
            return false;
        }
        #endregion
        #endregion
    }
}
