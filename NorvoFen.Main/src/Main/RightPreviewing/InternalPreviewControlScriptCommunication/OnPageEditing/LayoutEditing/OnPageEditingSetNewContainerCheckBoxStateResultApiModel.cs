/*
 * Result model with no properties, so Newtonsoft serializes it as an empty object.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing;

internal sealed class OnPageEditingSetNewContainerCheckBoxStateResultApiModel
{
}
