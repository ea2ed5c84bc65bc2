/*
 * Link dialog options sent by the script. Flags left null take defaults in ToEnterInformation:
 * most become true, while NoFollow, CanEnterMoreHtmlAttributes and HasNoLinkButton become false.
 * ForbiddenPageID is not nullable, so it is 0 when not set.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingInsertLinkApiModel
{
    public int ForbiddenPageID { get; set; }
    public bool? HasNoLinkButton { get; set; }
    public bool? CanEnterMoreHtmlAttributes { get; set; }
    public bool? CanEnterExternalUrl { get; set; }
    public bool? CanEnterNoFollow { get; set; }
    public bool? CanEnterLinkTarget { get; set; }
    public bool? CanSelectFileAssets { get; set; }
    public bool? CanSelectImageAssets { get; set; }
    public bool? CanSelectLinkAssets { get; set; }
    public bool? CanSelectArticles { get; set; }
    public bool? CanEnterAdditionalQueryString { get; set; }
    public bool? CanSelectPages { get; set; }
    public string Url { get; set; }
    public string Target { get; set; }
    public bool? NoFollow { get; set; }
    public string AdditionalHtmlAttributes { get; set; }
}
