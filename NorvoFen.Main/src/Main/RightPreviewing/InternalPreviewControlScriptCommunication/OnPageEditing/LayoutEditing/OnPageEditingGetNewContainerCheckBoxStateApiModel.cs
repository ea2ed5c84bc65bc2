/*
 * Request model whose JSON "id" field is bound to the ID of the paragraph whose checkbox state is
 * asked for.
 */
using Newtonsoft.Json;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

internal sealed class OnPageEditingGetNewContainerCheckBoxStateApiModel
{
    [JsonProperty("id")]
    public int ParagraphID
    {
        get;
        set;
    }
}
