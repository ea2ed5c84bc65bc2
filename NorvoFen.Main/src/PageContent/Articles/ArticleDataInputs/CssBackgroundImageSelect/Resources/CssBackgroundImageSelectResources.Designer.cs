using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Resources
{
    /// <summary>The resources of the CSS background selection: the HTML page its preview shows.</summary>
    internal class CssBackgroundImageSelectResources
    {
        private static ResourceManager resourceMan;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager =>
            resourceMan ??= new ResourceManager("NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Resources.CssBackgroundImageSelectResources", typeof(CssBackgroundImageSelectResources).Assembly);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture { get; set; }

        /// <summary>The preview page; "/*{BackgroundImageCss}*/" stands where the background's CSS goes.</summary>
        internal static string CssBackgroundImageSelectHtmlFramework => ResourceManager.GetString("CssBackgroundImageSelectHtmlFramework", Culture);
    }
}
