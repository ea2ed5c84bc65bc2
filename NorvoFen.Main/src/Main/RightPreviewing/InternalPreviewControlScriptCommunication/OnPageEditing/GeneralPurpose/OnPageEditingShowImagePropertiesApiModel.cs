namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingShowImageProperties event args.
    /// </summary>
    internal sealed class OnPageEditingShowImagePropertiesApiModel
    {
        /// <summary>
        /// Object id of the image whose properties are shown.
        /// </summary>
        public string ImageOid { get; set; }
    }
}
