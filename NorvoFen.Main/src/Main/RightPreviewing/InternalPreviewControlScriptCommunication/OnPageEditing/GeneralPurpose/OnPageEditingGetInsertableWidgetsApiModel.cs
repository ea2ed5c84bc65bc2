/*
 * An empty request model for getting insertable widgets; it binds no input fields.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingGetInsertableWidgetsApiModel
    {
    }
}
