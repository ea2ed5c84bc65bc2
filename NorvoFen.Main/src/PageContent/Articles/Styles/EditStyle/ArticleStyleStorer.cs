/*
 * Saves an edited article style to disk. For a new or copied style, the user picks a storage scope
 * in a dialog. A unique folder is then chosen under that scope's first styles folder. The style's
 * JSON is written there, either with one generated HTML item template or after the source folder's
 * contents are copied in. Any other open mode rewrites the style without the dialog, and
 * prepareName runs before every JSON write.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common.IO;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Styles.Storing;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    internal static class ArticleStyleStorer
    {
        /// <summary>
        /// Returns false only when the location dialog is cancelled. storeLocation is then the
        /// scope the style was loaded from, as it also is after a save without the dialog.
        /// </summary>
        public static bool Store(WebArticleStyle style, OpenFor openFor, out FolderScope storeLocation)
        {
            var openFile = openFor == OpenFor.New || openFor == OpenFor.Copy;

            if (openFile)
            {
                using (var frm = new SelectStoreLocationForm())
                {
                    // The dialog starts on the local scope and offers only the scopes the helper
                    // allows.
                    frm.Initialize(FolderScope.Local, ScopeAllowanceHelper.GetAllowedStoreScopes());

                    var dlgr = frm.ShowDialog(MainHost.GetIntelligentActiveForm());

                    if (dlgr == DialogResult.OK)
                    {
                        doCopyAndStore(style, openFor, frm.GetSelectedScope());
                        storeLocation = frm.GetSelectedScope();
                        return true;
                    }
                    storeLocation = style.LoadedFromScope;
                    return false;
                }
            }
            // Any other open mode skips the dialog and passes no target path to StoreToJsonFile.
            prepareName(style, openFor);
            style.StoreToJsonFile(null, true);
            storeLocation = style.LoadedFromScope;
            return true;
        }

        private static void doCopyAndStore(WebArticleStyle style, OpenFor openFor, FolderScope folderScope)
        {
            var project = MainHost.Instance.Project;

            var folderScopeController = new FolderScopeController(WebProjectContextExtensions.GetFolderScopeSearchContext(project.Context, project));

            var dirs = folderScopeController.GetFolders(folderScope, FolderKind.Styles, true);
            // First throws if the scope yields no styles folder, and any further folders are
            // ignored.
            var targetFolder = dirs.First();

            var folder = new ZlpDirectoryInfo(makeValidFolderName(targetFolder.FullName, style.Name));

            switch (openFor)
            {
                case OpenFor.New:
                    folder.Create();
                    var file = folder.CombineFile("standard.html");
                    // A new style ends up with exactly one item template, named standard, whose
                    // HTML text comes from the placeholder generator.
                    style.ItemTemplates.Clear();
                    style.ItemTemplates.Add(new ItemTemplate
                        {
                            ArticleStyleName = style.Name,
                            UIName = "Standard",
                            FileNameNoExt = "standard",
                            RequiredPageFileType = ".html",
                            ReadFromFilePath = file.FullName,
                            TextCode = new DummyArticleStyleContentCreator(style).CreateHtml(),
                        });
                    var jsonFile = folder.CombineFile("widget.json");
                    prepareName(style, openFor);
                    style.StoreToJsonFile(jsonFile.FullName, false);
                    style.LoadedFromScope = folderScope;
                    break;

                case OpenFor.Copy:
                    // The whole source folder is copied first. The JSON is then written under the
                    // source's JSON file name inside the new folder.
                    LayoutCloneController.CopyFolderContent(new ZlpDirectoryInfo(style.LoadedFromJsonFolderPath), folder, null, 0);
                    var newJsonFile = folder.CombineFile(ZlpPathHelper.GetFileNameFromFilePath(style.LoadedFromJsonFilePath));
                    prepareName(style, openFor);
                    style.StoreToJsonFile(newJsonFile.FullName, false);
                    style.LoadedFromScope = folderScope;
                    break;

                default:
                    // Store only calls this for New and Copy.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void prepareName(WebArticleStyle style, OpenFor openFor)
        {
            var validName = ProducerStringHelper.MakeValidFolderName(style.Name, null);
            // When the folder-safe form differs from Name and no UIName is set, the original Name
            // is kept as UIName, and Name itself is left unchanged.
            if (!style.Name.Equals(validName) && string.IsNullOrWhiteSpace(style.UIName))
            {
                style.UIName = style.Name;
            }
        }

        private static string makeValidFolderName(string baseFolderPath, string desiredName)
        {
            if (string.IsNullOrEmpty(desiredName))
            {
                return string.Empty;
            }

            var validName = ProducerStringHelper.MakeValidFolderName(desiredName, null);

            var path = ZlpPathHelper.Combine(baseFolderPath, validName);
            // Example: if Styles/Foo exists, Foo-1 through Foo-9 are tried in order. If all of
            // them exist, a suffix of 32 hex digits from a new GUID is used without a further
            // check.
            if (!ZlpIOHelper.DirectoryExists(path)) return path;

            for (var i = 1; i < 10; i++)
            {
                path = ZlpPathHelper.Combine(baseFolderPath, $"{validName}-{i}");
                if (!ZlpIOHelper.DirectoryExists(path)) return path;
            }

            path = ZlpPathHelper.Combine(baseFolderPath, $"{validName}-{Guid.NewGuid():N}");
            return path;
        }
    }
}
