/*
 * Result of a color selection: whether it succeeded and the selected color as a string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingSelectColorResultApiModel
    {
        /// <summary>Success.</summary>
        public bool Success { get; set; }

        /// <summary>Color.</summary>
        public string Color { get; set; }
    }
}
