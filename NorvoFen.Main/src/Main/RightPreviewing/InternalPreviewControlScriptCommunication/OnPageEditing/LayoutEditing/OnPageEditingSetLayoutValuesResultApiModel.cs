namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing
{
    /// <summary>
    /// API-Model for OnPageEditingSetLayoutValuesResult event args.
    /// </summary>
    internal sealed class OnPageEditingSetLayoutValuesResultApiModel
    {
        /// <summary>
        /// Placeholder value only; no member of this result model carries layout data yet.
        /// </summary>
        public int Todo { get; set; }
    }
}
