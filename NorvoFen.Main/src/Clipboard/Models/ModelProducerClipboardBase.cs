using System.Linq;

namespace NorvoFen.Main.Clipboard.Models
{
    /// <summary>
    /// What the program puts on the Windows clipboard: the IDs of the copied or cut elements and
    /// the project they belong to (so another running instance can paste them), or the recycler
    /// folder of a deleted element that is restored by pasting.
    /// </summary>
    public abstract class ModelProducerClipboardBase
    {
        public int[] ElementIDs { get; set; } = new int[0];

        /// <summary>False for cut: the elements are moved when pasted into the same project.</summary>
        public bool IsCopy { get; set; }

        public bool IsFromRecycler { get; set; }

        public string RecyclerFolderPath { get; set; }

        /// <summary>The folder of the project the elements were copied from.</summary>
        public string SourceProjectFolderPath { get; set; }

        public bool HasElements => ElementIDs != null && ElementIDs.Length > 0;

        public int FirstElementID => HasElements ? ElementIDs.First() : 0;
    }
}
