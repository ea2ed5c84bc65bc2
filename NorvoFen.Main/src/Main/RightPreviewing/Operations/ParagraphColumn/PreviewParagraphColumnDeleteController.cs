/*
 * Deletes one paragraph column addressed from the preview and then notifies the inline-editing
 * script in the preview. The column is looked up by ID, checked for existence, and passed to
 * ParagraphColumnDeleteController. Only a WasDeleted result leads on: a thread-pool work item is
 * queued that serializes the column's data to JSON and sends it as pageContentChanged, and the
 * owner's UI is refreshed. The flow matches the paragraph delete controller, with a column-delete
 * tag and an extra paragraphId field.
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
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Delete;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.ParagraphColumn
{
    internal sealed class PreviewParagraphColumnDeleteController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphColumnDeleteController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Löscht den WebParagraphColumn mit der gegebenen ID.
        /// </summary>
        public void DeleteParagraphColumn(int paragraphColumnID)
        {
            WebProject project = AppHost.MainHost.Instance.Project;
            WebParagraphColumn column = project.ParagraphColumnManager.GetParagraphColumnByID(paragraphColumnID);
            // Throws ZpMainException for an unknown ID, so none of the steps below run in that
            // case.
            PreviewParagraphColumnCutController.CheckParagraphColumnExists(paragraphColumnID, column);
            // The second argument to DeleteParagraphColumns is null; a DeleteResult other than
            // WasDeleted skips the notification and the refresh alike.
            if (column != null && new ParagraphColumnDeleteController(_owner).DeleteParagraphColumns(new[] { column }, null).DeleteResult == ParagraphColumnDeleteResult.WasDeleted)
            {
                // Queued rather than run inline, so the UI refresh below does not wait for the
                // JSON work; the closure holds the column object, whose properties are read when
                // the item runs.
                ThreadPoolManager.Instance.QueueWorkItem("Generierung der Seite nach Column-Löschen.", (a) =>
                {
                    // Value keys are lowercased with the invariant culture, so keys that differ
                    // only in case map to the same key; paragraphId links the column to its parent
                    // paragraph.
                    Dictionary<string, object> result = new Dictionary<string, object>
                                                        {
                                                            {"kind", "column-delete"},
                                                            {"columnId", column.ID},
                                                            {"areaName", column.AreaName},
                                                            {"orderPosition", column.OrderPosition},
                                                            {"pageId", column.PageID},
                                                            {"containerId", column.ContainerID},
                                                            {"paragraphId", column.ParagraphID},
                                                            {"cssClass", column.CssClass},
                                                            {"inlineCss", column.InlineCss},
                                                            {"values", column.Values.Select(kvp => new KeyValuePair<string, object>(kvp.Key.ToLowerInvariant(), kvp.Value)).ToDictionary()},
                                                        };

                    // The payload goes out as an indented JSON string under the same
                    // pageContentChanged event name that the paragraph delete uses.
                    string jsonString = JsonConvert.SerializeObject(result, Formatting.Indented);
                    PreviewJavaScriptCaller.NotifyInlineEditingScript("pageContentChanged", jsonString);
                });

                _owner.PerformUpdateUI(null);
            }
        }
    }
}
