/*
 * Empty request payload for adding more fonts; it carries no fields.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingInsertMoreFontsApiModel
{
}
