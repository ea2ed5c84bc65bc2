/*
 * Request model for getting layout UI settings, holding one integer property.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

internal sealed class OnPageEditingGetLayoutUiSettingsApiModel
{
    public int Todo
    {
        get;
        set;
    }
}
