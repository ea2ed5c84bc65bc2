using NorvoFen.LicensingV16;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.PageContent.Articles.Styles
{
    internal static class ArticleStyleHelper
    {
        /// <summary>Whether the current licence has the feature the style needs for inserting its articles (every licence for a style that needs none).</summary>
        public static bool HasSufficientLicenseToInsertStyle(WebArticleStyle style)
        {
            return style.RequiredFeature == FeatureTypes.None || LicenseManager.Instance.HasFeature(style.RequiredFeature);
        }
    }
}
