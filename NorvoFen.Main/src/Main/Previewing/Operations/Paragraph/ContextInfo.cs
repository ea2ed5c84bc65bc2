/*
 * Resolves an add context, made of a kind and an ID, into the article, container, paragraph and
 * column it belongs to. ContextInfo is a plain property bag. ContextInfoHelper fills it by looking
 * the ID up in the manager that matches the context, then reading the parent objects from the item
 * it found.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.Previewing.Operations.Paragraph
{
    internal sealed class ContextInfo
    {
        public WebArticle Article { get; set; }
        public WebContainer Container { get; set; }
        public WebParagraph Paragraph { get; set; }
        public WebParagraphColumn Column { get; set; }
        public int ContextID { get; set; }
        public ArticleAddContext Context { get; set; }
    }


    internal static class ContextInfoHelper
    {
        public static ContextInfo ExpandContextInfo(int contextID, ArticleAddContext context)
        {
            var webProject = MainHost.Instance.WebProject;
            var contextInfo = new ContextInfo
            {
                ContextID = contextID,
                Context = context,
            };

            // Each case fills only the levels at and above the context, and lower levels stay
            // null. If a lookup returns null, the null-conditional reads leave the parent fields
            // null as well. Example: Paragraph with ID 42 sets Paragraph to paragraph 42 and
            // Container to its container, while Column and Article stay null.
            switch (context)
            {
                // Area needs no lookup; the result carries only ContextID and Context.
                case ArticleAddContext.Area:
                    break;
                case ArticleAddContext.Container:
                    contextInfo.Container = webProject.ContainerManager.GetContainerByID(contextID);
                    break;
                case ArticleAddContext.Paragraph:
                    contextInfo.Paragraph = webProject.ParagraphManager.GetParagraphByID(contextID);
                    contextInfo.Container = contextInfo.Paragraph?.Container;
                    break;
                case ArticleAddContext.Column:
                    contextInfo.Column = webProject.ParagraphColumnManager.GetParagraphColumnByID(contextID);
                    contextInfo.Paragraph = contextInfo.Column?.Paragraph;
                    contextInfo.Container = contextInfo.Column?.Container;
                    break;
                case ArticleAddContext.Article:
                    contextInfo.Article = webProject.ArticleManager.GetArticleByID(contextID);
                    contextInfo.Column = contextInfo.Article?.ParagraphColumn;
                    contextInfo.Paragraph = contextInfo.Article?.Paragraph;
                    contextInfo.Container = contextInfo.Article?.Container;
                    break;
                default:
                    // Any other enum value, including an undefined number cast to the enum,
                    // throws.
                    throw new ArgumentOutOfRangeException("context", context, null);
            }

            return contextInfo;
        }
    }
}
