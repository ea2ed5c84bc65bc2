using System.Drawing;

namespace NorvoFen.Main.PageContent.Articles.Core.Inheritance
{
    /// <summary>
    /// The inherited-article choice for an editor with room of 267 pixels and more: the small one's
    /// question and buttons, spread over that height.
    /// </summary>
    public class InheritedArticleDeactivatedNormalUserControl : InheritedArticleDeactivatedSmallUserControl
    {
        public InheritedArticleDeactivatedNormalUserControl()
        {
            Size = new Size(359, 267);
        }
    }
}
