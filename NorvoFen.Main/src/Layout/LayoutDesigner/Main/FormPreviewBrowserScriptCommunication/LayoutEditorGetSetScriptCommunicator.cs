/*
 * Answers the two calls page script can make. "getUniqueZpLeEl" returns JSON that groups the
 * ZpLeEls of the working layout's preview elements by area name. "changeLayoutUI" parses its
 * argument as a JSON object and hands it to the full editor on the form's thread. Any other
 * function name, including null, throws UnhandledHostApiCallException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowserScriptCommunication
{
    internal sealed class LayoutEditorGetSetScriptCommunicator
    {
        private readonly LayoutDesignerMainForm _owner;

        public LayoutEditorGetSetScriptCommunicator(LayoutDesignerMainForm owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The match is case-sensitive, and key is used only by changeLayoutUI.
        /// </summary>
        public string? DispatchScriptCall(string? function, string? key)
        {
            switch (function)
            {
                case "getUniqueZpLeEl":
                    return handleGetUniqueZpLeEl();

                case "changeLayoutUI":
                    handleChangeLayoutUI(key);
                    return null;

                default:
                    throw new UnhandledHostApiCallException(function);
            }
        }

        private void handleChangeLayoutUI(string? key)
        {
            // Parsing happens on the calling thread, so malformed JSON throws here and reaches the
            // bound object's logging rather than the UI thread.
            var json = JObject.Parse(key);

            // Asynchronous, so the script call returns null without waiting for the editor to
            // apply the change.
            FormHelper.SyncOrAsyncInvoke(_owner, AsyncMode.Async, () =>
            {
                _owner.Information.GuiInfo.FullEditorTyped.NotifyChangeLayoutUI(json);
            });
        }

        private string? handleGetUniqueZpLeEl()
        {
            var configuration = _owner.Information.EditingContext.WorkingCopyOfLayout.Value.Configuration;
            
            // Items whose PreviewElements is null add nothing, because they are replaced by an
            // empty array.
            var elements = configuration.GetAllItems(LayoutElementVisibility.VisibleAndReadonlyFolders, false)
                .SelectMany(i => i.PreviewElements ?? Array.Empty<LayoutConfigurationItemPreviewElement>())
                .ToList();

            var groups = new List<Group>();

            // ReSharper disable ReturnTypeCanBeNotNullable

            elements.ForEach(element =>
            {
                // An element joins one group per area name. Names are matched case-insensitively,
                // and the first spelling seen becomes the group's areaName. For example, areas
                // ["Head","head"] with ZpLeEls {x} give a single group "Head" with [x].
                if (element.AreaNames != null && element.AreaNames.Any())
                {
                    element.AreaNames.ForEach(an =>
                    {
                        var group = groups.FirstOrDefault(g => g.areaName.EqualsNoCase(an));
                        if (group == null)
                        {
                            group = new Group
                            {
                                areaName = an
                            };

                            groups.Add(group);
                        }

                        // The HashSet drops duplicate ZpLeEls across the elements merged into a
                        // group.
                        group.zpLeEls.UnionWith(element.ZpLeEls);
                    });
                }
                else
                {
                    // Elements without area names share one group whose areaName is null. An area
                    // name that is an empty string would match this group too.
                    var group = groups.FirstOrDefault(g => string.IsNullOrEmpty(g.areaName));
                    if (group == null)
                    {
                        group = new Group();

                        groups.Add(group);
                    }

                    group.zpLeEls.UnionWith(element.ZpLeEls);
                }
            });

            // ReSharper restore ReturnTypeCanBeNotNullable

            var r = JsonConvert.SerializeObject(groups);

            return r;
        }

        /// <summary>
        /// Each group pairs one area name with its set of ZpLeEls.
        /// </summary>
        private sealed class Group
        {
            public string? areaName { get; set; }
            public HashSet<string> zpLeEls { get; } = new();
        }
    }
}
