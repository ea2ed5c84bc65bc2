/*
 * Options for ContainerDeleteController.DeleteContainers. Both default to true, so a new instance
 * asks the user first and notifies the recycler before each delete.
 */
namespace NorvoFen.Main.Main.ContentOperations.Container.Delete
{
    internal sealed class ContainerDeleteInformation
    {
        // ==========================================================
        //  Properties
        // ==========================================================

        public bool WantConfirm { get; set; } = true;

        public bool WantRecycler { get; set; } = true;
    }
}
