/*
 * Immutable event data that carries an article sort type and the Asc flag. Both values are set
 * once in the constructor.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
    public class NeedSortArticlesEventArgs : EventArgs
    {
        public SortArticleType Type { get; }

        public bool Asc { get; }

        public NeedSortArticlesEventArgs(SortArticleType type, bool asc)
        {
            Type = type;
            Asc = asc;
        }
    }
}
