namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingShowPageGoogleProperties event args.
    /// </summary>
    internal sealed class OnPageEditingShowPageGooglePropertiesApiModel
    {
        /// <summary>Page id.</summary>
        public int Id { get; set; }
    }
}
