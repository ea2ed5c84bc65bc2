/*
 * Outcome of an article deletion; ArticleDeleteController fills PageID and ArticleID only for
 * WantGoto.
 */
using System;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleDelete
{
    internal sealed class ArticleDeleteResultInformation
    {
        public ArticleDeleteResult DeleteResult { get; set; }
        public Int32 PageID { get; set; }
        public Int32 ArticleID { get; set; }
    }
}
