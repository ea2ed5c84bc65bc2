/*
 * Result model for the new-container checkbox, reporting whether it is checked and enabled; both
 * flags default to false.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

internal sealed class OnPageEditingGetNewContainerCheckBoxStateResultApiModel
{
    public bool IsChecked
    {
        get;
        set;
    }
    public bool IsEnabled
    {
        get;
        set;
    }
}
