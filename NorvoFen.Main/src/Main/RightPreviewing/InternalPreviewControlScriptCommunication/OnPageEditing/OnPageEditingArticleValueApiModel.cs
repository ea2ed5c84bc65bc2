/*
 * One article field as exchanged with the page-editing script: key, value as text, and field type.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingArticleValueApiModel
{
    public string Name { get; set; }
    public string Value { get; set; }
    public string FieldType { get; set; }
}
