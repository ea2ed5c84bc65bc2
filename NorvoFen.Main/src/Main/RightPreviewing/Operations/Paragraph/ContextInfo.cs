/*
 * Turns a context kind and a numeric ID, as sent from the preview, into the content objects
 * surrounding that point. ExpandContextInfo looks up the addressed object through the current
 * project's manager for its kind, then fills in the enclosing paragraph column, paragraph and
 * container from that object's own properties; ContextInfo only carries the result. The paragraph
 * and paragraph-column add controllers call it after parsing their request parameters.
 */
using System;

using JetBrains.Annotations;

using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph
{
    internal sealed class ContextInfo
    {
        #region public properties

        [CanBeNull]
        public WebArticle Article { get; set; }

        [CanBeNull]
        public WebContainer Container { get; set; }

        [CanBeNull]
        public WebParagraph Paragraph { get; set; }

        [CanBeNull]
        public WebParagraphColumn Column { get; set; }

        public int ContextID { get; set; }

        public ArticleAddContext Context { get; set; }
        #endregion
    }

    internal static class ContextInfoHelper
    {
        /// <summary>
        /// Example: Column with ID 7 looks up column 7 and then takes its Paragraph and Container,
        /// leaving Article null; if a lookup returns null, the ?. operators leave every dependent
        /// field null instead of throwing.
        /// </summary>
        public static ContextInfo ExpandContextInfo(int contextID, ArticleAddContext context)
        {
            WebProject project = AppHost.MainHost.Instance.Project;

            ContextInfo contextInfo = new ContextInfo { ContextID = contextID, Context = context };
            switch (context)
            {
                // The Area context addresses no single object, so only ContextID and Context are
                // set and all four object fields stay null.
                case ArticleAddContext.Area:
                    break;
                case ArticleAddContext.Article:
                    contextInfo.Article = project.ArticleManager.GetArticleByID(contextID);
                    contextInfo.Column = contextInfo.Article?.ParagraphColumn;
                    contextInfo.Paragraph = contextInfo.Article?.Paragraph;
                    contextInfo.Container = contextInfo.Article?.Container;
                    break;
                case ArticleAddContext.Container:
                    contextInfo.Container = project.ContainerManager.GetContainerByID(contextID);
                    break;
                case ArticleAddContext.Paragraph:
                    contextInfo.Paragraph = project.ParagraphManager.GetParagraphByID(contextID);
                    contextInfo.Container = contextInfo.Paragraph?.Container;
                    break;
                case ArticleAddContext.Column:
                    contextInfo.Column = project.ParagraphColumnManager.GetParagraphColumnByID(contextID);
                    contextInfo.Paragraph = contextInfo.Column?.Paragraph;
                    contextInfo.Container = contextInfo.Column?.Container;
                    break;
                default:
                    // Any value outside the five handled members, such as an integer cast to the
                    // enum, raises ArgumentOutOfRangeException naming the context parameter.
                    throw new ArgumentOutOfRangeException("context", context, null);
            }

            return contextInfo;
        }
    }
}
