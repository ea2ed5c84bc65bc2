namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingEditImage event args.
    /// </summary>
    internal sealed class OnPageEditingEditImageApiModel
    {
        /// <summary>Image oid.</summary>
        public string ImageOid { get; set; }
    }
}
