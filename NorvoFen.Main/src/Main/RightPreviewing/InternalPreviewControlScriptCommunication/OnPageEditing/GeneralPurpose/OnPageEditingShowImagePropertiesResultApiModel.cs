namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingShowImagePropertiesResult event args.
    /// </summary>
    internal sealed class OnPageEditingShowImagePropertiesResultApiModel
    {
        /// <summary>
        /// True when the image properties dialog was closed with OK.
        /// </summary>
        public bool ClosedWithOK { get; set; }
    }
}
