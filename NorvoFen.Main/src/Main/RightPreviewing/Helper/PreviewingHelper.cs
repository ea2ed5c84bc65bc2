/*
 * Links the page preview to the rest of the editor in three ways. A static method tells the
 * preview's inline-editing script, through a JSON message, that a layout container was started or
 * removed. UIContextChangePreventer keeps a flag for unsaved changes: while it is false,
 * CheckNotifyChangeAllowed asks the user before the UI context may change, and each call to
 * SetChangeAllowed schedules a main-form UI refresh. PlaceholderReplacer fills the preview's HTML
 * template with project and folder statistics and the current skin's stylesheet.
 */
namespace NorvoFen.Main.Main.RightPreviewing.Helper {

    #region Using Directives

    using System;
    using System.Windows.Forms;

    using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.App;
    using NorvoFen.Main.Main.LeftPageSection;
    using NorvoFen.Main.Main.MainWindow.Core;
    using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;
    using NorvoFen.Main.Tools;
    using NorvoFen.Main.Tools.Idle;
    using NorvoFen.RuntimeBase.Configuration;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using Newtonsoft.Json;
    using EltaTor.Common.IO;
    using EltaTor.WinForms.Common;
    using NorvoFen.BackendRuntime.Code;
    using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
    using EltaTor.Logging;

    #endregion

    public static class PreviewingHelper {

        /// <summary>
        /// When the container is missing or its ID is not positive, the just-deleted container's ID
        /// is also sent as containerId. For example, a null container and a deleted ID of 7 give
        /// containerId 7 and justDeletedContainerId 7, while both missing give 0 and 0. The
        /// paragraph must not be null, because its ID is read directly.
        /// </summary>
        public static void CoreNotifyContainerOnOffChangedToLayoutInlineEditing(bool isNewContainerStart, WebContainer container, WebParagraph paragraph, WebContainer justDeletedContainer) {
            int containerId = container?.ID ?? 0;
            int justDeletedContainerId = justDeletedContainer?.ID ?? 0;
            if (containerId <= 0 && justDeletedContainerId > 0) {
                containerId = justDeletedContainerId;
            }

            // The message is an indented JSON object whose function field is "startContainer" when
            // isNewContainerStart is true and "removeContainer" otherwise. It becomes the argument
            // of the script's layoutUIContainerChanged notification.
            string containerAndParagraphId = JsonConvert.SerializeObject(new {
                function = isNewContainerStart==true ? "startContainer" : "removeContainer",
                containerId = containerId,
                justDeletedContainerId = justDeletedContainerId,
                paragraphId = paragraph.ID
            }, Newtonsoft.Json.Formatting.Indented);
            PreviewJavaScriptCaller.NotifyInlineEditingScript("layoutUIContainerChanged", containerAndParagraphId);
        }

    }

    /// <summary>
    /// Holds the flag that decides whether the UI context may change without asking. It starts as
    /// true and is changed either by SetChangeAllowed or, after the user agrees to discard, by
    /// CheckNotifyChangeAllowed.
    /// </summary>
    public sealed class UIContextChangePreventer {

        /// <summary>
        /// Owner of the discard dialog and target of the SyncInvoke call that shows it.
        /// </summary>
        private readonly MainForm _mainForm;

        public bool ChangeAllowed { get; private set; } = true;

        public UIContextChangePreventer(MainForm mainForm) {
            _mainForm = mainForm;
        }

        /// <summary>
        /// Set to <c>true</c> means that all changes they occur on the PageContent control
        /// will be ignored and do <i>not</i> trigger a save query.
        /// </summary>
        /// <param name="changeAllowed"></param>
        public void SetChangeAllowed(bool changeAllowed) {
            ChangeAllowed = changeAllowed;

            // The refresh goes to the application's main form, not to _mainForm. It is queued as
            // an idle action, and that action starts a zero-delay GuiTimer whose callback calls
            // PerformUpdateUI, so PerformUpdateUI is not called within this method.
            IIdleQueueProcessor iqp = (IIdleQueueProcessor)MainHost.Instance.ApplicationContext.MainForm;
            iqp.Enqueue(new IdleQueueAction(() => {

                _ = new GuiTimer(GuiTimer.ZeroDelay, null, () => {
                    MainForm mainForm = (MainForm)iqp;

                    mainForm.PerformUpdateUI(null);
                });
            }));
        }

        /// <summary>
        /// Checks whether a change is allowed, otherwise asks the user whether to discard the unsaved changes.
        /// </summary>
        /// <param name="throwIfCannot">Set to <c>false</c> to avoid exceptions. Leading directly to interruption of any caller.</param>
        /// <returns>Returns <c>true</c> if change is allowed.</returns>
        public bool CheckNotifyChangeAllowed(bool throwIfCannot = true) {
            if (ChangeAllowed == true) {
                return true;
            } else {
                // dr starts as Yes, and every dialog result other than No is treated as permission
                // to discard.
                DialogResult dr = DialogResult.Yes;
                // The dialog is shown through FormHelper.SyncInvoke on _mainForm, and its answer
                // is read only after that call returns. The second button, labelled as cancel, is
                // the default.
                FormHelper.SyncInvoke(_mainForm, new Action(() => {
                    dr = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                        Owner = _mainForm,
                        Text = "Sie haben nicht gespeicherte Änderungen. Möchten Sie diese wirklich verwerfen?",
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }.SetButtonText(DialogResult.Yes, "Änderungen verwerfen")
                        .SetButtonText(DialogResult.No, "Abbrechen"));
                }));
                // A refusal either returns false or throws a SilentException, depending on
                // throwIfCannot. The flag stays false, so the next call asks again.
                if (dr == DialogResult.No) {
                    if (!throwIfCannot) {
                        return false;
                    } else {
                        throw new SilentException("Verwerfen der Änderungen wurde abgebrochen.");
                    }
                } else {
                    // Agreeing sets the flag to true, so later checks pass without asking until it
                    // is cleared again. Unlike SetChangeAllowed, this path queues no UI refresh.
                    ChangeAllowed = true;
                    return true;
                }
            }
        }

    }

    /// <summary>
    /// Placeholders are plain-text markers in braces, replaced by plain string replacement one
    /// after another. A marker absent from the template has no effect, and every occurrence of a
    /// present marker is replaced.
    /// </summary>
    public static class PlaceholderReplacer {

        /// <summary>
        /// If the template is null or empty, or the project is not loaded, only the stylesheet
        /// marker is handled. Otherwise backend URL placeholders are expanded first, the folder is
        /// taken from the tree selection, the statistics placeholders are filled, and the
        /// stylesheet is inserted last. When the template is non-empty, MainHost.Instance.Project
        /// must not be null, because IsLoaded is read before any check.
        /// </summary>
        public static string ReplaceHtmlPlaceholders(ExtendedPageTreeSelectionInformation selectionInformation, string html) {
            WebProject project = MainHost.Instance.Project;
            if (string.IsNullOrEmpty(html) || !project.IsLoaded)
                return replaceCss(html);

            html = BackendHelper.ExpandBackendUrlPlaceholder(html);

            WebProjectFolder projectFolder;
            // A page selection uses the page's own folder. External links and an empty selection
            // give a null folder, which makes the folder placeholders fall back to project values.
            // Any other mode throws ZpMainException.
            switch (selectionInformation.SelectionMode) {
            case TreeSelectionMode.ProjectFolder:
                projectFolder = selectionInformation.ProjectFolder;
                break;
            case TreeSelectionMode.Page:
                projectFolder = selectionInformation.Page.ProjectFolder;
                break;
            case TreeSelectionMode.ExternalLink:
            case TreeSelectionMode.None:
                projectFolder = null;
                break;
            default:
                throw new ZpMainException($"Unexpected selection mode „{selectionInformation.SelectionMode}“.");
            }

            return replaceCss(doReplaceHtmlPlaceholders(html, project, projectFolder));
        }

        private static string replaceCss(string html) {
            return string.IsNullOrEmpty(html) ? html : html.Replace(
                "/*{CSS}*/",
                ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainFormResourcesHolder.InternalPreviewStylesCss);
        }

        /// <summary>
        /// Project statistics are built once per call, and the folder's statistics come from its
        /// Statistics property. Every count becomes 0 when its source is null.
        /// </summary>
        private static string doReplaceHtmlPlaceholders(string html, WebProject webProject, WebProjectFolder projectFolder) {
            WebProjectStatistics webProjectStatistics = webProject == null ? null : new WebProjectStatistics(webProject);
            WebProjectFolderStatistics folderStatistics = projectFolder?.Statistics;

            html = html.Replace("{WebProject.Name}", webProject == null ? string.Empty : webProject.SettingsGeneral.Title);
            html = html.Replace("{WebProject.TotalPagesCount}", Convert.ToString(webProjectStatistics?.TotalPagesCount ?? 0));
            html = html.Replace("{WebProject.ActivePagesCount}", Convert.ToString(webProjectStatistics?.ActivePagesCount ?? 0));
            html = html.Replace("{WebProject.InactivePagesCount}", Convert.ToString(webProjectStatistics?.InactivePagesCount ?? 0));
            html = html.Replace("{WebProject.ImageAssetsCount}", Convert.ToString(webProjectStatistics?.ImageAssetsCount ?? 0));
            html = html.Replace("{WebProject.FileAssetsCount}", Convert.ToString(webProjectStatistics?.FileAssetsCount ?? 0));

            // Example: with an external link selected the folder is null, so {ProjectFolder.Name}
            // and {WebProjectOrProjectFolder.Name} both get the project title,
            // {ProjectFolder.ObjectID} gets the encoded empty string, and the folder counts become
            // "0".
            string projectFolderNameOrProjectName = projectFolder?.Name;
            if (string.IsNullOrEmpty(projectFolderNameOrProjectName))
                projectFolderNameOrProjectName = webProject == null ? string.Empty : webProject.SettingsGeneral.Title;
            html = html.Replace("{ProjectFolder.Name}", projectFolderNameOrProjectName);
            html = html.Replace("{WebProjectOrProjectFolder.Name}", projectFolderNameOrProjectName);
            html = html.Replace("{ProjectFolder.ObjectID}", ProducerPathHelper.UrlEncode(projectFolder == null ? string.Empty : projectFolder.ObjectID));
            html = html.Replace("{ProjectFolder.TotalPagesCount}", Convert.ToString(folderStatistics?.TotalPagesCount ?? 0));
            html = html.Replace("{ProjectFolder.ActivePagesCount}", Convert.ToString(folderStatistics?.ActivePagesCount ?? 0));
            html = html.Replace("{ProjectFolder.InactivePagesCount}", Convert.ToString(folderStatistics?.InactivePagesCount ?? 0));
            // A date at or below DateTime.MinValue counts as never set and is replaced by the
            // never-published or never-modified resource text. Folder dates are shown only as a
            // formatted date and time.
            if (folderStatistics == null || folderStatistics.LastPublishedDate <= DateTime.MinValue)
                html = html.Replace("{ProjectFolder.LastPublishedDate}", Properties.Resources.Str_UIMain_NeverPublished);
            else
                html = html.Replace("{ProjectFolder.LastPublishedDate}", ProducerStringHelper.FormatDateAndTime(folderStatistics.LastPublishedDate));
            if (folderStatistics == null || folderStatistics.LastModifiedDate <= DateTime.MinValue)
                html = html.Replace("{ProjectFolder.LastModifiedDate}", Properties.Resources.Str_UIMain_NeverModified);
            else
                html = html.Replace("{ProjectFolder.LastModifiedDate}", ProducerStringHelper.FormatDateAndTime(folderStatistics.LastModifiedDate));

            // Project dates are shown as relative "ago" text followed by the formatted date and
            // time in parentheses.
            if (webProjectStatistics == null || webProjectStatistics.LastPublishedDate <= DateTime.MinValue)
                html = html.Replace("{WebProject.LastPublishedDate}", Properties.Resources.Str_UIMain_NeverPublished);
            else
                html = html.Replace("{WebProject.LastPublishedDate}", FormattingHelperLanguageAware.FormatAgo(webProjectStatistics.LastPublishedDate, true) + " (" + ProducerStringHelper.FormatDateAndTime(webProjectStatistics.LastPublishedDate) + ")");
            if (webProjectStatistics == null || webProjectStatistics.LastModifiedDate <= DateTime.MinValue)
                html = html.Replace("{WebProject.LastModifiedDate}", Properties.Resources.Str_UIMain_NeverModified);
            else
                html = html.Replace("{WebProject.LastModifiedDate}", FormattingHelperLanguageAware.FormatAgo(webProjectStatistics.LastModifiedDate, true) + " (" + ProducerStringHelper.FormatDateAndTime(webProjectStatistics.LastModifiedDate) + ")");

            // The finished text passes through LogCentral.ExpandFilePathMacros as the last step,
            // before the caller inserts the stylesheet.
            return LogCentral.ExpandFilePathMacros(html);
        }

    }
}
