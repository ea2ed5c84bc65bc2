/*
 * Lets the user edit web articles and image assets in external desktop programs and picks up the
 * changes. For an article, StartEditingItem writes the article's edit field into an HTML temp file
 * between two marker strings, launches the configured editor and records the file's write time and
 * size. StopEditingItem later reads the text between the markers back into the article, or
 * discards it. All tracking lives in the _modifyInfos set, and each time the application is
 * activated, checkModifies compares the tracked files with their recorded baselines and tells the
 * IExternEditNotify subscribers what changed. AdjustImageLinks turns image object IDs into file
 * paths on the way out and turns them back into object IDs on the way in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Tools;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Html.Common;
using NorvoFen.Main.UI.Tools;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Macros;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;

namespace NorvoFen.Main.Code.Web.ExternalEditing
{
    public sealed class WebExternEditManager
    {
        /// <summary>
        /// Supplies the temp folder, user name, lock manager, page items and global attributes used
        /// throughout.
        /// </summary>
        private readonly WebProject _webProject;
        /// <summary>
        /// Subscribers told when edits start, stop or are detected; managed through AddNotify and
        /// RemoveNotify.
        /// </summary>
        private readonly Set<IExternEditNotify> _notifies = new Set<IExternEditNotify>();

        /// <summary>
        /// One tracking entry per item being edited; the start methods remove any older entry for
        /// the same article or image ID before adding a new one.
        /// </summary>
        private readonly Set<ModifyInfo> _modifyInfos = new Set<ModifyInfo>();

        /// <summary>
        /// Tracking starts empty, and the handler hooked here runs a modification check each time
        /// the application window is activated.
        /// </summary>
        public WebExternEditManager(WebProject webProject)
        {
            _webProject = webProject;
            ReadFromDirectory(webProject.Settings.TempFolder);
            MainHost.Current.ActivateApp += currentActivateApp;
        }

        /// <summary>
        /// Only clears the tracking set; nothing is read back from the given directory.
        /// </summary>
        public void ReadFromDirectory(DirectoryInfo directoryPath)
        {
            _modifyInfos.Clear();
        }

        #region cleanup process

        /// <summary>
        /// Deletes every temp file whose name starts with this user's name and this main window's
        /// handle as eight hex digits, for example "user_00001A2B_*.*". Article edit files from
        /// generateArticleEditFilePath share that prefix, so they are removed too; files from other
        /// users or other running instances are kept.
        /// </summary>
        public void CleanupOwnFiles()
        {
            string filePattern = string.Format("{0}_{1:X8}_*.*", _webProject.Settings.CurrentUserSamName,
              MainHost.Current.MainForm.Handle.ToInt32());
            FileInfo[] ownFiles = _webProject.Settings.TempFolder.GetFiles(filePattern);
            foreach (FileInfo fileInfo in ownFiles)
            {
                SafeFileOperations.SafeDeleteFile(fileInfo.FullName);
            }
        }
        #endregion

        #region article editing
        /// <summary>
        /// Requires edit access to the draft version and an extern-edit style field on the article;
        /// without that field the method returns without doing anything.
        /// </summary>
        public void StartEditingItem(WebArticle article, OutputInformation outputInformation)
        {
            var outputInformationShared = new OutputInformation(VersioningVersion.Draft);

            using (
                        WebAccessControlTicket
                            ticket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, article,
                                                                                            outputInformationShared))
            {
                // Lock the page item.
                LockGuard guard = _webProject.LockManager.Lock(article);
                // The guard is stored in the tracking entry, so StopEditingItem can reset it again
                // when an edit round ends.
                guard.Reset();

                WebStyleFieldDefinitionBase articleExternEditStyleField = article.GetStyle().ExternEditStyleField;
                if (articleExternEditStyleField != null)
                {
                    // Html and HtmlAsset fields go to the HTML editor command; every other field
                    // type goes to the plain-text editor command.
                    bool articleExternEditIsHtml = articleExternEditStyleField.FieldType ==
                                                   StyleFieldType.Html ||
                                                   articleExternEditStyleField.FieldType ==
                                                   StyleFieldType.HtmlAsset;

                    string commandLine =
                        articleExternEditIsHtml
                            ? MainHost.Current.HtmlTextExternEditorCommandLine
                            : MainHost.Current.TextExternEditorCommandLine;
                    // If no command is configured, checkEnsureExternEditor may open the options
                    // dialog. The command line is therefore read again afterwards, because the
                    // user may have entered one there.
                    if (checkEnsureExternEditor(commandLine))
                    {

                        commandLine =
                            articleExternEditIsHtml
                                ? MainHost.Current.HtmlTextExternEditorCommandLine
                                : MainHost.Current.TextExternEditorCommandLine;
                        if (string.IsNullOrEmpty(commandLine))
                        {
                            // Reached when the user confirmed the options dialog but still left
                            // the command empty.
                            throw new ApplicationException(Properties.Resources.Str_WebExternEditManager_SpecifyAnExternalEditor);
                        }
                        // Quotes the command only when the whole expanded string is one existing
                        // file whose path contains a space, e.g. C:\Program Files\ed.exe becomes
                        // "C:\Program Files\ed.exe" so the file argument can be appended after it.
                        commandLine = _webProject.CompletePaths(commandLine);
                        if (commandLine.Contains(" ") && File.Exists(commandLine))
                        {
                            commandLine = string.Format("\"{0}\"", commandLine);
                        }

                        // The temp file name depends only on user, window handle and article ID,
                        // so StopEditingItem and parseFileName can rebuild or recognize it later.
                        FileInfo articleEditFilePath = generateArticleEditFilePath(article);
                        string articleContent =
                            ConvertHelper.ToString(
                                article.Values[articleExternEditStyleField.Name]);

                        // adjust image links
                        articleContent = AdjustImageLinks(articleContent, ExternalEditStartStopMode.Start,
                                                          ExternalEditPathMode.Relative, outputInformation);

                        // Builds newline, begin marker, "\n<p>", content, "</p>\n", end marker,
                        // newline. The regex in StopEditingItem finds the markers and strips the
                        // <p>, </p> and whitespace around the content.
                        string document = Environment.NewLine;
                        document += SectionBegin + SectionBeginPost;
                        document += articleContent;
                        document += SectionEndPre + SectionEnd;
                        document += Environment.NewLine;

                        // documentHtml carries the charset, optional CSS and the {content}
                        // placeholder that receives the marked block.
                        string htmlContent = documentHtml;
                        htmlContent = htmlContent.Replace("{content}", document);

                        // A charset declared in the generated HTML wins; only without one does the
                        // application's default text encoding apply.
                        Encoding encoding = UnicodeString.DetectHtmlEncoding(htmlContent) ??
                                            MainHost.Current.WrittenTextFileEncoding;
                        UnicodeString.WriteTextFile(articleEditFilePath, htmlContent, encoding,
                                                    MainHost.Current.WriteTextFilesWithBomIfApplicable,
                                                    UnicodeString.HtmlCharSetChange.ModifyMetaTagIfPresent);

                        // With a $(TemporaryEditFilePath) placeholder the path replaces it
                        // unquoted, e.g. "ed.exe $(TemporaryEditFilePath)" becomes "ed.exe
                        // C:\Temp\x.html". Otherwise the path is appended in quotes.
                        if (commandLine.IndexOf("$(TemporaryEditFilePath)") == -1)
                        {
                            // command line argument is appended at the end
                            commandLine += string.Format(" \"{0}\"", articleEditFilePath);
                        }
                        else
                        {
                            // replace occurence of $(TemporaryEditFilePath) with full file name
                            commandLine = commandLine.Replace("$(TemporaryEditFilePath)", articleEditFilePath.FullName);
                        }

                        // determine current file properties

                        DateTime lastModifyTime = articleEditFilePath.LastWriteTime;
                        // The baseline is taken after the file is written but before the editor
                        // starts, so any save by the editor changes the time or size and
                        // GetRealModifyItems reports it.
                        int lastSize = getFileSize(articleEditFilePath);

                        // The editor is only launched; this method does not wait for it to close.
                        MainHost.Current.ShellExecute(commandLine, outputInformation);

                        // remove already detected file

                        ModifyInfo oldModifyInfo =
                            _modifyInfos.Find(mi => !EmptyHelper.IsNullOrEmpty(mi.ArticleItem) && mi.ArticleItem.ID == article.ID);
                        // Removing the previous entry first keeps at most one entry per article
                        // and resets its baseline and ModifyCount.
                        if (oldModifyInfo != null)
                        {
                            _modifyInfos.Remove(oldModifyInfo);
                        }

                        // update file detection list

                        var modifyInfo = new ModifyInfo
                                             {
                                                 ArticleItem = article,
                                                 Path = articleEditFilePath,
                                                 Guard = guard,
                                                 LastModifyTime = lastModifyTime,
                                                 LastSize = lastSize
                                             };
                        // ModifyCount is not set here, so the new entry starts with the type's
                        // default value.
                        _modifyInfos.Add(modifyInfo);


                        // notify subscriber
                        foreach (IExternEditNotify notify in _notifies)
                        {
                            // Subscribers receive the temp file path, not any path stored in the
                            // article.
                            notify.OnStartEditingItem(article, articleEditFilePath);
                        }
                    }
                }
            }
        }
        #endregion

        #region image asset editing

        /// <summary>
        /// Opens the image's own source file in the editor, with no temp copy and no lock, and
        /// tracks it the same way articles are tracked.
        /// </summary>
        public void StartEditingItemLight(WebImageAsset imageAsset, OutputInformation outputInformation)
        {
            if (checkEnsureExternEditor(MainHost.Current.ImageAssetExternEditorCommandLine))
            {
                string commandLine = MainHost.Current.ImageAssetExternEditorCommandLine;
                // As with articles, the command is read again after the check in case the options
                // dialog changed it.
                if (string.IsNullOrEmpty(commandLine))
                {
                    throw new ApplicationException(Properties.Resources.Str_WebExternEditManager_SpecifyExternalEditor);
                }
                // Expansion and quoting follow the same steps as in StartEditingItem.
                commandLine = _webProject.CompletePaths(commandLine);
                if (commandLine.Contains(" ") && File.Exists(commandLine))
                {
                    commandLine = string.Format("\"{0}\"", commandLine);
                }
                // The asset's source file is edited in place, so a save in the editor changes the
                // asset file directly.
                FileInfo imageAssetFilePath = imageAsset.SourceFilePath;
                if (commandLine.IndexOf("$(TemporaryEditFilePath)") == -1)
                {
                    // command line argument is appended at the end
                    commandLine += string.Format(" \"{0}\"", imageAssetFilePath.FullName);
                }
                else
                {
                    // replace occurence of $(TemporaryEditFilePath) with full file name
                    commandLine = commandLine.Replace("$(TemporaryEditFilePath)", imageAssetFilePath.FullName);
                }

                // determine current file properties

                DateTime lastModifyTime = imageAssetFilePath.LastWriteTime;
                // Baseline taken before launch, so the editor's first save counts as a
                // modification.
                int lastSize = getFileSize(imageAssetFilePath);

                // Here too the editor is only started; its result is not awaited.
                MainHost.Current.ShellExecute(commandLine, outputInformation);

                // remove already detected file

                ModifyInfo oldModifyInfo =
                    _modifyInfos.Find(mi => !EmptyHelper.IsNullOrEmpty(mi.ImageItem) && mi.ImageItem.ID == imageAsset.ID);
                // Replacing any older entry for the same image ID keeps a single entry per image.
                if (oldModifyInfo != null)
                {
                    _modifyInfos.Remove(oldModifyInfo);
                }

                // update file detection list

                var modifyInfo = new ModifyInfo
                {
                    ImageItem = imageAsset,
                    Path = imageAssetFilePath,
                    Guard = null,
                    LastModifyTime = lastModifyTime,
                    LastSize = lastSize
                };
                // Guard is null for images, and only article entries ever have Reset called on
                // their guard.
                _modifyInfos.Add(modifyInfo);

                // notify subscriber
                foreach (IExternEditNotify notify in _notifies)
                {
                    notify.OnStartEditingItem(imageAsset, imageAssetFilePath);
                }
            }
        }

        /// <summary>
        /// Returns true at once when a command is set. When none is set, it asks the user whether
        /// to open the options. It returns true only if the user answers Yes and then confirms the
        /// options dialog with OK; the caller must still check whether a command now exists.
        /// </summary>
        private static bool checkEnsureExternEditor(string commandLine)
        {
            if (string.IsNullOrEmpty(commandLine))
            {
                if (MainHost.Current.MessageBoxShow(Form.ActiveForm,
                                               Properties.Resources.WebExternEditManager_checkEnsureExternEditor_,
                                               RuntimeBaseConfiguration.ApplicationTitle,
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                               MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    using (var form = new OptionsForm())
                    {
                        if (form.ShowDialog(Form.ActiveForm) == DialogResult.OK)
                        {
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }
            return true;
        }
        #endregion
        
        #region file asset editing

        /// <summary>
        /// Only hands the file's full path, or null when the asset has no source file, to the
        /// host's ShellExecute; nothing is tracked or reported for file assets.
        /// </summary>
        public static void StartEditingItemLight(WebFileAsset item, OutputInformation outputInformation)
        {
            FileInfo itemFileInfo = item.SourceFilePath;
            MainHost.Current.ShellExecute(itemFileInfo==null?null:itemFileInfo.FullName, outputInformation);
        }

        /// <summary>
        /// Does nothing when the image is not tracked. Otherwise the entry is dropped and
        /// subscribers hear ApplyExternal, since the source file was edited in place and no copy
        /// remains to discard.
        /// </summary>
        public void StopEditingItemLight(WebImageAsset item, OutputInformation outputInformation)
        {
            ModifyInfo oldModifyInfo =
                _modifyInfos.Find(mi => !EmptyHelper.IsNullOrEmpty(mi.ImageItem) && mi.ImageItem.ID == item.ID);
            if (oldModifyInfo == null)
            {
                return;
            }
            _modifyInfos.Remove(oldModifyInfo);

            // notify subscriber
            foreach (IExternEditNotify notify in _notifies)
            {
                notify.OnStopEditingItem(oldModifyInfo.ImageItem, oldModifyInfo.Path, ExternalEditStopAction.ApplyExternal);
            }

        }
        #endregion

        /// <summary>
        /// Does nothing when the temp file does not exist. ApplyExternal writes the file's content
        /// back into the article and stores it; DiscardExternal notifies and then deletes the file.
        /// With any other action, only the tracking reset at the end runs.
        /// </summary>
        public void StopEditingItem(WebArticle item, ExternalEditStopAction action, OutputInformation outputInformation)
        {
            FileInfo articleEditFilePath = generateArticleEditFilePath(item);
            if (articleEditFilePath.Exists)
            {
                if (action == ExternalEditStopAction.ApplyExternal)
                {
                    // read document from file
                    string fileContents = UnicodeString.ReadTextFile(articleEditFilePath);

                    // The markers are literal here and must not contain regex metacharacters.
                    // Singleline lets the lazy group span line breaks, and the <p>, whitespace and
                    // </p> runs on both sides are consumed outside the group, so the wrapping
                    // added at start is not written back.
                    string pattern = string.Format("{0}(?:<p>|\\s|<\\/p>)*(.*?)(?:<p>|\\s|<\\/p>)*{1}", SectionBegin, SectionEnd);
                    Match match = Regex.Match(fileContents, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (!match.Success)
                    {
                        // Thrown when the user's editor removed or changed a marker; the article
                        // is left unchanged.
                        throw new ApplicationException(string.Format(
                            Properties.Resources.Str_WebExternEditManager_TextDelimitersNotFound, SectionBegin, SectionEnd));
                    }

                    // Group 1 is the content between the stripped wrappers.
                    List<Group> groups = ProducerStringHelper.GetEffectiveMatchGroups(match);
                    string articleContent = groups[1].Value; // == content except markers

                    // adjust image links
                    articleContent = AdjustImageLinks(articleContent, ExternalEditStartStopMode.Stop,
                                                      ExternalEditPathMode.Relative, outputInformation);

                    // write changes back to article
                    WebStyleFieldDefinitionBase articleExternEditStyleField = item.GetStyle().ExternEditStyleField;
                    // Checked here because the article's style could have changed since editing
                    // started.
                    if (articleExternEditStyleField == null)
                    {
                        throw new ApplicationException(Properties.Resources.Str_WebExternEditManager_ArticleStyleCouldNotBeDetermined);
                    }
                    item.Values[articleExternEditStyleField.Name] = articleContent;
                    // Stores the article with every output variant; subscribers are notified only
                    // after the store succeeds.
                    item.Store(OutputInformation.All);

                    // notify subscriber
                    foreach (IExternEditNotify notify in _notifies)
                    {
                        notify.OnStopEditingItem(item, articleEditFilePath, action);
                    }
                }
                else if (action == ExternalEditStopAction.DiscardExternal)
                {
                    // notify subscriber
                    foreach (IExternEditNotify notify in _notifies)
                    {
                        // Subscribers are told before the temp file is deleted, so they can still
                        // use its path.
                        notify.OnStopEditingItem(item, articleEditFilePath, action);
                    }

                    SafeFileOperations.SafeDeleteFile(articleEditFilePath.FullName);
                }

                // reset temporary file modification tracking

                ModifyInfo oldModifyInfo =
                    _modifyInfos.Find(mi => !EmptyHelper.IsNullOrEmpty(mi.ArticleItem) && mi.ArticleItem.ID == item.ID);
                // The entry is kept so the article stays tracked: the lock guard is reset, the
                // current file state becomes the new baseline and the modification count returns
                // to zero, so only later saves count as new changes.
                if (oldModifyInfo != null)
                {
                    oldModifyInfo.Guard.Reset();
                    if (articleEditFilePath.Exists)
                    {
                        oldModifyInfo.LastModifyTime = articleEditFilePath.LastWriteTime;
                        oldModifyInfo.LastSize = (int)articleEditFilePath.Length;
                    }
                    oldModifyInfo.ModifyCount = 0;
                }
            }
        }

        /// <summary>
        /// Maps a temp file back to its article. Only files of the "pageitem" kind that belong to
        /// this user and this window are handled; any other file is ignored.
        /// </summary>
        public void StopEditingItem(FileInfo filePath, ExternalEditStopAction action, OutputInformation outputInformation)
        {
            string kind = parseFilenameKind(filePath);
            if (kind == "pageitem")
            {
                WebArticle item = parseFileName(filePath);
                if (item != null)
                {
                    StopEditingItem(item, action, outputInformation);
                }
            }
        }


        /// <summary>
        /// The shallow check only asks whether anything is tracked. The deep check scans the files
        /// through GetRealModifyItems(true), which also advances baselines and counts as a side
        /// effect.
        /// </summary>
        public bool HasEditingItems(bool deepCheck)
        {
            if (!deepCheck)
            {
                return _modifyInfos.Count > 0;
            }
            ExternalEditModifyItem[] eemis = GetRealModifyItems(true);
            return eemis != null && eemis.Length > 0;
        }

        public ExternalEditModifyItem[] GetEditingItems()
        {
            // Returns every tracked entry, changed or not.
            return _modifyInfos.ToArray();
        }

        public ExternalEditModifyItem[] GetRealModifyItems()
        {
            return GetRealModifyItems(true);
        }

        /// <summary>
        /// For each tracked file that exists, the current write time and size are compared with the
        /// baseline; a difference increments ModifyCount. With count true, entries changed in an
        /// earlier scan (ModifyCount &gt; 0) are reported as well. Every reported entry gets a new
        /// baseline, so the same save is not counted twice.
        /// </summary>
        public ExternalEditModifyItem[] GetRealModifyItems(bool count)
        {
            var items = new List<ExternalEditModifyItem>();
            foreach (ModifyInfo modifyInfo in _modifyInfos)
            {
                // Files that were deleted stay tracked but are skipped silently.
                if (File.Exists(modifyInfo.Path.FullName))
                {
                    // Refresh is needed because FileInfo caches its state; without it
                    // LastWriteTime would keep the value read at start.
                    modifyInfo.Path.Refresh();
                    int size = getFileSize(modifyInfo.Path);
                    // Example: an entry with ModifyCount 2 and no new save is reported when count
                    // is true and skipped when count is false.
                    bool modificationDetected = count && modifyInfo.ModifyCount > 0;
                    if (modifyInfo.Path.LastWriteTime != modifyInfo.LastModifyTime ||
                        size != modifyInfo.LastSize)
                    {
                        modifyInfo.ModifyCount++; 
                        modificationDetected = true;
                    }
                    if (modificationDetected)
                    {
                        modifyInfo.LastModifyTime = modifyInfo.Path.LastWriteTime;
                        modifyInfo.LastSize = size;
                        items.Add(modifyInfo);
                    }
                }
            }
            return items.ToArray();
        }

        #region utility

        public static string AdjustImageLinks(string content, ExternalEditStartStopMode startStopEditMode, ExternalEditPathMode pathMode,
            OutputInformation outputInformation)
        {
            if (string.IsNullOrEmpty(content))
            {
                return content;
            }

            if (startStopEditMode == ExternalEditStartStopMode.Start)
            {
                // The object-ID characters allowed include word characters, '/', '$', '.', braces,
                // '-' and German umlauts and ß.
                MatchCollection matches = Regex.Matches(content, @"\boid://image/([\w/$ÖÄÜöäüß\.\{\}\-]+)", RegexOptions.IgnoreCase);
                foreach (Match match in matches)
                {
                    List<Group> groups = ProducerStringHelper.GetEffectiveMatchGroups(match);
                    string objectID = groups[1].Value; // == image object ID

                    WebImageAsset imageBinding = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(objectID,
                        outputInformation);
                    // IDs that resolve to no asset are left as they are.
                    if (!EmptyHelper.IsNullOrEmpty(imageBinding))
                    {
                        string replacement;
                        if (pathMode == ExternalEditPathMode.Relative)
                        {
                            string imageBindingPathName =
                                MainHost.Current.WebProject.Settings.MediaImagesFolder.FullName;
                            imageBindingPathName = imageBindingPathName.Replace("\\", "/");
                            if (imageBindingPathName.Substring(0, 2) == "//")
                            {
                                imageBindingPathName = "/" + imageBindingPathName;
                            }
                            else if (imageBindingPathName.Length > 1 && imageBindingPathName[1] == ':')
                            {
                                imageBindingPathName = "/" + imageBindingPathName;
                            }
                            replacement = PathHelper.CombineVirtual("file://",
                                                                    ProducerPathHelper.UrlEncode(imageBindingPathName, PathHelper.UrlEncoding.ForceEscape, Encoding.Default),
                                                                    ProducerPathHelper.UrlEncode(imageBinding.SourceFileName, PathHelper.UrlEncoding.ForceEscape, Encoding.Default));
                        }
                        else
                        {
                            // The other path mode uses a path relative to a sibling Web folder;
                            // the Stop mode patterns from addImageRelativePathPatterns recognize
                            // the same form.
                            replacement = "../Web/media/images/" +
                                          ProducerPathHelper.UrlEncode(imageBinding.SourceFileName, PathHelper.UrlEncoding.ForceEscape, Encoding.Default);
                        }
                        // The ID is regex-escaped and followed by the suffix pattern from
                        // RenderObjectIDMacros, so a generated form of the same reference is
                        // replaced along with it.
                        string pattern = "oid://image/" + StringHelper.EscapeRXCharacters(objectID) + RenderObjectIDMacros.CheckAddGeneratedOidRX(objectID);
                        content = Regex.Replace(content, pattern, replacement, RegexOptions.IgnoreCase);
                    }
                }
            }
            else
            {
                // Stop mode tries four spellings of the absolute media-images path and then two
                // relative ones. Each pattern captures the encoded file name as group 1.
                List<PatternAndReplacement> list = getImagePathPatterns();

                addImageRelativePathPatterns(list);

                foreach (PatternAndReplacement item in list)
                {
                    string pattern = item.Pattern;
                    string replacementPattern = item.ReplacementPattern;

                    MatchCollection matches = Regex.Matches(content, pattern, RegexOptions.IgnoreCase);
                    foreach (Match match in matches)
                    {
                        List<Group> groups = ProducerStringHelper.GetEffectiveMatchGroups(match);

                        string imageBindingEncodedFileName = groups[1].Value; // == urlencoded(assetFileName)
                        // The captured name is URL-decoded before the lookup, because Start mode
                        // wrote it encoded.
                        string imageBindingDecodedFileName = PathHelper.UrlDecode(imageBindingEncodedFileName);

                        WebImageAsset imageBinding = MainHost.Current.WebProject.AssetManager.GetImageAssetByFileName(
                            imageBindingDecodedFileName, new OutputInformation(VersioningVersion.Draft));

                        if (!EmptyHelper.IsNullOrEmpty(imageBinding))
                        {
                            // pattern2 matches the path prefix followed by exactly this encoded
                            // name and a word boundary, so only occurrences of the resolved file
                            // are rewritten.
                            string replacementObjectID = "oid://image/" + imageBinding.ObjectID;
                            string pattern2 = replacementPattern + StringHelper.EscapeRXCharacters(imageBindingEncodedFileName) + @"\b";
                            
                            // The replacement is escaped so '$' characters in the object ID are
                            // not read as group references by Regex.Replace.
                            string replacementFromPattern = ProducerStringHelper.EscapeRegularExpressionBackReferences(replacementObjectID);
                            content = Regex.Replace(content, pattern2, replacementFromPattern, RegexOptions.IgnoreCase);
                        }
                    }
                }
            }

            return content;
        }

        public void AddNotify(IExternEditNotify notify)
        {
            _notifies.Add(notify);
        }

        public void RemoveNotify(IExternEditNotify notify)
        {
            _notifies.Remove(notify);
        }
        #endregion

        #region files modification checking

        /// <summary>
        /// Subscribed in the constructor; a check runs only on activation, not on deactivation.
        /// </summary>
        private void currentActivateApp(object sender, NorvoFen.Main.Code.App.ActivateAppEventArgs args)
        {
            if (args.Activated)
            {
                checkModifies();
            }
        }

        /// <summary>
        /// A first scan without counting finds files saved since the last check. Only if there are
        /// any does a counting scan collect every entry whose ModifyCount is above zero. Example:
        /// article A changed in an earlier round and image B was just saved; the first scan returns
        /// B, and the second returns A and B.
        /// </summary>
        private void checkModifies()
        {
            ExternalEditModifyItem[] modifiedItems = GetRealModifyItems(false);
            if (modifiedItems != null && modifiedItems.Length > 0)
            {
                modifiedItems = GetRealModifyItems(true);

                // Each subscriber is told about every item one at a time, with image items
                // included.
                foreach (IExternEditNotify notify in _notifies)
                {
                    foreach (ExternalEditModifyItem modifiedItem in modifiedItems)
                    {
                        if (modifiedItem.ArticleItem != null)
                        {
                            notify.OnExternalModifiedItem(modifiedItem.ArticleItem, modifiedItem.Path);
                        }
                        else if (modifiedItem.ImageItem != null)
                        {
                            notify.OnExternalModifiedItem(modifiedItem.ImageItem, modifiedItem.Path);
                        }
                    }
                }

                // The batch notification carries article items only; images reach subscribers
                // through the single-item calls above.
                foreach (IExternEditNotify notify in _notifies)
                {
                    modifiedItems = removeNonArticleItems(modifiedItems);
                    if (modifiedItems != null && modifiedItems.Length > 0)
                    {
                        notify.OnExternalModifiedItems(modifiedItems);
                    }
                }


            }

        }

        /// <summary>
        /// Keeps the entries that have a non-empty ArticleItem; a null or empty input array is
        /// returned unchanged.
        /// </summary>
        private static ExternalEditModifyItem[] removeNonArticleItems(ExternalEditModifyItem[] items)
        {
            if (items == null || items.Length <= 0)
            {
                return items;
            }

            var list = new List<ExternalEditModifyItem>();
            foreach (ExternalEditModifyItem item in items)
            {
                if (!EmptyHelper.IsNullOrEmpty(item.ArticleItem))
                {
                    list.Add(item);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns the text between the first two occurrences of "_zp9_", or an empty string when
        /// fewer than two exist. For example, "user_00001A2B_zp9_pageitem_zp9_42.html" gives
        /// "pageitem".
        /// </summary>
        private static string parseFilenameKind(FileSystemInfo path)
        {
            string fileName = path.Name;
            int pos = fileName.IndexOf("_zp9_");
            int pos2 = fileName.IndexOf("_zp9_", pos + "_zp9_".Length);
            if (pos == -1 || pos2 == -1 || pos >= pos2)
            {
                return string.Empty;
            }
            return fileName.Substring(pos + "_zp9_".Length, pos2 - (pos + "_zp9_".Length));
        }

        /// <summary>
        /// Builds &lt;TempFolder&gt;\&lt;user&gt;_&lt;handle as 8 hex
        /// digits&gt;_zp9_pageitem_zp9_&lt;id&gt;.html. For a handle of 0x1A2B and ID 42, the name
        /// ends in _00001A2B_zp9_pageitem_zp9_42.html.
        /// </summary>
        private FileInfo generateArticleEditFilePath(IWorkflowEnabledItem item)
        {
            string path = PathHelper.Combine(_webProject.Settings.TempFolder.FullName,
                                             string.Format("{0}_{1:X8}_zp9_pageitem_zp9_{2}.html",
                                                   _webProject.Settings.CurrentUserSamName,
                                                   MainHost.Current.MainForm.Handle.ToInt32(),
                                                   item.ID));
            return new FileInfo(path);
        }

        /// <summary>
        /// Returns null when the file is missing, when its name was not made for this user and main
        /// window, or when the draft page item with that ID is not a WebArticle.
        /// </summary>
        private WebArticle parseFileName(FileSystemInfo path)
        {
            if (path.Exists)
            {
                // The user name is regex-escaped, and the hex handle must match the current
                // window, so files from another instance are not taken up.
                string pattern = string.Format("{0}_{1:X8}_zp9_pageitem_zp9_([0-9]+)\\.html",
                                   StringHelper.EscapeRXCharacters(_webProject.Settings.CurrentUserSamName),
                                   MainHost.Current.MainForm.Handle.ToInt32());
                Match match = Regex.Match(path.Name, pattern, RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    List<Group> groups = ProducerStringHelper.GetEffectiveMatchGroups(match);
                    int id = ConvertHelper.ToInt32(groups[1].Value);
                    return _webProject.PageItemManager.GetPageItemByID(id,
                        VersioningVersion.Draft) as WebArticle;
                }
                return null;
            }
            return null;
        }


        /// <summary>
        /// A full regex with a file-name capture group, paired with the same prefix without the
        /// group. The prefix is used to build the exact per-file pattern in AdjustImageLinks.
        /// </summary>
        private sealed class PatternAndReplacement
        {
            private readonly string _pattern;
            private readonly string _replacementPattern;

            public PatternAndReplacement(string pattern, string replacementPattern)
            {
                _pattern = pattern;
                _replacementPattern = replacementPattern;
            }

            public string Pattern
            {
                get { return _pattern; }
            }

            public string ReplacementPattern
            {
                get { return _replacementPattern; }
            }
        }

        private static List<PatternAndReplacement> getImagePathPatterns()
        {
            var list = new List<PatternAndReplacement>();

            // c:\\localhost\\export\\site\\Web\\media\\images

            string pathName = MainHost.Current.WebProject.Settings.MediaImagesFolder.FullName.TrimEnd('\\', '/');
            // Trailing separators are trimmed and leading backslashes dropped, so UNC prefixes are
            // matched by the (?:\\|/)* part instead.
            pathName = pathName.Replace("/", "\\");

            pathName = pathName.TrimStart('\\');
            string pattern = pathName;

            pattern += "\\";
            pattern = pattern.Replace("\\", "\\\\");
            pattern = StringHelper.EscapeRXCharacters(pattern, '\\');
            // A drive colon may also appear as '|' in file URLs, so "C:" matches "C:" or "C|".
            pattern = pattern.Replace(":", "[:\\|]");

            // c:/localhost/export/site/Web/media/images/file.ext
            string pattern110 = pathName;
            pattern110 = pattern110.Replace("\\", "/");
            pattern110 += "/";
            pattern110 = StringHelper.EscapeRXCharacters(pattern110, '\\');
            pattern110 = pattern110.Replace(":", "[:\\|]");

            string pattern111 = pathName;
            pattern111 = pattern111.Replace("\\", "/");
            pattern111 = ProducerPathHelper.UrlEncode(pattern111, PathHelper.UrlEncoding.ForceEscape, Encoding.Default);
            pattern111 = pattern111.Replace("/", "\\");
            pattern111 += "\\";
            pattern111 = pattern111.Replace("\\", "\\\\");
            pattern111 = StringHelper.EscapeRXCharacters(pattern111, '\\');
            pattern111 = pattern111.Replace(":", "[:\\|]");

            // file:///c%3a/localhost/export/site/Web/media/images/file.ext
            string pattern114 = pathName;
            pattern114 = pattern114.Replace("\\", "/");
            pattern114 = ProducerPathHelper.UrlEncode(pattern114, PathHelper.UrlEncoding.ForceEscape, Encoding.Default);
            pattern114 += "/";
            pattern114 = StringHelper.EscapeRXCharacters(pattern114, '\\');
            pattern114 = pattern114.Replace(":", "[:\\|]");

            // One or more valid file-name characters form capture group 1, the encoded asset file
            // name.
            string allowedFileNameChars = "(" + ProducerStringHelper.ValidFileNameCharactersGroup + "+)";

            list.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + pattern + allowedFileNameChars,
                                               @"(?:file://)*(?:\\|/)*" + pattern));
            list.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + pattern110 + allowedFileNameChars,
                                               @"(?:file://)*(?:\\|/)*" + pattern110));
            list.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + pattern111 + allowedFileNameChars,
                                               @"(?:file://)*(?:\\|/)*" + pattern111));
            list.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + pattern114 + allowedFileNameChars,
                                               @"(?:file://)*(?:\\|/)*" + pattern114));

            return list;
        }

        /// <summary>
        /// Adds the two forms of the relative path (forward slashes and backslashes) that Start
        /// mode writes in the non-Relative path mode.
        /// </summary>
        private static void addImageRelativePathPatterns(ICollection<PatternAndReplacement> patterns)
        {
            string allowedFileNameChars = "(" + ProducerStringHelper.ValidFileNameCharactersGroup + "+)";

            patterns.Add(new PatternAndReplacement(@"\.\./Web/media/images/" + allowedFileNameChars,
                                                   @"\.\./Web/media/images/"));
            patterns.Add(new PatternAndReplacement(@"\.\.\\Web\\media\\images\\" + allowedFileNameChars,
                                                  @"\.\.\\Web\\media\\images\\"));
        }


        /// <summary>
        /// A new FileInfo is built from the same path so the length is read from disk now, not from
        /// the passed object's cached state.
        /// </summary>
        private static int getFileSize(FileInfo filePath)
        {
            return (int)new FileInfo(filePath.ToString()).Length;
        }

        /// <summary>
        /// Adds the baseline write time and size that GetRealModifyItems compares against.
        /// </summary>
        private class ModifyInfo : ExternalEditModifyItem
        {
            public DateTime LastModifyTime { get; set; }
            public int LastSize { get; set; }
        }
        #endregion


        /// <summary>
        /// These markers delimit the article content inside the temp HTML file and must survive the
        /// user's editing for StopEditingItem to succeed.
        /// </summary>
        private const string SectionBegin = "__ZP_ARTICLE_BEGIN__";
        private const string SectionEnd = "__ZP_ARTICLE_END__";
        /// <summary>
        /// Paragraph wrappers placed inside the markers; the Stop regex strips &lt;p&gt;,
        /// &lt;/p&gt; and whitespace there, so they are never written back.
        /// </summary>
        private const string SectionBeginPost = "\n<p>";
        private const string SectionEndPre = "</p>\n";

        /// <summary>
        /// Built anew on each read from the global attributes "extern_edit_charset" and
        /// "extern_edit_css". StartEditingItem puts the marked article block in place of the
        /// {content} placeholder.
        /// </summary>
        private string documentHtml
        {
            get
            {
                string charset = _webProject.AttributeManager.LookupGlobalAttributeValue("extern_edit_charset");

                // A missing charset becomes an empty string; the trimmed value goes to the
                // template builder.
                string charsetText = string.IsNullOrEmpty(charset) ? string.Empty : charset;
                charsetText = charsetText.Trim();

                string contents = HtmlEditorHelper.GetStaticDocumentBodyHtml(charsetText);
                string css = _webProject.AttributeManager.LookupGlobalAttributeValue("extern_edit_css");
                
                if (!string.IsNullOrEmpty(css))
                {
                    // When CSS is configured, it replaces the contents of every style element in
                    // the template while keeping the tags; without CSS, the template's own styles
                    // remain.
                    contents = Regex.Replace(contents, @"(<style[^>]*>).*?(</style>)", "$1" + css + "$2", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }

                return contents;
            }
        }
    }
}
