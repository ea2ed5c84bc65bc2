/*
 * Result of a color pick: a success flag and the chosen color as a string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingPickColorResultApiModel
    {
        /// <summary>Success.</summary>
        public bool Success { get; set; }

        /// <summary>Color.</summary>
        public string Color { get; set; }
    }
}
