/*
 * Chooses one of three overlay sizes from an available height in pixels; the negative constants
 * let a caller force a size.
 */
namespace NorvoFen.Main.PageContent.Articles.Core.Inheritance
{
    internal static class InheritedArticleDeactivatedUserControlFactory
    {
        public const int TakeLargest = -1;
        public const int TakeSmall = -2;
        public const int TakeTiny = -3;
        public static IInheritedArticleDeactivatedUserControl Create(int forHeight)
        {
            // The forced sizes are checked first, because every negative value would otherwise
            // fall to Tiny.
            if (forHeight == TakeLargest)
            {
                return new InheritedArticleDeactivatedNormalUserControl();
            }
            if (forHeight == TakeSmall)
            {
                return new InheritedArticleDeactivatedSmallUserControl();
            }
            if (forHeight == TakeTiny)
            {
                return new InheritedArticleDeactivatedTinyUserControl();
            }
            // Examples: 300 gives Normal, 200 gives Small, 184 gives Tiny, and an unlisted
            // negative such as -4 also gives Tiny.
            if (forHeight >= 267)
            {
                return new InheritedArticleDeactivatedNormalUserControl();
            }
            else if (forHeight >= 185)
            {
                return new InheritedArticleDeactivatedSmallUserControl();
            }
            else
            {
                return new InheritedArticleDeactivatedTinyUserControl();
            }
        }
    }
}
