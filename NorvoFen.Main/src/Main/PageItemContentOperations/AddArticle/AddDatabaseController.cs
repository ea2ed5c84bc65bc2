/*
 * Creates a new database page item on a page area from a database style, opens the database editor
 * over the owner window, and inserts the item only when the editor returns OK. The item takes its
 * page, area, style name, meta info and cache flag from the inputs, and it is placed one past the
 * highest position in the area. The style is checked against the area's allowed database styles
 * before the editor opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.Main.Properties;
using NorvoFen.Main.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

namespace NorvoFen.Main.Main.PageItemContentOperations.AddArticle
{
    internal sealed class AddDatabaseController : AddDiscreteControllerBase
    {
        private readonly IWin32Window _owner;

        public AddDatabaseController(
            ThreadPoolManager threadPoolManager,
            IWin32Window owner)
            : base(threadPoolManager)
        {
            _owner = owner;
        }

        public WebPageItem InsertNewDatabase(
            AddPageItemInformation addInformation,
            WebDatabaseStyle databaseStyleToInsert)
        {
            // OrderPosition is set inside the initializer: a highest position of 2 in the area
            // gives 3.
            WebDatabase database = new WebDatabase(addInformation.Page)
                                       {
                                           PageID = addInformation.Page.ID,
                                           AreaName = addInformation.AreaName,
                                           StyleName = databaseStyleToInsert.Name,
                                           MetaInfo = databaseStyleToInsert.PageItemMetaInfo,
                                           DontCache = databaseStyleToInsert.DontCachePageItem,
                                           // ReSharper disable PossibleNullReferenceException
                                           OrderPosition = addInformation.WebProject.PageItemManager.GetHighestPageItemPosition(
                                                                                           addInformation.Page,
                                                                                           addInformation.AreaName) + 1,
                                           // ReSharper restore PossibleNullReferenceException
                                       };

            // The RSS flag follows the style and is applied after the initializer, before the
            // permission check.
            database.FillRssFlagFromStyle(databaseStyleToInsert.IncludePageItemInRssFeed);

            // Runs before the editor is created, so a disallowed style raises its message without
            // showing a dialog.
            doCheckThrowInsertionAllowed(addInformation, database);

            using (DatabaseEditForm editor = new DatabaseEditForm())
            {
                editor.PageItem = database;

                // Any result but OK returns null and nothing is inserted; the using disposes the
                // editor on both paths.
                if (editor.ShowDialog(_owner) == DialogResult.OK)
                {
                    editor.DecideAndStore(database);

                    Insert(database, addInformation, false);
                    return database;
                }

                return null;
            }
        }

        /// <summary>
        /// Same rule as the article check, but stricter. A style missing from a non-empty allowed
        /// list is refused whatever its visibility, and the message uses an error icon.
        /// </summary>
        private static void doCheckThrowInsertionAllowed(AddPageItemInformation addInformation, WebPageItem pageItem)
        {
            if (pageItem.Type != PageItemType.Database)
            {
                throw new ArgumentOutOfRangeException();
            }

            var database = (WebDatabase)pageItem;

            var validStyleNames = new List<string>(addInformation.WebProject.PageManager.GetValidDatabaseStyleNames(
                addInformation.Page,
                addInformation.AreaName,
                insertionControlRelevant: true));
            // An empty allowed list places no restriction on database styles.
            if (validStyleNames.Count > 0 &&
                !validStyleNames.Contains(database.StyleName))
            {
                throw new MessageBoxException(Resources.Str_UIMain_DatabaseStyleNotAllowed, MessageBoxIcon.Error);
            }
        }
    }
}
