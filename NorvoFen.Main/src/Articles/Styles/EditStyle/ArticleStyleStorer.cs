/*
 * Saves an article style from the style editor, either in place or into a new folder. Store is the
 * entry point. For Copy and New it asks the user for a target scope and passes it to
 * doCopyAndStore, which resolves a layouts folder in that scope, picks an unused subfolder name
 * through makeValidFolderName and writes the style there. Any other mode stores the style without
 * a path. prepareName runs before every write.
 */
namespace NorvoFen.Main.Articles.Styles.EditStyle {
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using ZetaLongPaths;
    using NorvoFen.Main.Articles.Styles.Storing;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

    internal static class ArticleStyleStorer {
        /// <summary>
        /// Returns false only when the user cancels the scope dialog. Nothing is written then, and
        /// storeLocation falls back to the scope the style was loaded from.
        /// </summary>
        public static bool Store(WebArticleStyle style, OpenFor openFor, out FolderScope storeLocation) {
            if (((openFor == OpenFor.Copy) || (openFor == OpenFor.New))) {
                using (var selectDialog = new SelectStoreLocationForm()) {
                    selectDialog.Initialize(FolderScope.MyTemplates, ScopeAllowanceHelper.GetAllowedStoreScopes());
                    if ((selectDialog.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)) {
                        doCopyAndStore(style, openFor, selectDialog.GetSelectedScope());
                        storeLocation = selectDialog.GetSelectedScope();
                        return true;
                    }
                    else {
                        storeLocation = style.LoadedFromScope;
                        return false;
                    }
                }
            }
            else {
                // Every mode other than Copy and New lands here. The style is written with no
                // target path, unlike the two branches in doCopyAndStore.
                prepareName(style, openFor);
                // - Entweder ist es die ersten Ladung oder ein bereits gespeichertes Objekt.
                style.StoreToJsonFile(null, true);
                storeLocation = style.LoadedFromScope;
                return true;
            }
        }

        private static void doCopyAndStore(WebArticleStyle style, OpenFor openFor, FolderScope folderScope) {
            var project = MainHost.Instance.WebProject;
            var folderController = new FolderScopeController(project.Context.GetFolderScopeSearchContext(project));
            // First throws if the scope yields no layouts folder. When there are several, the new
            // style folder always goes under the first one.
            var myTemplatesFolders = folderController.GetFolders(folderScope, FolderKind.Layouts, true);
            var firstFolder = myTemplatesFolders.First();
            var newFolder = new ZlpDirectoryInfo(makeValidFolderName(firstFolder.FullName, style.Name));

            switch (openFor) {
                case OpenFor.Copy:
                    // Verzeichnis GANZ kopieren
                    var sourceFolder = new ZlpDirectoryInfo(style.LoadedFromJsonFolderPath);
                    // The whole source folder is copied first, so the JSON written next sits
                    // beside the copied files and keeps the file name it was loaded from.
                    LayoutCloneController.CopyFolderContent(sourceFolder, newFolder, null);
                    var sourceFile = newFolder.CombineFile(ZlpPathHelper.GetFileNameFromFilePath(style.LoadedFromJsonFilePath));
                    prepareName(style, openFor);
                    // Und abschließend speichern.
                    style.StoreToJsonFile(sourceFile.FullName, false);
                    style.LoadedFromScope = folderScope;
                    break;
                case OpenFor.New:
                    // Nur ein neues Template-Objekt erstellen und speichern.
                    newFolder.Create();
                    // Standardausgabe
                    var templateFile1 = newFolder.CombineFile("standard.html");
                    // Existing item templates are dropped. A new style gets exactly one,
                    // standard.html, whose text is generated from the style's current headline and
                    // field settings.
                    style.ItemTemplates.Clear();
                    style.ItemTemplates.Add(new ItemTemplate {
                            ArticleStyleName = style.Name,
                            UIName = "Standard",
                            FileNameNoExt = "standard",
                            RequiredPageFileType = ".html",
                            ReadFromFilePath = templateFile1.FullName,
                            TextCode = new DummyArticleStyleContentCreator(style).CreateHtml()
                        });
                    // Und abschließend speichern.
                    var templateFile2 = newFolder.CombineFile("widget.json");
                    prepareName(style, openFor);
                    // prepareName runs just before the write, so a filled-in UIName is part of the
                    // stored widget.json.
                    style.StoreToJsonFile(templateFile2.FullName, false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void prepareName(WebArticleStyle style, OpenFor openFor) {
            // Name itself is never changed. Only when Name differs from its folder-safe form and
            // UIName is null, empty or whitespace is Name copied into UIName.
            var validPath = ProducerStringHelper.MakeValidFolderName(style.Name);
            if ((style.Name.Equals(validPath) == false)) {
                if (string.IsNullOrWhiteSpace(style.UIName)) {
                    style.UIName = style.Name;
                }
            }
        }

        /// <summary>
        /// Returns a full path under baseFolderPath that does not exist yet, or an empty string for
        /// a null or empty name.
        /// </summary>
        private static string makeValidFolderName(string baseFolderPath, string desiredName) {
            if (string.IsNullOrEmpty(desiredName)) {
                return string.Empty;
            }
            else {
                var validFolderName = ProducerStringHelper.MakeValidFolderName(desiredName);
                var basePath = ZlpPathHelper.Combine(baseFolderPath, validFolderName);
                if (ZlpIOHelper.DirectoryExists(basePath) == false) {
                    return basePath;
                }
                else {
                    // Tries the suffixes -1 to -9. If 'News' and 'News-1' exist, the result ends
                    // in 'News-2'.
                    for (var index = 1; (index < 10); index++) {
                        basePath = ZlpPathHelper.Combine(baseFolderPath, string.Format("{0}-{1}", validFolderName, index));
                        if (ZlpIOHelper.DirectoryExists(basePath) == false) {
                            return basePath;
                        }
                    }
                    // After nine taken suffixes, a GUID in N format (32 hex digits, no hyphens) is
                    // appended and used without an existence check.
                    basePath = ZlpPathHelper.Combine(baseFolderPath, string.Format("{0}-{1:N}", validFolderName, Guid.NewGuid()));
                    return basePath;
                }
            }
        }
    }
}
