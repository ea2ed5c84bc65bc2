/*
 * Reports whether page editing mode is active after the switch.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingSetEditingModeResultApiModel
{
    public bool IsActive {get;set;}
}
