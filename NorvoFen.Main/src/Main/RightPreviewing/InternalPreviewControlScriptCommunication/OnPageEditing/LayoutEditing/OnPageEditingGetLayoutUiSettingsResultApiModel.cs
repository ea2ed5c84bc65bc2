/*
 * Result model for layout UI settings; Data stays null unless assigned.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

internal sealed class OnPageEditingGetLayoutUiSettingsResultApiModel
{
    public object? Data
    {
        get;
        set;
    }
}
