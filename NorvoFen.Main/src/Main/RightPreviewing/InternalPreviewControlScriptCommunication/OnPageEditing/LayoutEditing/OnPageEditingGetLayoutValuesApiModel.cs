namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing
{
    /// <summary>
    /// API-Model for OnPageEditingGetLayoutValues event args.
    /// </summary>
    internal sealed class OnPageEditingGetLayoutValuesApiModel
    {
        /// <summary>
        /// Placeholder value only; no member of this request model carries layout data yet.
        /// </summary>
        public int Todo { get; set; }
    }
}
