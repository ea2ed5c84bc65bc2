/*
 * Opens the time-planning overview as a modal dialog and, once it closes, moves the main tree to
 * the page or article behind the chosen item. Both entry points, the dialog and GotoElement with a
 * type name, end in gotoElement. gotoElement runs the work through the active form's
 * SyncOrAsyncInvoke. coreGotoElement resolves an element to a page ID and an article ID before
 * passing them to TreeGotoController.
 */
#region Using directives

using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General;

#endregion

namespace NorvoFen.Main.Project.TimePlanning
{
    internal static class TimePlanningUIController
    {
        public static void ShowAll(IWin32Window owner)
        {
            using (TimePlanningOverviewForm form = new TimePlanningOverviewForm())
            {
                form.ShowDialog(owner);
                // ModelToGoTo is read after ShowDialog returns but before the form is disposed;
                // null means no navigation happens.
                TimePlanningGeneralItemViewModel modelToGoTo = form.ModelToGoTo;
                if (modelToGoTo != null) gotoElement(modelToGoTo.ID, modelToGoTo.Type);
            }
        }

        public static void GotoElement(int elementId, string elementType)
        {
            // Parsing ignores case, so "page" and "Page" both give the Page value; an unknown name
            // makes Enum.Parse throw.
            var type = (TimePlanningGeneralItemType)Enum.Parse(typeof(TimePlanningGeneralItemType), elementType, true);
            gotoElement(elementId, type);
        }


        private static void gotoElement(int elementId, TimePlanningGeneralItemType elementType)
        {
            var form = MainHost.GetIntelligentActiveForm();
            form.SyncOrAsyncInvoke(() => coreGotoElement(elementId, elementType));
        }

        private static void coreGotoElement(int elementId, TimePlanningGeneralItemType elementType)
        {
            // Every branch assigns both IDs, with zero where the element has no page or article of
            // its own, e.g. page element 12 gives page 12 and article 0.
            int pageId;
            int articleId;
            switch (elementType)
            {
                case TimePlanningGeneralItemType.Page:
                    pageId = elementId;
                    articleId = 0;
                    break;
                case TimePlanningGeneralItemType.Article:
                    // An article is reached through its owning page, so its PageID is looked up
                    // while the article ID is kept.
                    pageId = MainHost.Instance.Project.ArticleManager.GetArticleByID(elementId).PageID;
                    articleId = elementId;
                    break;
                case TimePlanningGeneralItemType.Reminder:
                    var reminderController = new RuntimeBusinessLogic.Webbing.TimePlanning.Reminders.TimePlanningReminderController(MainHost.Instance.Project);
                    var reminder = reminderController.GetReminderByID(elementId);
                    switch (reminder.AssociationType)
                    {
                        case RuntimeBusinessLogic.Webbing.TimePlanning.Reminders.TimePlanningReminderAssociationType.General:
                            pageId = 0;
                            articleId = 0;
                            break;
                        case RuntimeBusinessLogic.Webbing.TimePlanning.Reminders.TimePlanningReminderAssociationType.Article:
                            // For an article reminder, SecondaryAssociationId is taken as the page
                            // and AssociationId as the article.
                            pageId = reminder.SecondaryAssociationId;
                            articleId = reminder.AssociationId;
                            break;
                        case RuntimeBusinessLogic.Webbing.TimePlanning.Reminders.TimePlanningReminderAssociationType.Page:
                            pageId = reminder.AssociationId;
                            articleId = 0;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("elementType", elementType, null);
            }

            TreeGotoController.Goto(new SelectInfo { PageID = pageId, ID = articleId, Type = AreaNodeType.Article });
        }
    }
}
