/*
 * Result model whose IsActive flag reports the state of editing mode.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingSetEditingModeResultApiModel
    {
        public bool IsActive { get; set; }
    }
}
