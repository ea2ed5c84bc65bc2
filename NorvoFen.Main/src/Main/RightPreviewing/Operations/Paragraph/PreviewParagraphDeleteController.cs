/*
 * Deletes one paragraph addressed from the preview and, after a confirmed deletion, notifies the
 * preview's inline-editing script. The paragraph is looked up by ID, checked, and passed to
 * ParagraphDeleteController. Only a WasDeleted result leads on: a thread-pool work item is queued
 * that serializes the paragraph's data to JSON and sends it as a pageContentChanged notification,
 * and the owner's UI is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;

using MoreLinq;

using Newtonsoft.Json;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Delete;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphDeleteController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphDeleteController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary />
        /// <param name="paragraphID"></param>
        public void DeleteParagraph(int paragraphID)
        {
            WebProject project = AppHost.MainHost.Instance.Project;
            WebParagraph paragraph = project.ParagraphManager.GetParagraphByID(paragraphID);
            // Throws ZpMainException for an unknown ID, so nothing below runs in that case.
            PreviewParagraphCutController.CheckParagraphExists(paragraphID, paragraph);

            // The second argument to DeleteParagraphs is passed as null; any DeleteResult other
            // than WasDeleted skips both the notification and the UI refresh.
            if (paragraph != null && new ParagraphDeleteController(_owner).DeleteParagraphs(new[] { paragraph }, null).DeleteResult == ParagraphDeleteResult.WasDeleted)
            {
                // The work item runs later on a pool thread, so the UI refresh below does not wait
                // for it; the closure keeps the paragraph object, whose properties are read when
                // the item runs, after the deletion.
                ThreadPoolManager.Instance.QueueWorkItem("Generierung der Seite nach Paragraph-Löschen.", (a) =>
                {
                    // The keys of Values are lowercased with the invariant culture, so two keys
                    // that differ only in case map to the same key; kind carries the fixed tag
                    // paragraph-delete.
                    Dictionary<string, object> result = new Dictionary<string, object>
                                                        {
                                                            {"kind", "paragraph-delete"},
                                                            {"paragraphId", paragraph.ID},
                                                            {"areaName", paragraph.AreaName},
                                                            {"orderPosition", paragraph.OrderPosition},
                                                            {"pageId", paragraph.PageID},
                                                            {"containerId", paragraph.ContainerID},
                                                            {"cssClass", paragraph.CssClass},
                                                            {"inlineCss", paragraph.InlineCss},
                                                            {"values", paragraph.Values.Select(kvp => new KeyValuePair<string, object>(kvp.Key.ToLowerInvariant(), kvp.Value)).ToDictionary()},
                                                        };

                    // Indented formatting only adds whitespace; the resulting string is passed
                    // with the event name pageContentChanged.
                    string jsonString = JsonConvert.SerializeObject(result, Formatting.Indented);
                    PreviewJavaScriptCaller.NotifyInlineEditingScript("pageContentChanged", jsonString);
                });

                _owner.PerformUpdateUI(null);
            }
        }
    }
}
