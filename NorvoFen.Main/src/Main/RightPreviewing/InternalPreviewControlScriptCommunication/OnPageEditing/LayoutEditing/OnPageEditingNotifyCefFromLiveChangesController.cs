/*
 * Pushes the current layout values for an inline-editing selection to the preview's inline editing
 * script. It builds the values with CoreGetLayoutValuesResult, serializes them to indented JSON,
 * and sends that string under the event name "layoutUIValueChanged".
 */
using NorvoFen.Main.Main.LeftLayoutSection;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;
using Newtonsoft.Json;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

internal sealed class OnPageEditingNotifyCefFromLiveChangesController
{
    public void UpdateToLayoutInlineEditing(
        InlineEditingSelectionInformation info)
    {
        string resultStringified
            = JsonConvert.SerializeObject(
                OnPageEditingLayoutScriptCommunicatonImplementation.CoreGetLayoutValuesResult(info),
                Formatting.Indented);

        PreviewJavaScriptCaller.NotifyInlineEditingScript(
            "layoutUIValueChanged", resultStringified);
    }
}
