/*
 * Request model whose Activate flag asks for editing mode to be switched on or off.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingSetEditingModeApiModel
    {
        public bool Activate { get; set; }
    }
}
