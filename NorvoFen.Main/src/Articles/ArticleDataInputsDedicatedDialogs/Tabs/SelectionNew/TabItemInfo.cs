/*
 * Extends the base tab entry with an HTML description, and offers a display text that uses the
 * title first.
 */
using System;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Tabs
{
    public class TabItemInfo : BaseTabItemInfo
    {
        public string Description { get; set; }

        public String TitleOrDescription
        {
            get
            {
                // A null or empty title falls back to the description, converted to plain text.
                if (!String.IsNullOrEmpty(this.Title))
                    return this.Title;
                else return ProducerHtmlHelper.ConvertHtmlToPlainText(this.Description);
            }
        }
    }
}
