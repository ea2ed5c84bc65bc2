namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingShowOpenGraphProperties event args.
    /// </summary>
    internal sealed class OnPageEditingShowOpenGraphPropertiesApiModel
    {
        /// <summary>Page id.</summary>
        public int Id { get; set; }
    }
}
