/*
 * Lets the user edit an article's text field or an image asset in an external program and brings
 * the changes back into the project. For an article, the field content is wrapped between marker
 * lines inside an HTML document, image references are rewritten to relative file paths, and the
 * file is written to the temp folder before the configured editor is launched. For an image, the
 * editor is pointed at the asset's source file. Each started edit is recorded in _modifyInfos with
 * the file's write time and size. When the application is activated again, these records are
 * compared with the files and observers in _notifies are told about changes. StopEditingItem for
 * an article needs an earlier StartEditingItem in the same window: it reads the markers back,
 * turns file paths into object-ID tokens and stores the article.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Common.Threading;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Xml;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.Browsing;
using NorvoFen.Main.Code.Tools;
using NorvoFen.Main.UI.Forms.WebForms;
using NorvoFen.Main.UI.Forms.WebForms.Dialogs;
using NorvoFen.Main.UI.Html.Common;
using NorvoFen.Main.UI.Rendering;
using NorvoFen.Main.UI.SettingPanels;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.Tools.Log;
using NorvoFen.Main.UI.Forms.Images;
using NorvoFen.Main.Code;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Spell;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Context;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Macros;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Friendly;
using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;
using NorvoFen.RuntimeBusinessLogic.Webbing.Definitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using ZetaLongPaths;

#endregion

namespace NorvoFen.Main.Code.ExternalEditing
{
    /// <summary>
    /// One instance serves one WebProject, though the static helpers read
    /// MainHost.Current.WebProject instead of _webProject.
    /// </summary>
    public sealed class WebExternEditManager
    {
        /// <summary>
        /// Pairs a full regex, whose group 1 captures an image file name, with the same prefix
        /// without the capture; AdjustImageLinks uses both in Stop mode.
        /// </summary>
        private class PatternAndReplacement
        {
            #region Fields

            /// <summary>
            /// Full pattern used to find candidate paths; group 1 holds the file name as written in
            /// the content, possibly URL-encoded.
            /// </summary>
            private readonly string _pattern;
            /// <summary>
            /// Prefix only; AdjustImageLinks appends the escaped file name and \b to it, so one
            /// replace swaps both the prefix and the name for an oid token.
            /// </summary>
            private readonly string _replacementPattern;

            #endregion

            #region Properties

            public string Pattern
            {
                get { return _pattern; }
            }

            public string ReplacementPattern
            {
                get { return _replacementPattern; }
            }

            #endregion

            #region Constructors

            public PatternAndReplacement(string pattern, string replacementPattern)
            {
                _pattern = pattern;
                _replacementPattern = replacementPattern;
            }

            #endregion
        }

        /// <summary>
        /// Tracking record for one external edit. The base type carries the article or image, the
        /// file path, the lock guard and ModifyCount; this subclass adds the baseline used to
        /// detect saves.
        /// </summary>
        private class ModifyInfo : ExternalEditModifyItem
        {
            #region Properties

            /// <summary>
            /// Write time last seen; GetRealModifyItems compares the file's current LastWriteTime
            /// against it.
            /// </summary>
            public DateTime LastModifyTime { get; set; }
            /// <summary>
            /// Size last seen, taken from getFileSize, which casts the length to int.
            /// </summary>
            public int LastSize { get; set; }

            #endregion

            #region Constructors

            public ModifyInfo()
            {
            }

            #endregion

        }

        #region Ctor

        /// <summary>
        /// Builds the manager for a project, starts with no tracked edits and hooks application
        /// activation so files are checked when the user switches back from the editor.
        /// </summary>
        public WebExternEditManager(WebProject webProject)
        {
            _webProject = webProject;

            ReadFromDirectory();

            MainHost.Current.ActivateApp += currentActivateApp;
        }

        #endregion // Ctor

        /// <summary>
        /// Resets the modification information.
        /// </summary>
        private void ReadFromDirectory()
        {
            // Drops every tracked edit; the set is already empty when called from the constructor.
            _modifyInfos.Clear();
        }

        public void StartEditingItem(WebArticle article)
        {
            // The access-control ticket for editing the article stays alive through the whole
            // start sequence and is disposed when the using block ends.
            using (var accessControlTicket =
                MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, article))
            {
                // The guard is stored in the ModifyInfo below, so StopEditingItem can reach it
                // later through the article's record; StopEditingItem calls Reset on it again.
                LockGuard lockGuard = _webProject.LockManager.Lock(article);
                lockGuard.Reset();

                // The style decides which field is edited externally; when it names none, the
                // method ends without writing a file or launching anything.
                WebStyleFieldDefinitionBase styleField = article
                                                             .GetStyle(WebStyleLookupKind.Styled)
                                                             .ExternEditStyleField;
                if (styleField != null)
                {
                    // Html and HtmlWithTokens fields use the HTML editor command line; all other
                    // field types use the plain text editor command line.
                    bool htmlMode = styleField.FieldType == StyleFieldType.Html
                                    || styleField.FieldType == StyleFieldType.HtmlWithTokens;

                    string commandLine = htmlMode
                                             ? MainHost.Current.HtmlTextExternEditorCommandLine
                                             : MainHost.Current.TextExternEditorCommandLine;

                    // When no editor is configured, the user may set one in the options dialog, so
                    // the command line is read again afterwards instead of reusing the old value.
                    if (checkEnsureExternEditor(commandLine))
                    {
                        commandLine = htmlMode
                                          ? MainHost.Current.HtmlTextExternEditorCommandLine
                                          : MainHost.Current.TextExternEditorCommandLine;

                        // The options dialog can close with OK without an editor having been set,
                        // hence this second check.
                        if (string.IsNullOrEmpty(commandLine))
                        {
                            throw new ApplicationException(Resources.Str_WebExternEditManager_SpecifyAnExternalEditor);
                        }

                        commandLine = _webProject.CompletePaths(commandLine);
                        // Quotes a command line that is the path of an existing file containing
                        // spaces, so the shell sees one program. A value with arguments is not an
                        // existing file and is left as it is.
                        if (commandLine.Contains(" ") && ZlpIOHelper.FileExists(commandLine))
                        {
                            commandLine = string.Format(@"""{0}""", commandLine);
                        }

                        // generate unique path
                        ZlpFileInfo editFilePath = generateArticleEditFilePath(article);

                        // write to path
                        string content = ConvertHelper.ToString(article.Values[styleField.Name]);
                        content = AdjustImageLinks(content, ExternalEditStartStopMode.Start, ExternalEditPathMode.Relative);

                        // Layout written: NewLine, begin marker, "\n<p>", content, "</p>\n", end
                        // marker, NewLine. For content "Hi" the section reads
                        // __ZP_ARTICLE_BEGIN__\n<p>Hi</p>\n__ZP_ARTICLE_END__, which the stop
                        // regex reduces back to "Hi".
                        string edit = Environment.NewLine;
                        // content is wrapped, so we can automatically extract it
                        edit += SectionBegin + SectionBeginPost;
                        edit += content;
                        edit += SectionEndPre + SectionEnd;
                        edit += Environment.NewLine;

                        // The template from documentHtml must contain the {content} placeholder;
                        // otherwise the article text is not written.
                        string file = documentHtml;
                        file = file.Replace("{content}", edit);

                        // Uses the charset the HTML declares; when none is detected, it falls back
                        // to the application's configured text-file encoding.
                        Encoding encoding = UnicodeString.DetectHtmlEncoding(file)
                                            ?? MainHost.Current.WrittenTextFileEncoding;

                        // The file name depends only on user, window handle and article ID, so
                        // starting the same article twice in one window overwrites the earlier
                        // file.
                        UnicodeString.WriteTextFile(editFilePath,
                                                    file,
                                                    encoding,
                                                    MainHost.Current.WriteTextFilesWithBomIfApplicable,
                                                    UnicodeString.HtmlCharSetChange.Overwrite);

                        // Without the $(TemporaryEditFilePath) placeholder, the quoted path is
                        // appended; for example, notepad.exe becomes notepad.exe "...\file.html".
                        // With the placeholder, it is substituted in place without added quotes.
                        if (commandLine.IndexOf(@"$(TemporaryEditFilePath)", StringComparison.Ordinal) == -1)
                        {
                            commandLine += string.Format(@" ""{0}""", editFilePath.FullName);
                        }
                        else
                        {
                            commandLine = commandLine.Replace(@"$(TemporaryEditFilePath)", editFilePath.FullName);
                        }

                        // Baseline is taken before launching, so any save by the editor shows up
                        // as a time or size difference.
                        DateTime lastModifyTime = editFilePath.LastWriteTime;

                        int fileSize = getFileSize(editFilePath);
                    
                        // start process
                        MainHost.Current.ShellExecute(commandLine);

                        // Keeps at most one record per article ID: an older record for the same
                        // article is removed before the new one is added.
                        ModifyInfo modifyInfo =
                            _modifyInfos.Find(
                                delegate(ModifyInfo mi)
                                {
                                    return !mi.ArticleItem.IsNullOrEmpty() && mi.ArticleItem.ID == article.ID;
                                });
                        if (modifyInfo != null)
                        {
                            _modifyInfos.Remove(modifyInfo);
                        }
                        // Article records always carry the lock guard, which StopEditingItem
                        // relies on when it calls Guard.Reset.
                        ModifyInfo asFileInfoItem = new ModifyInfo
                                                        {
                                                            ArticleItem = article,
                                                            Path = editFilePath,
                                                            LastModifyTime = lastModifyTime,
                                                            LastSize = fileSize,
                                                            Guard = lockGuard
                                                        };
                        _modifyInfos.Add(asFileInfoItem);

                        // Observers are notified only after the file is written, the editor is
                        // launched and the record is added.
                        foreach (IExternEditNotify notify in _notifies)
                        {
                            notify.OnStartEditingItem();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Image variant: the editor works on the asset's own source file, with no temp copy, no
        /// lock and no access check; otherwise it follows the same steps as the article path.
        /// </summary>
        public void StartEditingItemLight(WebImageAsset imageAsset)
        {
            string commandLine = MainHost.Current.ImageAssetExternEditorCommandLine;
            if (checkEnsureExternEditor(commandLine))
            {
                // Re-read because the options dialog may just have set the image editor.
                commandLine = MainHost.Current.ImageAssetExternEditorCommandLine;

                if (string.IsNullOrEmpty(commandLine))
                {
                    throw new ApplicationException(Resources.Str_WebExternEditManager_SpecifyExternalEditor);
                }

                commandLine = _webProject.CompletePaths(commandLine);
                if (commandLine.Contains(" ") && ZlpIOHelper.FileExists(commandLine))
                {
                    commandLine = string.Format(@"""{0}""", commandLine);
                }

                // The tracked path is the real asset file, so saves in the editor change the
                // project file directly.
                ZlpFileInfo editFilePath = imageAsset.SourceFilePath;

                if (commandLine.IndexOf(@"$(TemporaryEditFilePath)", StringComparison.Ordinal) == -1)
                {
                    commandLine += string.Format(@" ""{0}""", editFilePath.FullName);
                }
                else
                {
                    commandLine = commandLine.Replace(@"$(TemporaryEditFilePath)", editFilePath.FullName);
                }

                DateTime lastModifyTime = editFilePath.LastWriteTime;

                int fileSize = getFileSize(editFilePath);
                
                MainHost.Current.ShellExecute(commandLine);

                // Keeps at most one record per image ID, like the article case.
                ModifyInfo modifyInfo =
                    _modifyInfos.Find(
                        delegate(ModifyInfo mi)
                        {
                            return !mi.ImageItem.IsNullOrEmpty() && mi.ImageItem.ID == imageAsset.ID;
                        });
                if (modifyInfo != null)
                {
                    _modifyInfos.Remove(modifyInfo);
                }
                // Guard stays null; StopEditingItemLight never touches it.
                ModifyInfo asFileInfoItem = new ModifyInfo
                {
                    ImageItem = imageAsset,
                    Path = editFilePath,
                    LastModifyTime = lastModifyTime,
                    LastSize = fileSize,
                    Guard = null
                };
                _modifyInfos.Add(asFileInfoItem);

                foreach (IExternEditNotify notify in _notifies)
                {
                    notify.OnStartEditingItem();
                }
            }
        }

        /// <summary>
        /// Returns true at once for a non-empty command line. Otherwise it asks the user whether to
        /// open the options; it returns true only when that dialog closes with OK, which does not
        /// prove an editor was entered.
        /// </summary>
        private static bool checkEnsureExternEditor(string commandLine)
        {
            if (string.IsNullOrEmpty(commandLine))
            {
                if(MainHost.Current.MessageBoxShow(
                    Form.ActiveForm,
                    Resources.WebExternEditManager_checkEnsureExternEditor_,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    using(OptionsForm form = new OptionsForm())
                    {
                        if (form.ShowDialog(Form.ActiveForm) == DialogResult.OK)
                        {
                            // form closed with success
                            return true;
                        }

                        // form closed with cancel or some error
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // we have it - we can work with it
                return true;
            }
        }

        /// <summary>
        /// Opens a file asset through the shell with its associated program; nothing is recorded,
        /// so such edits are neither tracked nor reported. A null source path is passed on as null.
        /// </summary>
        public static void StartEditingItemLight(WebFileAsset item)
        {
            ZlpFileInfo sourceFilePath = item.SourceFilePath;
            MainHost.Current.ShellExecute(sourceFilePath == null ? null : sourceFilePath.FullName);
        }



        /// <summary>
        /// Ends tracking of an image edit. No file is read because the editor changed the asset
        /// file itself. An image that is not tracked is ignored without notifying anyone.
        /// </summary>
        public void StopEditingItemLight(WebImageAsset item)
        {
            ModifyInfo modifyInfo =
                _modifyInfos.Find(delegate(ModifyInfo mi)
                                      {
                                          return !mi.ImageItem.IsNullOrEmpty()
                                                 && mi.ImageItem.ID == item.ID;
                                      });
            if (modifyInfo == null)
            {
                return;
            }
            _modifyInfos.Remove(modifyInfo);

            // notify
            foreach (IExternEditNotify notify in _notifies)
            {
                notify.OnStopEditingItem(modifyInfo.ImageItem);
            }
        }

        /// <summary>
        /// Rebuilds the temp path from the article ID instead of reading it from the record. When
        /// that file no longer exists, the whole method does nothing: no apply, no notify, no
        /// record update.
        /// </summary>
        private void StopEditingItem(WebArticle item, ExternalEditStopAction action)
        {
            ZlpFileInfo editFilePath = generateArticleEditFilePath(item);
            if (editFilePath.Exists)
            {
                switch (action)
                {
                    // ApplyExternal writes the edited text back into the article and keeps the
                    // temp file; DiscardExternal only deletes it.
                    case ExternalEditStopAction.ApplyExternal:
                        // read file
                        Encoding encoding;
                        // The encoding is detected while reading, so the charset written at start
                        // need not be kept by the editor.
                        string content = UnicodeString.ReadTextFile(editFilePath, out encoding);

                        // search for section
                        string pattern = string.Format(@"{0}(?:<p>|\s|<\/p>)*(.*?)(?:<p>|\s|<\/p>)*{1}", SectionBegin, SectionEnd);
                        // Lazy (.*?) between the markers takes the shortest span, while the
                        // surrounding groups strip any run of <p>, </p> and whitespace. Singleline
                        // lets it cross line breaks. Example:
                        // "__ZP_ARTICLE_BEGIN__\n<p>Hello</p>\n__ZP_ARTICLE_END__" yields "Hello".
                        Match match = Regex.Match(
                            content,
                            pattern,
                            RegexOptions.IgnoreCase | RegexOptions.Singleline);

                        // If the editor removed or changed a marker, nothing is stored and the
                        // record keeps its state.
                        if (!match.Success)
                        {
                            throw new ApplicationException(string.Format(Resources.Str_WebExternEditManager_TextDelimitersNotFound, SectionBegin, SectionEnd));
                        }

                        List<Group> resultGroups = match.GetEffectiveMatchGroups();
                        string articleContent = resultGroups[1].Value;

                        // Stop mode turns file paths back into oid tokens and throws when a
                        // referenced file name matches no image asset, which aborts the apply
                        // before the article is changed.
                        articleContent = AdjustImageLinks(articleContent, ExternalEditStartStopMode.Stop, ExternalEditPathMode.Relative);

                        // update source
                        WebStyleFieldDefinitionBase styleField = item
                                                                     .GetStyle(WebStyleLookupKind.Styled)
                                                                     .ExternEditStyleField;
                        // The style is looked up again because it may have changed since editing
                        // started.
                        if (styleField == null)
                        {
                            throw new ApplicationException(Resources.Str_WebExternEditManager_ArticleStyleCouldNotBeDetermined);
                        }
                        item.Values[styleField.Name] = articleContent;

                        // Stores the article with OutputInformation.All after the field value has
                        // been replaced.
                        item.Store(OutputInformation.All);

                        // notify
                        foreach (IExternEditNotify notify in _notifies)
                        {
                            notify.OnStopEditingItem();
                        }

                        break;

                    // Observers are notified before the temp file is deleted.
                    case ExternalEditStopAction.DiscardExternal:
                        foreach (IExternEditNotify notify in _notifies)
                        {
                            notify.OnStopEditingItem();
                        }

                        SafeFileOperations.SafeDeleteFile(editFilePath.FullName);

                        break;

                    // An unknown action throws before the record is updated.
                    default:
                        throw new ArgumentOutOfRangeException(string.Format("Unknown action '{0}'.", action));
                }

                // A temp file with the right name can exist without a record, for example when
                // StartEditingItem was not called since this manager was created; that case throws
                // here after the action has already run.
                ModifyInfo modifyInfo =
                    _modifyInfos.Find(
                        delegate(ModifyInfo mi)
                            {
                                return !mi.ArticleItem.IsNullOrEmpty() &&
                                       mi.ArticleItem.ID == item.ID;
                            });

                if (modifyInfo == null)
                {
                    throw new Exception("Modify info is NULL.");
                }

                // Guard is set for every article record, since StartEditingItem always fills it.
                modifyInfo.Guard.Reset();

                // update modify information (we still need it!)
                // assume modification is complete
                if (editFilePath.Exists)
                {
                    // After ApplyExternal the baseline moves to the file's current state, so the
                    // next check reports no change. After DiscardExternal the file is gone and the
                    // record stays, but GetRealModifyItems skips records whose file is missing.
                    modifyInfo.LastModifyTime = editFilePath.LastWriteTime;
                    modifyInfo.LastSize = (int) editFilePath.Length;
                }

                // reset modifications
                modifyInfo.ModifyCount = 0;
            }
        }

        /// <summary>
        /// Entry point for a temp file path. Only names whose part between the two _zp11_ markers
        /// is "pageitem" are accepted; any other kind, including the empty kind for names without
        /// markers, throws. When the name does not resolve to an article, the method returns
        /// silently.
        /// </summary>
        public void StopEditingItem(ZlpFileInfo filePath, ExternalEditStopAction action)
        {
            string kind = parseFilenameKind(filePath);
            if (kind == "pageitem")
            {
                WebArticle webItem = parseFileName(filePath);
                if (webItem != null)
                {
                    StopEditingItem(webItem, action);
                    return;
                }
            }
            else
            {
                throw new Exception(string.Format("Unknown file name kind '{0}'.", kind));
            }
        }

        /// <summary>
        /// A shallow check only counts records. A deep check also compares the files, which updates
        /// baselines and ModifyCount as a side effect.
        /// </summary>
        public bool HasEditingItems(bool deepCheck)
        {
            if (!deepCheck)
            {
                return _modifyInfos.Count > 0;
            }
            else
            {
                ExternalEditModifyItem[] items = GetRealModifyItems(true);
                return items != null && items.Length > 0;
            }
        }

        /// <summary>
        /// Returns every tracked edit whose file exists and that has changed now or at any time
        /// since its count was last reset.
        /// </summary>
        public ExternalEditModifyItem[] GetRealModifyItems()
        {
            return GetRealModifyItems(true);
        }

        /// <summary>
        /// For each record with an existing file, a fresh change increments ModifyCount and selects
        /// it. With count true, a record with ModifyCount above zero is selected even without a
        /// fresh change. Selected records get their baseline moved to the current time and size.
        /// Example: after one save, a call with false returns the record (count 1); a following
        /// call with true returns it again because count is 1.
        /// </summary>
        private ExternalEditModifyItem[] GetRealModifyItems(bool count)
        {
            List<ExternalEditModifyItem> modifyItems = new List<ExternalEditModifyItem>();
            foreach (ModifyInfo modifyInfo in _modifyInfos)
            {
                // Records whose file was deleted stay in the set but are never returned.
                if (ZlpIOHelper.FileExists(modifyInfo.Path.FullName))
                {
                    int fileSize = getFileSize(modifyInfo.Path);

                    // check for changes in last modify times
                    bool modify = count && modifyInfo.ModifyCount > 0;
                    // Either a different write time or a different size counts as a change, so a
                    // save that keeps the size is still detected.
                    if (modifyInfo.Path.LastWriteTime != modifyInfo.LastModifyTime || fileSize != modifyInfo.LastSize)
                    {
                        // changed, update info
                        modifyInfo.ModifyCount++;
                        modify = true;
                    }

                    if (modify)
                    {
                        modifyInfo.LastModifyTime = modifyInfo.Path.LastWriteTime;
                        modifyInfo.LastSize = fileSize;
                        modifyItems.Add(modifyInfo);
                    }
                }
            }
            return modifyItems.ToArray();
        }

        /// <summary>
        /// Receives article content to be displayed to user.
        /// Replaces all object paths to absolute file system file paths to make it editable.
        /// </summary>
        /// <param name="content">Content of article.</param>
        /// <param name="startStopEditMode">Is to start external editing or is there to stop to do it?</param>
        /// <param name="pathMode">Should we use absolute paths (C:\...) or relative paths (../Media/images/abc.jpg)?</param>
        public static string AdjustImageLinks(string content, ExternalEditStartStopMode startStopEditMode, ExternalEditPathMode pathMode)
        {
            // Null and empty content come back unchanged in both modes.
            if (string.IsNullOrEmpty(content))
            {
                return content;
            }

            // Start mode: object-ID tokens become file paths the external editor can resolve.
            if (startStopEditMode == ExternalEditStartStopMode.Start)
            {
                // replace all paths of format 'oid://image/OBJECTID'

                MatchCollection imagesMatches = Regex.Matches(
                    content,
                    @"\boid://image/([\w/$ÖÄÜöäüß\.\{\}\-]+)",
                    RegexOptions.IgnoreCase);

                foreach (Match imageMatch in imagesMatches)
                {
                    List<Group> resultGroups = imageMatch.GetEffectiveMatchGroups();

                    string objectID = resultGroups[1].Value;
                    // IDs with no image asset are left as tokens; Start mode does not throw for
                    // them, unlike Stop mode.
                    WebImageAsset asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(objectID);

                    if (!asset.IsNullOrEmpty())
                    {
                        string replace;

                        // Absolute mode builds a file URL from the media images folder plus the
                        // URL-encoded source file name.
                        if (pathMode == ExternalEditPathMode.Absolute)
                        {
                            string filesystemUriPath = MainHost.Current.WebProject.SettingsGeneral.MediaImagesFolder.FullName;
                            filesystemUriPath = filesystemUriPath.Replace(@"\", @"/");
                            // Converts backslashes to slashes, then adds one leading slash for
                            // network shares and drive paths. For example, "C:/Media/Images"
                            // becomes "/C:/Media/Images" and "//server/share" becomes
                            // "///server/share".
                            if (filesystemUriPath.Substring(0, 2) == @"//")
                            {
                                // network share found
                                filesystemUriPath = @"/" + filesystemUriPath;
                            }
                            else if (filesystemUriPath.Length > 1 && filesystemUriPath[1] == ':')
                            {
                                // local path on path with drive letter, need more slashes
                                filesystemUriPath = @"/" + filesystemUriPath;
                            }
                            replace = PathHelper.CombineVirtual(
                                @"file://",
                                ProducerPathHelper.UrlEncode(filesystemUriPath, PathHelper.UrlEncoding.All, Encoding.Default),
                                ProducerPathHelper.UrlEncode(asset.SourceFileName, PathHelper.UrlEncoding.All, Encoding.Default)
                                // no relative paths allowed here
                                );
                        }
                        else if (pathMode == ExternalEditPathMode.Relative)
                        {
                            // Relative mode uses a fixed prefix, which matches the first pattern
                            // added by addImageRelativePathPatterns, so Stop mode can reverse it.
                            replace = @"../Web/media/images/" + ProducerPathHelper.UrlEncode(asset.SourceFileName, PathHelper.UrlEncoding.All, Encoding.Default);
                        }
                        else
                        {
                            throw new Exception();
                        }

                        // use escaped object IDs because they may contain curly braces (escaped to single curly braces by SecurePublish rule) and dots
                        string pattern = @"oid://image/" + StringHelper.EscapeRXCharacters(objectID) + RenderObjectIDMacros.CheckAddGeneratedOidRX(objectID);
                        // Replaces every occurrence of this ID at once, matched
                        // case-insensitively; a later match of the same ID in the loop then finds
                        // nothing left to replace.
                        content = Regex.Replace(
                            content,
                            pattern,
                            replace,
                            RegexOptions.IgnoreCase);
                    }
                }
            }
            else if (startStopEditMode == ExternalEditStartStopMode.Stop)
            {
                // replace all paths in format 'file://....image.jpg' with 'oid://image/REPLACE' to match system
                // and ensure REPLACE is an existing object ID

                List<PatternAndReplacement> imagePathPatterns = getImagePathPatterns();
                // The four absolute patterns run first, then the two relative ones; each pattern
                // scans the content as already rewritten by the ones before.
                addImageRelativePathPatterns(imagePathPatterns);
                foreach (PatternAndReplacement imagePathPattern in imagePathPatterns)
                {
                    string pattern = imagePathPattern.Pattern;
                    string replacementPattern = imagePathPattern.ReplacementPattern;

                    // Matches are collected before this pattern's replacements run, so each
                    // replacement below edits content that the remaining matches were not taken
                    // from.
                    MatchCollection imagesMatches = Regex.Matches(
                        content,
                        pattern,
                        RegexOptions.IgnoreCase);

                    foreach (Match imageMatch in imagesMatches)
                    {
                        List<Group> resultGroups = imageMatch.GetEffectiveMatchGroups();

                        // The raw name as written, possibly URL-encoded; it is escaped and reused
                        // verbatim to build the replace pattern.
                        string unparsedFileName = resultGroups[1].Value;

                        // Decoded only for the asset lookup. For example, "My%20Pic.jpg" is looked
                        // up as "My Pic.jpg".
                        string sourceFileName = PathHelper.UrlDecode(unparsedFileName);

                        WebImageAsset asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByFileName(sourceFileName);

                        // A single unknown file name aborts the whole conversion, and the caller
                        // stores nothing.
                        if (asset.IsNullOrEmpty())
                        {
                            // ups, asset not found
                            throw new Exception(string.Format("Image asset with file name '{0}' was not found.", sourceFileName));
                        }
                        else
                        {
                            string newToken = @"oid://image/" + asset.ObjectID;

                            string equalsPattern = replacementPattern + StringHelper.EscapeRXCharacters(unparsedFileName) + @"\b";
                            // Escapes back-reference syntax so characters such as $ in the new
                            // token are inserted literally.
                            string equalsReplace = ProducerStringHelper.EscapeRegularExpressionBackReferences(newToken);

                            content = Regex.Replace(
                                content,
                                equalsPattern,
                                equalsReplace,
                                RegexOptions.IgnoreCase);
                        }
                    }
                }
            }
            else
            {
                // Any mode other than Start or Stop throws.
                throw new Exception();
            }

            return content;
        }

        #region Notify

        /// <summary>
        /// Registered observers receive start, stop and external-modification callbacks from every
        /// method here.
        /// </summary>
        public void AddNotify(IExternEditNotify notify)
        {
            _notifies.Add(notify);
        }

        public void RemoveNotify(IExternEditNotify notify)
        {
            _notifies.Remove(notify);
        }

        #endregion

        /// <summary>
        /// Reflects changes in current active state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void currentActivateApp(
            object sender,
            ActivateAppEventArgs args)
        {
            // Only activation triggers a check; deactivation is ignored.
            if (args.Activated)
            {
                // check existing modifications
                checkModifies();
            }
        }

        /// <summary>
        /// Checks if previously edited items are modified,
        /// notifys observers if so and updates modification state.
        /// </summary>
        private void checkModifies()
        {
            // The first pass with count false reports only fresh changes and moves their
            // baselines. When it finds any, the second pass with count true collects every record
            // modified since its last reset, including ones changed before this activation.
            ExternalEditModifyItem[] items = GetRealModifyItems(false);
            if (items != null && items.Length > 0)
            {
                // ensure update of intermediate modify info. if basic check was positive

                items = GetRealModifyItems(true);

                // items were modified, notify all observers of the change
                foreach (IExternEditNotify notify in _notifies)
                {
                    // Each observer gets one call per item: parameterless for articles, with the
                    // asset for images.
                    foreach (ExternalEditModifyItem item in items)
                    {
                        if (item.ArticleItem != null)
                        {
                            notify.OnExternalModifiedItem();
                        }
                        else if (item.ImageItem != null)
                        {
                            notify.OnExternalModifiedItem(item.ImageItem);
                        }
                    }
                }
                // removeNonArticleItems gives the same result on every iteration. The batch call
                // is made only when at least one article is among the modified items.
                foreach (IExternEditNotify notify in _notifies)
                {
                    items = removeNonArticleItems(items);
                    if (items != null && items.Length > 0)
                    {
                        notify.OnExternalModifiedItems(items);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null or empty input as it is; otherwise returns a new array holding only the
        /// records with an article.
        /// </summary>
        private static ExternalEditModifyItem[] removeNonArticleItems(ExternalEditModifyItem[] items)
        {
            if (items == null || items.Length <= 0)
            {
                return items;
            }

            List<ExternalEditModifyItem> result = new List<ExternalEditModifyItem>();
            foreach (ExternalEditModifyItem item in items)
            {
                if (!item.ArticleItem.IsNullOrEmpty())
                {
                    result.Add(item);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns the text between the first two _zp11_ markers of the file name. For example,
        /// "user_001A2B3C_zp11_pageitem_zp11_42.html" yields "pageitem". A name with fewer than two
        /// markers yields an empty string.
        /// </summary>
        private static string parseFilenameKind(ZlpFileInfo path)
        {
            string name = path.Name;

            int firstVendor = name.IndexOf("_zp11_", StringComparison.Ordinal);
            int lastVendor = name.IndexOf("_zp11_", firstVendor + "_zp11_".Length, StringComparison.Ordinal);
            if (firstVendor == -1 || lastVendor == -1 || firstVendor >= lastVendor)
            {
                return string.Empty;
            }

            string kind = name.Substring(
                firstVendor + "_zp11_".Length,
                lastVendor - (firstVendor + "_zp11_".Length));

            return kind;
        }

        /// <summary>
        /// Name = SAM name, main window handle as 8 hex digits, "_zp11_pageitem_zp11_", article ID,
        /// ".html". For user "user", handle 0x1A2B3C and ID 42 this gives
        /// "user_001A2B3C_zp11_pageitem_zp11_42.html" in the temp folder. The same article in the
        /// same window always maps to the same file.
        /// </summary>
        private ZlpFileInfo generateArticleEditFilePath(WebArticle item)
        {
            string filePath = PathHelper.Combine(
                _webProject.SettingsGeneral.TempFolder.FullName,
                string.Format("{0}_{1:X8}_zp11_pageitem_zp11_{2}.html",
                              _webProject.SettingsGeneral.CurrentUserSamName,
                              MainHost.Current.ApplicationContext.MainForm.Handle.ToInt32(),
                              item.ID));

            return new ZlpFileInfo(filePath);
            // when changing the pattern, also change it in parseFileName
        }

        /// <summary>
        /// Parses file using pattern from generateArticleEditFilePath.
        /// </summary>
        /// <param name="path">File.</param>
        /// <returns>Article.</returns>
        private WebArticle parseFileName(ZlpFileInfo path)
        {
            // Only existing files are parsed. The regex rebuilds the name for the current user and
            // window handle, so files written under another handle do not resolve. Digits after
            // the second marker are the page item ID, and items that are not WebArticle give null.
            if (path.Exists)
            {
                // see generateArticleEditFilePath
                string filePathPattern = string.Format(@"{0}_{1:X8}_zp11_pageitem_zp11_([0-9]+)\.html",
                                                       StringHelper.EscapeRXCharacters(_webProject.SettingsGeneral.CurrentUserSamName),
                                                       MainHost.Current.ApplicationContext.MainForm.Handle.ToInt32());

                Match match = Regex.Match(path.Name, filePathPattern, RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    List<Group> resultGroups = match.GetEffectiveMatchGroups();
                    int id = ConvertHelper.ToInt32(resultGroups[1].Value);
                    return _webProject.PageItemManager.GetPageItemByID(id) as WebArticle;
                }

                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Generates a list of regular expressions to be applied in order to catch
        /// all modifications to image object IDs.
        /// </summary>
        /// <returns>List of PatternAndReplacement instances.</returns>
        private static List<PatternAndReplacement> getImagePathPatterns()
        {
            List<PatternAndReplacement> result = new List<PatternAndReplacement>();

            // Normalizes the root: trailing separators dropped, slashes turned into backslashes,
            // leading backslashes trimmed. For example, "\\server\share\Media\Images\" becomes
            // "server\share\Media\Images".
            string mediaRoot = MainHost.Current.WebProject.SettingsGeneral.MediaImagesFolder.FullName.TrimEnd(new char[] { '\\', '/' });
            mediaRoot = mediaRoot.Replace(@"/", @"\");
            mediaRoot = mediaRoot.TrimStart(new char[] { '\\' });

            // with backslashes
            string pattern1And2And4 = mediaRoot;
            // Adds a trailing separator and doubles each backslash so it matches literally. Other
            // regex characters are escaped while backslash is excluded, since it is already
            // doubled. The colon becomes [:\|]; for example, "C:\Media\Images" becomes
            // "C[:\|]\\Media\\Images\\".
            pattern1And2And4 += @"\";
            pattern1And2And4 = pattern1And2And4.Replace(@"\", @"\\");
            pattern1And2And4 = StringHelper.EscapeRXCharacters(pattern1And2And4, new char[] { '\\' });
            pattern1And2And4 = pattern1And2And4.Replace(@":", @"[:\|]");

            // Same root with forward slashes, so "C:/Media/Images/..." style paths match.
            string pattern1And3_ = mediaRoot;
            pattern1And3_ = pattern1And3_.Replace(@"\", @"/");
            pattern1And3_ += @"/";
            pattern1And3_ = StringHelper.EscapeRXCharacters(pattern1And3_, new char[] { '\\' });
            pattern1And3_ = pattern1And3_.Replace(@":", @"[:\|]");

            // with backslashes and URL encoding
            string pattern2_ = mediaRoot;
            // The root is URL-encoded while separators are slashes, then the slashes are turned
            // back into doubled backslashes, giving the encoded backslash variant.
            pattern2_ = pattern2_.Replace(@"\", @"/");
            pattern2_ = ProducerPathHelper.UrlEncode(pattern2_, PathHelper.UrlEncoding.All, Encoding.Default);
            pattern2_ = pattern2_.Replace(@"/", @"\");
            pattern2_ += @"\";
            pattern2_ = pattern2_.Replace(@"\", @"\\");
            pattern2_ = StringHelper.EscapeRXCharacters(pattern2_, new char[] { '\\' });
            pattern2_ = pattern2_.Replace(@":", @"[:\|]");


            // with slashes and URL encoding
            string pattern3And4 = mediaRoot;
            // URL-encoded variant that keeps forward slashes.
            pattern3And4 = pattern3And4.Replace(@"\", @"/");
            pattern3And4 = ProducerPathHelper.UrlEncode(pattern3And4, PathHelper.UrlEncoding.All, Encoding.Default);
            pattern3And4 += @"/";
            pattern3And4 = StringHelper.EscapeRXCharacters(pattern3And4, new char[] { '\\' });
            pattern3And4 = pattern3And4.Replace(@":", @"[:\|]");

            // Group 1 captures one or more valid file-name characters; AdjustImageLinks reads it
            // as the file name.
            string subPattern = @"(" + ProducerStringHelper.ValidFileNameCharactersGroup + "+)";

            // pattern 1: 'C:\PATH TO\MEDIA\IMAGES\SOURCE FILE.IMG.JPG'
            // PATTERN: pattern1And2And4 + subPattern + "\b"
            // REPLACE: oid://image/REPLACE
            result.Add(new PatternAndReplacement(
                   @"(?:file://)*(?:\\|/)*"+ pattern1And2And4 + subPattern, 
                   @"(?:file://)*(?:\\|/)*"+ pattern1And2And4));

            // pattern 2: 'C:/PATH TO/MEDIA/IMAGES/SOURCE FILE.IMG.JPG'
            // PATTERN: pattern1And3_ + subPattern + "\b"
            // REPLACE: oid://image/REPLACE
            result.Add(new PatternAndReplacement(
                   @"(?:file://)*(?:\\|/)*"+ pattern1And3_ + subPattern,
                   @"(?:file://)*(?:\\|/)*"+ pattern1And3_));

            // pattern 3: 'C:\PATH%20TO\MEDIA\IMAGES\SOURCE%20FILE.IMG.JPG'
            // PATTERN: pattern2_ + subPattern + "\b"
            // REPLACE: oid://image/REPLACE
            result.Add(new PatternAndReplacement(
                   @"(?:file://)*(?:\\|/)*"+ pattern2_ + subPattern, 
                   @"(?:file://)*(?:\\|/)*"+ pattern2_));

            // pattern 4: 'C:/PATH%20TO/MEDIA/IMAGES/SOURCE%20FILE.IMG.JPG'
            // PATTERN: pattern3And4 + subPattern + "\b"
            // REPLACE: oid://image/REPLACE
            result.Add(new PatternAndReplacement(
                   @"(?:file://)*(?:\\|/)*"+ pattern3And4 + subPattern, 
                   @"(?:file://)*(?:\\|/)*"+ pattern3And4));

            // Order matters: each pattern runs on content already rewritten by the earlier ones,
            // so a path already turned into an oid token is not matched again.
            return result;
        }

        /// <summary>
        /// Generates a list of regular expressions to be applied in order to catch
        /// all modifications to image object IDs - for relative paths.
        /// </summary>
        /// <param name="patterns">List of PatternAndReplacement instances.</param>
        private static void addImageRelativePathPatterns(ICollection<PatternAndReplacement> patterns)
        {
            // Adds patterns for the relative form written in Start mode, with forward slashes and
            // with backslashes. AdjustImageLinks matches them case-insensitively, so "web" and
            // "Web" both match.
            string subPattern = @"(" + ProducerStringHelper.ValidFileNameCharactersGroup + "+)";

            // replace relative Media/Images paths (not using projects' WEB dir)
            // always replaces it with the Media/Images maintained by Producer (wizards can be used instead)
            // '../WEB/media/images/SOURCE FILE.IMG.JPG'
            // '..\WEB\media\images\SOURCE%20FILE.IMG.JPG'
            patterns.Add(new PatternAndReplacement(@"\.\./Web/media/images/" + subPattern, @"\.\./Web/media/images/"));
            // Backslash form of the same relative path, each separator escaped for the regex.
            patterns.Add(new PatternAndReplacement(@"\.\.\\Web\\media\\images\\" + subPattern, @"\.\.\\Web\\media\\images\\"));
        }

        /// <summary>
        /// Reads the length through a new ZlpFileInfo built from the path string and casts it to
        /// int to match LastSize.
        /// </summary>
        private static int getFileSize(ZlpFileInfo filePath)
        {
            return (int)new ZlpFileInfo(filePath.ToString()).Length;
        }

        /// <summary>
        /// Template for the temp file. The charset comes from the global attribute
        /// extern_edit_charset, trimmed and empty when unset. When extern_edit_css is set, it
        /// replaces the contents of every &lt;style&gt; block. StartEditingItem substitutes
        /// {content} in the result.
        /// </summary>
        private string documentHtml
        {
            get
            {
                string charSetValue = _webProject.AttributeManager.LookupGlobalAttributeValue(@"extern_edit_charset");
                string charSet = string.IsNullOrEmpty(charSetValue) ? string.Empty : charSetValue;
                charSet = charSet.Trim();

                string result = HtmlEditorHelper.GetStaticDocumentBodyHtml(charSet);

                string cssValue = _webProject.AttributeManager.LookupGlobalAttributeValue(@"extern_edit_css");
                if (!string.IsNullOrEmpty(cssValue))
                {
                    result = Regex.Replace(
                        result,
                        @"(<style[^>]*>).*?(</style>)",
                        @"$1" + cssValue + @"$2",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }

                return result;
            }
        }

        #region Fields

        /// <summary>
        /// Markers around the article content; StopEditingItem throws when it cannot find both.
        /// </summary>
        private const string SectionBegin = @"__ZP_ARTICLE_BEGIN__";
        private const string SectionEnd = @"__ZP_ARTICLE_END__";
        /// <summary>
        /// Wraps the content in one paragraph; the stop regex strips &lt;p&gt;, &lt;/p&gt; and
        /// whitespace next to the markers.
        /// </summary>
        private const string SectionBeginPost = "\n<p>";
        private const string SectionEndPre = "</p>\n";

        /// <summary>
        /// Supplies the temp folder, user name, lock manager, attributes and page items for the
        /// instance methods.
        /// </summary>
        private readonly WebProject _webProject;
        /// <summary>
        /// Observers notified on start, stop and detected modification.
        /// </summary>
        private readonly Set<IExternEditNotify> _notifies = new Set<IExternEditNotify>();

        /// <summary>
        /// Tracked edits, holding at most one record per article ID and one per image ID, because
        /// each start removes the older record.
        /// </summary>
        private readonly Set<ModifyInfo> _modifyInfos = new Set<ModifyInfo>();

        #endregion
    }
}
