/*
 * Records the page IDs to add to and remove from, and compares two such records. IsSameAs treats
 * null and empty records as equal and a pair with one empty side as different. Otherwise it
 * compares the add arrays and then the remove arrays, each by length and then by membership, so
 * order within an array does not matter.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NorvoFen.RuntimeBase.Collections;

namespace NorvoFen.Main.PageContent.Symlink
{
    [DebuggerDisplay("Added = {AddIDs}, removed = {RemoveIDs}")]
    public sealed class PagesToCopyToHolderSnapshot
    {
        public int[] AddIDs { get; set; }
        public int[] RemoveIDs { get; set; }
    }

    public static class PagesToCopyToHolderSnapshotExtensions
    {
        private static bool IsEmpty(this PagesToCopyToHolderSnapshot s)
        {
            // A null snapshot, or one whose two arrays are both null or empty, counts as empty.
            return (s == null) || (((s.RemoveIDs == null) || s.RemoveIDs.Length == 0) && ((s.AddIDs == null) || s.AddIDs.Length == 0));
        }

        public static bool IsSameAs(this PagesToCopyToHolderSnapshot me, PagesToCopyToHolderSnapshot other)
        {
            if ((me == null || me.IsEmpty()) && (other == null || other.IsEmpty()))
            {
                return true;
            }
            else if(me == null || me.IsEmpty() || other == null || other.IsEmpty())
            {
                return false;
            }

            // Null arrays are read as empty ones, so a null AddIDs and an empty one compare equal.
            var addIDs = me.AddIDs ?? new int[] {};
            var otherAddIDs = other.AddIDs ?? new int[] {};
            // Lengths are checked before membership; [3, 5] and [5, 3] pass both checks and count
            // as the same.
            if(addIDs.Length != otherAddIDs.Length) return false;
            if (!areListsSame(addIDs, otherAddIDs)) return false;

            var removeIDs = me.RemoveIDs ?? new int[] {};
            var otherRemoveIDs = other.RemoveIDs ?? new int[] {};
            if (removeIDs.Length != otherRemoveIDs.Length) return false;
            if (!areListsSame(removeIDs, otherRemoveIDs)) return false;

            return true;
        }

        private static bool areListsSame(IEnumerable<int> a, IEnumerable<int> b)
        {
            // Collects the elements of a that match no element of b; each element scans all of b.
            var x = a.Where(p => b.All(l => p != l));
            return x.None();
        }
    }
}
