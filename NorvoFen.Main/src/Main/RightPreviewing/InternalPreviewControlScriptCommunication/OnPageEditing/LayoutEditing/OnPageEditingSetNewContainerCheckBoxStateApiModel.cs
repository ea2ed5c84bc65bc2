/*
 * Request model for setting the new-container checkbox, read from JSON whose "id" field names the
 * paragraph and whose "checked" field gives the wanted state.
 */
using Newtonsoft.Json;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

internal sealed class OnPageEditingSetNewContainerCheckBoxStateApiModel
{
    [JsonProperty("id")]
    public int ParagraphID
    {
        get;
        set;
    }

    [JsonProperty("checked")]
    public bool IsChecked
    {
        get;
        set;
    }
}
