/*
 * Holds the outcome of an add operation as arrays of created containers, articles, images and
 * files. Create fills only Articles, turning a null sequence into an empty array so callers can
 * read its length without a null check, while the other arrays stay null.
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.ContentOperations.Article.Add
{
    internal sealed class ArticleAddResult
    {
        public WebContainer[] Containers { get; set; }

        public WebArticle[] Articles { get; set; }

        public WebImageAsset[] Images { get; set; }

        public WebFileAsset[] Files { get; set; }

        public static ArticleAddResult Create(IEnumerable<WebArticle> result)
        {
            return new ArticleAddResult { Articles = result?.ToArray() ?? new WebArticle[0] };
        }
    }
}
