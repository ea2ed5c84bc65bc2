/*
 * Request to switch page editing mode on or off.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingSetEditingModeApiModel
{
    public bool Activate {get;set;}
}
