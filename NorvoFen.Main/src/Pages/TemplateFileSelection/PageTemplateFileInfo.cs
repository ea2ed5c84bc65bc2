/*
 * Pairs a page template with its one-based list position. Extension methods renumber a sequence by
 * its enumeration order and sort a list back into that order.
 */
namespace NorvoFen.Main.Pages.TemplateFileSelection {
    using System.Collections.Generic;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;

    public sealed class PageTemplateFileInfo {
        public PageTemplateInfo TemplateHtmlFileInfo { get; set; }
        public int RunningOneBasedIndex { get; set; }
    }

    static class PageTemplateFileInfoExtensions {
        /// <summary>
        /// A null sequence is ignored; for example, three items get 1, 2 and 3 in the order they
        /// are enumerated.
        /// </summary>
        public static void Renumber(this IEnumerable<PageTemplateFileInfo> infos) {
            if (infos != null) {
                var counter = 1;
                foreach (var info in infos) {
                    info.RunningOneBasedIndex = counter++;
                }
            }
        }

        /// <summary>
        /// Sorts in place and returns the same list instance, or null for a null list.
        /// </summary>
        public static List<PageTemplateFileInfo> Reorder(this List<PageTemplateFileInfo> infos) {
            infos?.Sort((x, y) => x.RunningOneBasedIndex.CompareTo(y.RunningOneBasedIndex));
            return infos;
        }
    }
}
