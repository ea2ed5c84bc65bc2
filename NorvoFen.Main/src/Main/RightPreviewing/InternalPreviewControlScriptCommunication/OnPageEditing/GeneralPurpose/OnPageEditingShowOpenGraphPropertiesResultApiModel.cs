/*
 * Result of the Open Graph properties dialog: whether it closed with OK and whether the page needs
 * to be rebuilt.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingShowOpenGraphPropertiesResult event args.
    /// </summary>
    internal sealed class OnPageEditingShowOpenGraphPropertiesResultApiModel
    {
        public bool ClosedWithOK { get; set; }

        public bool NeedBuildPage { get; set; }
    }
}
