namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing
{
    /// <summary>
    /// API-Model for OnPageEditingGetLayoutValuesResult event args.
    /// </summary>
    internal sealed class OnPageEditingGetLayoutValuesResultApiModel
    {
        /// <summary>
        /// Placeholder value only; no member of this result model carries layout data yet.
        /// </summary>
        public int Todo { get; set; }
    }
}
