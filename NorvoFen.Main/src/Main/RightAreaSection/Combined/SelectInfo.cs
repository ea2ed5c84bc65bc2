/*
 * Holds one selection request, a page ID, an item ID with its area node type, and flags; the locus
 * effect and the switch to the page tree are on unless a caller turns them off.
 */
using System;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Move;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Move;

namespace NorvoFen.Main.Main.RightAreaSection.Combined {
    internal sealed class SelectInfo {
        public int PageID { get; set; }
        public bool EditArticle { get; set; }
        public int ID { get; set; }
        public AreaNodeType Type { get; set; }
        public bool ShowLocusEffect { get; set; } = true;
        public bool SwitchToPageTree { get; set; } = true;
    }
}
