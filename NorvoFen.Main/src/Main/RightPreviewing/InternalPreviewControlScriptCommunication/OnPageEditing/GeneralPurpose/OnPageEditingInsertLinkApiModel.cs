/*
 * Request model for inserting a link. It carries ForbiddenPageID, a set of flags that switch
 * individual link options on or off, and the link's current URL, target, no-follow setting and
 * extra HTML attributes.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingInsertLinkApiModel
    {
        public int ForbiddenPageID { get; set; }
        /// <summary>
        /// These flags are nullable, so an omitted JSON property stays null and can be told apart
        /// from an explicit false.
        /// </summary>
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

        /// <summary>
        /// NoFollow is nullable in this request but a plain bool in the link result model.
        /// </summary>
        public string Url { get; set; }
        public string Target { get; set; }
        public bool? NoFollow { get; set; }
        public string AdditionalHtmlAttributes { get; set; }
    }
}
