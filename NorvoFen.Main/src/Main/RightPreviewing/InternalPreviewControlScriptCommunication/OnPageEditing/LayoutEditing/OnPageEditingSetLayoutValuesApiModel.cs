namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing
{
    /// <summary>
    /// API-Model for OnPageEditingSetLayoutValues event args.
    /// </summary>
    internal sealed class OnPageEditingSetLayoutValuesApiModel
    {
        /// <summary>
        /// Placeholder value only; no member of this model carries layout data yet.
        /// </summary>
        public int Todo { get; set; }
    }
}
