/*
 * Inserts an article group into a page by importing it as new paragraphs and placing them relative
 * to a context. InsertNewArticleGroup reloads the group's content and rewrites the add information
 * so that an article or column context becomes its paragraph and left or right becomes top or
 * bottom. It then imports the group into the page and area through ArticleGroupImporter and
 * positions the result. With a paragraph context, the imported paragraphs go before or after the
 * context paragraph, or at the end when it is not found. Order positions are then ensured, and
 * every imported article gets one shared group ID and is stored. The articles of the imported
 * paragraphs are returned as a lazily evaluated sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Grouping.ExportImport;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleGroupAdd
{
    internal sealed class ArticleGroupAddController
    {
        /// <summary>
        /// TranslateAddInformation changes addInformation in place (Context, ContextID, Direction),
        /// so the caller sees the translated values afterwards. A null group throws at once, and
        /// the message uses ArticleStyleName.
        /// </summary>
        public IEnumerable<WebArticle> InsertNewArticleGroup(ArticleAdd.ArticleAddInformation addInformation, ArticleGroup articleGroupToInsert)
        {
            if (articleGroupToInsert == null) throw new Exception($"Artikelgruppe '{addInformation.ArticleStyleName}' wurde nicht gefunden.");

            // Reloading before the import makes the importer read the group's current content.
            articleGroupToInsert.ReloadContent();

            // Translation must come before sortImportedParagraphs, whose switch accepts only
            // Paragraph and Area; an untranslated Article or Column context would throw there.
            TranslateAddInformation(addInformation);

            // Import
            var result = ArticleGroupImporter.Import(new ArticleGroupImportInformation
            {
                ArticleGroup = articleGroupToInsert,
                Page = addInformation.Page,
                Project = addInformation.WebProject,
                AreaName = addInformation.AreaName
            });

            // With an Area context the paragraphs keep the placement the import gave them, and no
            // group ID is assigned.
            sortImportedParagraphs(result.ImportedParagraphs, addInformation);

            // jetzt noch die Artikel zurückgeben
            return result.ImportedParagraphs.SelectMany(p => p.GetArticles(), (paragraph, article) => article);
        }

        private void sortImportedParagraphs(WebParagraphCollection importedParagraphs, ArticleAdd.ArticleAddInformation addInformation)
        {
            // jetzt werden die Absätze am übergebenen Ort positioniert
            switch (addInformation.Context)
            {
                case ArticleAdd.ArticleAddContext.Paragraph:
                    {
                        sortIntoParagraph(importedParagraphs, addInformation);
                        break;
                    }
                case ArticleAdd.ArticleAddContext.Area:
                    {
                        break;
                    }
                default: throw new ArgumentOutOfRangeException();
            }
        }

        private void sortIntoParagraph(WebParagraphCollection importedParagraphs, ArticleAdd.ArticleAddInformation addInformation)
        {
            // Loads the existing paragraphs of the target page and area. An empty list throws,
            // with page, area and context values attached to the exception's Data for diagnosis.
            var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(addInformation.Page.ID, addInformation.AreaName);

            if (paragraphs.Count <= 0)
            {
                var ex = new Exception($"Keine Reihen für Seite '{addInformation.Page.NameOrTitle}' und Bereich '{addInformation.AreaName}' gefunden.");
                ex.Data["Page ID"] = addInformation.Page.ID;
                ex.Data["Area name"] = addInformation.AreaName;
                ex.Data["Context article ID"] = addInformation.ContextArticleID;
                ex.Data["Context ID"] = addInformation.ContextID;
                ex.Data["Context"] = addInformation.Context;
                throw ex;
            }

            // falls es den importierten Absatz schon in der Liste gab, dann entfernen wir ihn aus unserer Liste
            paragraphs.RemoveAll(p => importedParagraphs.Any(i => i.ID == p.ID));

            // wir suchen den Absatz in der Liste
            var contextParagraph = paragraphs.FirstOrDefault(x => x.ID == addInformation.ContextID);

            // The imported paragraphs were removed from the list first, so adding them here cannot
            // list them twice. If ContextID matches no remaining paragraph, the new paragraphs are
            // appended at the end.
            if (contextParagraph == null)
            {
                // Der Artikel wird am Ende an die Absätze angehängt
                paragraphs.AddRange(importedParagraphs);
            }
            else
            {
                // Only Top and Bottom can be used here. Left and Right were already mapped by
                // TranslateAddInformation, and None ends in the exception below.
                switch (addInformation.Direction)
                {
                    case ArticleAdd.ArticleAddDirection.Top:
                        paragraphs.InsertBefore(contextParagraph, importedParagraphs);
                        break;
                    case ArticleAdd.ArticleAddDirection.Bottom:
                        paragraphs.InsertAfter(contextParagraph, importedParagraphs);
                        break;
                    default: throw new Exception($"Unexpected add direction '{addInformation.Direction}' for paragraph addition.");
                }
            }

            // Runs on the reordered list so that the new paragraphs receive order positions
            // matching where they were placed.
            WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraphs(paragraphs, importedParagraphs);

            // The current tick count as a decimal string is shared by every article of this
            // insertion, which marks them as one group.
            var groupID = DateTime.Now.Ticks.ToString();
            // Flattens paragraphs into columns and their article lists, then sets the group ID on
            // each article and stores each one individually.
            importedParagraphs.SelectMany(p => p.Columns, (paragraph, column) => column.GetArticles()).ForEach(a =>
                {
                    a.ForEach(b =>
                        {
                            b.GroupID = groupID;
                            b.Store();
                        });
                });
        }

        // die Methode übersetzt die AddInformation zu Einfüge-anleitungen für die Ziel-Operationen
        internal static void TranslateAddInformation(Base.AddInformationBase addInformation)
        {
            // Artikel und Spalte werden auf den Absatz umgebogen.
            switch (addInformation.Context)
            {
                // Example: an Article context with ContextID 42 and Direction Left becomes a
                // Paragraph context with that article's ParagraphID, then falls through via goto
                // to the direction mapping and ends with Top.
                case ArticleAdd.ArticleAddContext.Article:
                    {
                        var article = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextID);
                        addInformation.Context = ArticleAdd.ArticleAddContext.Paragraph;
                        addInformation.ContextID = article.ParagraphID;
                        goto case ArticleAdd.ArticleAddContext.Paragraph;
                    }
                case ArticleAdd.ArticleAddContext.Column:
                    {
                        // Same redirection for a column: the context becomes the column's
                        // paragraph before the direction is mapped.
                        var column = addInformation.WebProject.ParagraphManager.GetParagraphColumnByID(addInformation.ContextID);
                        addInformation.Context = ArticleAdd.ArticleAddContext.Paragraph;
                        addInformation.ContextID = column.ParagraphID;
                        goto case ArticleAdd.ArticleAddContext.Paragraph;
                    }
                case ArticleAdd.ArticleAddContext.Paragraph:
                case ArticleAdd.ArticleAddContext.Area:
                    {
                        // Paragraphs are stacked vertically, so Left becomes Top and Right becomes
                        // Bottom. Top, Bottom and None stay as they are, and any other value
                        // throws.
                        switch (addInformation.Direction)
                        {
                            case ArticleAdd.ArticleAddDirection.Left:
                                addInformation.Direction = ArticleAdd.ArticleAddDirection.Top;
                                break;
                            case ArticleAdd.ArticleAddDirection.Right:
                                addInformation.Direction = ArticleAdd.ArticleAddDirection.Bottom;
                                break;
                            case ArticleAdd.ArticleAddDirection.Top:
                            case ArticleAdd.ArticleAddDirection.Bottom:
                            case ArticleAdd.ArticleAddDirection.None:
                                break;
                            default: throw new ArgumentOutOfRangeException();
                        }
                        break;
                    }
                // Contexts other than Article, Column, Paragraph and Area throw
                // ArgumentOutOfRangeException.
                default: throw new ArgumentOutOfRangeException();
            }
        }
    }
}
