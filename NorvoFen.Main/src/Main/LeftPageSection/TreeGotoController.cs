/*
 * Moves the main window to a page and, optionally, to an element on that page. Goto takes the page
 * ID from SelectInfo. When only an element ID is given, it finds the page by looking up the
 * element through the manager for its AreaNodeType. It then selects that page in the page tree.
 * After that it either queues an article edit to run at idle time, or selects the element. The
 * element is selected in the preview when the preview is visible, asynchronously through a generic
 * operation, and otherwise in the combined area lists. Input that is missing or cannot be resolved
 * throws.
 */
using System;
using System.Windows.Forms;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;


namespace NorvoFen.Main.Main.LeftPageSection
{
    /// <summary>
    /// Navigates to a page in the page tree and optionally selects an element on it
    /// or opens an article for editing.
    /// </summary>
    static class TreeGotoController
    {
        /// <summary>
        /// selectInfo must carry a non-zero PageID or a non-zero element ID. If both are zero, or
        /// selectInfo is null, ArgumentException is thrown. It is also thrown when an element ID
        /// resolves to no page. Example: PageID 0, Type Paragraph, ID 57 looks up paragraph 57 and
        /// uses its PageID.
        /// </summary>
        public static void Goto (SelectInfo selectInfo)
        {
            int pageId = selectInfo?.PageID ?? 0;
            if (pageId != 0 || (selectInfo != null && selectInfo.ID != 0))
            {
                MainForm mainForm = (MainForm) AppHost.MainHost.Instance.ApplicationContext.MainForm;
                if (pageId == 0)
                {
                    pageId = getPageId (selectInfo);
                }

                if (pageId != 0)
                {
                    // Computed before SelectPage changes the tree selection, so it records whether
                    // this call switches pages. The value is passed on to the preview's element
                    // selection. After the call the two IDs would always match.
                    bool pageChanged = !(mainForm.PageTreeControl.TreeView.SelectedPageID==pageId);

                    //Select page by data (because ID is fastest)
                    mainForm.PageTreeControl.TreeView.SelectPage (
                        new PageSelectInformation
                        {
                            PageID = pageId,
                            ShowLocusEffect = selectInfo?.ShowLocusEffect ?? true,
                            Source = PageSelectSource.Dialog
                        });

                    if (selectInfo != null)
                    {
                        //Open Text Editor
                        if (selectInfo.EditArticle)
                        {
                            // Editing requires an article. Any other type throws with a message
                            // naming the given type and the expected type. The page has already
                            // been selected at that point, and nothing has been queued yet.
                            if (selectInfo.Type != AreaNodeType.Article)
                            {
                                throw new Exception ("Es wurde der Typ „" +
                                                     StringHelper.GetEnumDescription (selectInfo.Type, true) +
                                                     "“ übergeben, aber es wurde der Typ „" +
                                                     StringHelper.GetEnumDescription (AreaNodeType.Article, true) +
                                                     "“ erwartet.");
                            }

                            ((IIdleQueueProcessor) mainForm).Enqueue (new IdleQueueAction (() =>
                                new PreviewArticleEditController (mainForm).EditArticle (selectInfo.ID, 0)));
                        }

                        //Select area node
                        else
                        {
                            // The preview path runs asynchronously on the main form and wraps the
                            // selection in a generic operation. Its first two callbacks do
                            // nothing; only the last one selects the element, passing pageChanged.
                            // The list path selects the element synchronously and does not use
                            // pageChanged.
                            if (mainForm.AreaTabControl.IsPreviewVisible)
                            {
                                mainForm.SyncOrAsyncInvoke (AsyncMode.Asynchron, () =>
                                {
                                    BuildPublishCentralImplementation.PerformGenericOperation (
                                        $"Gehe zu Seite '{selectInfo.PageID}' im Seitenbaum, wähle Element '{selectInfo.ID}' aus..",
                                        _ =>
                                        {
                                        },
                                        () =>
                                        {
                                        },
                                        _ => mainForm.AreaTabControl.PreviewControl.SelectElementByID (selectInfo,
                                            pageChanged));
                                });
                            }
                            else
                            {
                                mainForm.AreaTabControl.CombinedAreaListsControl.SelectElementByID (selectInfo);
                            }
                        }
                    }
                }
                else
                {
                    throw new ArgumentException ();
                }
            }
            else
            {
                throw new ArgumentException ();
            }
        }

        /// <summary>
        /// Maps an element to its page through the manager for the element's type. An unknown
        /// element ID yields 0, which Goto turns into ArgumentException. Types other than the four
        /// listed throw ArgumentOutOfRangeException.
        /// </summary>
        private static int getPageId (SelectInfo selectInfo)
        {
            var project = AppHost.MainHost.Instance.Project;
            switch (selectInfo.Type)
            {
                case AreaNodeType.Container:
                    return project.ContainerManager.GetContainerByID (selectInfo.ID)?.PageID??0;
                case AreaNodeType.Paragraph:
                    return project.ParagraphManager.GetParagraphByID (selectInfo.ID)?.PageID??0;
                case AreaNodeType.Column:
                    return project.ParagraphColumnManager.GetParagraphColumnByID (selectInfo.ID)?.PageID??0;
                case AreaNodeType.Article:
                    return project.ArticleManager.GetArticleByID (selectInfo.ID)?.PageID??0;
                default:
                    throw new ArgumentOutOfRangeException ();
            }
        }
    }
}
