/*
 * Carries the result of a link insertion as settable properties, and nothing here validates or
 * links the values.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingInsertLinkResultApiModel
{
    public string Url { get; set; }
    public string UrlObjectIdFull { get; set; }
    public string UrlObjectIdPath { get; set; }
    public string Target { get; set; }
    /// <summary>
    /// These booleans default to false, and nothing ties them to Target or Url.
    /// </summary>
    public bool NoFollow { get; set; }
    public bool NewWindow { get; set; }
    public string AdditionalHtmlAttributes { get; set; }
    public bool ClosedWithNoUrl { get; set; }
    public string VisualName { get; set; }
}
