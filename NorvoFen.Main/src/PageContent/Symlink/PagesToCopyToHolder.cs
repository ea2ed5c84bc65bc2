/*
 * Tracks, per page ID, whether a page started out selected and whether it is selected now, and
 * turns the difference into lists of pages to add to and remove from. SetAllPageIDsToSelect seeds
 * the starting selection, WantCopy changes it, and TakeSnapshot returns both lists. For example,
 * seeding [1, 2], then calling WantCopy(2, false) and WantCopy(5, true), gives adds [5] and
 * removes [2].
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBase.Collections;

namespace NorvoFen.Main.PageContent.Symlink
{
    public sealed class PagesToCopyToHolder
    {
        private readonly List<PageToCopyToInfo> _pageInfos = new List<PageToCopyToInfo>();

        public bool WantCopy(int id)
        {
            // Returns false for an unknown ID as well as for an unchecked one.
            return _pageInfos.Any(p => p.PageID == id && p.IsChecked);
        }

        public void WantCopy(int id, bool want)
        {
            var info = _pageInfos.FirstOrDefault(p => p.PageID == id);
            // An unknown ID gets an entry that did not start selected, so checking it marks an
            // addition and unchecking it marks nothing.
            if (info == null)
            {
                info = new PageToCopyToInfo()
                {
                    PageID = id,
                    DoesInitiallyContain = false,
                };
                _pageInfos.Add(info);
            }
            info.IsChecked = want;
        }

        public PagesToCopyToHolderSnapshot TakeSnapshot()
        {
            return new PagesToCopyToHolderSnapshot()
            {
                AddIDs = GetAllPageIDsToAddTo(),
                RemoveIDs = GetAllPageIDsToRemoveFrom(),
            };
        }

        public int[] GetAllPageIDsToRemoveFrom()
        {
            // Only pages that started selected and are now unchecked.
            return _pageInfos.Where(p => !p.IsChecked && p.DoesInitiallyContain).Select(p => p.PageID).ToArray();
        }

        public int[] GetAllPageIDsToAddTo()
        {
            // Only pages that are checked now but did not start selected.
            return _pageInfos.Where(p => p.IsChecked && !p.DoesInitiallyContain).Select(p => p.PageID).ToArray();
        }

        public void SetAllPageIDsToSelect(IEnumerable<int> ids)
        {
            // Replaces all earlier state, and every seeded page starts checked, so a snapshot
            // taken right after seeding has both lists empty.
            _pageInfos.Clear();
            _pageInfos.AddRange(ids.Select(id => new PageToCopyToInfo() { PageID = id, IsChecked = true, DoesInitiallyContain = true }));
        }
    }
}
