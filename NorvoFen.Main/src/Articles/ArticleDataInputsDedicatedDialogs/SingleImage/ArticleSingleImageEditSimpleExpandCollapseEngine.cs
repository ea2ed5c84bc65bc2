/*
 * Collapses and expands groups of controls on a form, where a control joins a group by carrying
 * the group's name as its string Tag. InitializeGroups must run first. It records each group's
 * controls, its top Y, its height and the gap to the next group in ordinal name order, all
 * measured from the layout at that moment. Expanding or collapsing a group then shows or hides its
 * controls and moves every control of the groups after it, along with the form's height, by the
 * group's height plus that gap, either at once or through a transition built by TransitionHelper.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using Transitions;
    using NorvoFen.Main.Articles.ArticleDataInputs.Link;
    using SolsaRel.Skinning.CustomForm.Traversing;

    internal sealed class ArticleSingleImageEditSimpleExpandCollapseEngine
    {
        #region Fields

        private readonly Form _ownerForm;
        /// <summary>
        /// Held in ordinal name order once InitializeGroups has run; until then it is empty, so
        /// ExpandGroup and CollapseGroup fail in First.
        /// </summary>
        private GroupInfo[] _groups;

        #endregion

        #region Constructors and Destructors

        public ArticleSingleImageEditSimpleExpandCollapseEngine(Form ownerForm)
        {
            _ownerForm = ownerForm;
            _groups = new GroupInfo[0];
        }

        #endregion

        #region Public Methods and Operators

        public void InitializeGroups(params string[] groupNames)
        {
            List<ItemInfo> items = new List<ItemInfo>();

            ControlTraverserExtensions.Traverse(
                _ownerForm,
                new ControlTraverser(
                    traverseInfo =>
                    {
                        // The as-cast turns non-string Tags into null, so only controls whose Tag
                        // is a non-empty string equal to one of groupNames are collected.
                        string tagGroupName = traverseInfo.Control.Tag as string;
                        if (!string.IsNullOrEmpty(tagGroupName) && groupNames.Any(gn => gn == tagGroupName))
                        {
                            items.Add(
                                new ItemInfo
                                {
                                    GroupName = tagGroupName,
                                    Control = traverseInfo.Control,
                                    InitialY = traverseInfo.Control.Top
                                });
                        }
                    }),
                null);

            // Ordering by name, then by top, keeps each group's items in vertical order, and the
            // Where filter below keeps that order in every group's Items array.
            items.Sort(
                (x, y) =>
                {
                    int result = string.Compare(x.GroupName, y.GroupName, StringComparison.Ordinal);
                    if (result != 0)
                    {
                        return result;
                    }

                    return x.InitialY.CompareTo(y.InitialY);
                });

            List<GroupInfo> groups = new List<GroupInfo>();

            // One GroupInfo is made for each entry in groupNames, including a name that no control
            // carries.
            foreach (string groupName in groupNames)
            {
                string currentGroupName = groupName;

                GroupInfo group = new GroupInfo
                {
                    GroupName = currentGroupName,
                    Items = items.Where(i => i.GroupName == currentGroupName).ToArray(),
                    IsExpanded = true
                };

                // The group's vertical extent runs from the highest control top to the lowest
                // control bottom (top plus height).
                int minY = int.MaxValue;
                int maxY = int.MinValue;

                foreach (ItemInfo item in group.Items)
                {
                    minY = Math.Min(minY, item.InitialY);
                    maxY = Math.Max(maxY, item.InitialY + item.Control.Height);
                }

                // The +1 counts both edge rows: controls spanning top 100 with height 50 give maxY
                // 150, minY 100 and InitialHeight 51.
                group.InitialHeight = maxY - minY + 1;
                group.InitialY = minY;

                groups.Add(group);
            }

            // Groups are ordered by ordinal name, not by screen position, and this order decides
            // which groups count as following and so which ones move.
            groups.Sort((x, y) => string.CompareOrdinal(x.GroupName, y.GroupName));

            // The loop stops one short of the end, so the last group keeps DistanceToNextGroup at
            // its default of 0.
            for (int i = 0; i < groups.Count - 1; i++)
            {
                GroupInfo current = groups[i];
                GroupInfo next = groups[i + 1];

                // Example: a group at Y 100 with height 51, followed by one at Y 170, gives 170 -
                // 151 = 19.
                current.DistanceToNextGroup = next.InitialY - (current.InitialY + current.InitialHeight);
            }

            _groups = groups.ToArray();
        }

        public void ExpandOrCollapseGroup(string groupName, bool expand, Animate animate)
        {
            if (expand)
            {
                ExpandGroup(groupName, animate);
            }
            else
            {
                CollapseGroup(groupName, animate);
            }
        }

        public void ExpandGroup(string groupName, Animate animate)
        {
            // First throws InvalidOperationException for a name that was not passed to
            // InitializeGroups.
            GroupInfo thisGroup = _groups.First(g => string.Equals(g.GroupName, groupName, StringComparison.Ordinal));
            IEnumerable<GroupInfo> followingGroups = getFollowingGroups(groupName);

            // An already expanded group is left alone, so repeated calls never shift the controls
            // twice.
            if (!thisGroup.IsExpanded)
            {
                thisGroup.IsExpanded = true;

                // With the numbers above, delta is 51 + 19 = 70 pixels: the space the group took,
                // including the gap below it.
                int delta = thisGroup.InitialHeight + thisGroup.DistanceToNextGroup;

                if (animate == Animate.No)
                {
                    foreach (GroupInfo group in followingGroups)
                    {
                        foreach (ItemInfo item in group.Items)
                        {
                            item.Control.Top += delta;
                        }
                    }

                    _ownerForm.Height += delta;

                    // The group's own controls keep their Top values throughout, so showing them
                    // puts them back where they were measured.
                    foreach (ItemInfo item in thisGroup.Items)
                    {
                        item.Control.Visible = true;
                    }
                }
                else
                {
                    // Showing the controls is handed to the callback given to the transition
                    // instead of being done here.
                    Transition transition = TransitionHelper.CreateExpandCollapseTransition(
                        (sender, args) =>
                        {
                            foreach (ItemInfo item in thisGroup.Items)
                            {
                                item.Control.Visible = true;
                            }
                        });

                    // The target values are read from the current Height and Top, so they are
                    // fixed at the moment the transition is built.
                    TransitionHelper.Add(transition, _ownerForm, "Height", _ownerForm.Height + delta);

                    foreach (GroupInfo group in followingGroups)
                    {
                        foreach (ItemInfo item in group.Items)
                        {
                            TransitionHelper.Add(transition, item.Control, "Top", item.Control.Top + delta);
                        }
                    }

                    transition.run();
                }
            }
        }

        public void CollapseGroup(string groupName, Animate animate)
        {
            GroupInfo thisGroup = _groups.First(g => string.Equals(g.GroupName, groupName, StringComparison.Ordinal));
            IEnumerable<GroupInfo> followingGroups = getFollowingGroups(groupName);

            if (thisGroup.IsExpanded)
            {
                thisGroup.IsExpanded = false;

                // InitialHeight and DistanceToNextGroup never change after InitializeGroups, so
                // this delta undoes the one added by ExpandGroup exactly.
                int delta = thisGroup.InitialHeight + thisGroup.DistanceToNextGroup;

                if (animate == Animate.No)
                {
                    foreach (GroupInfo group in followingGroups)
                    {
                        foreach (ItemInfo item in group.Items)
                        {
                            item.Control.Top -= delta;
                        }
                    }

                    _ownerForm.Height -= delta;

                    foreach (ItemInfo item in thisGroup.Items)
                    {
                        item.Control.Visible = false;
                    }
                }
                else
                {
                    // Hiding the controls is handed to the transition's callback, the mirror of
                    // ExpandGroup.
                    Transition transition = TransitionHelper.CreateExpandCollapseTransition(
                        (sender, args) =>
                        {
                            foreach (ItemInfo item in thisGroup.Items)
                            {
                                item.Control.Visible = false;
                            }
                        });

                    // The form shrinks and the following controls move up by the same delta, with
                    // targets computed from the current values.
                    TransitionHelper.Add(transition, _ownerForm, "Height", _ownerForm.Height - delta);

                    foreach (GroupInfo group in followingGroups)
                    {
                        foreach (ItemInfo item in group.Items)
                        {
                            TransitionHelper.Add(transition, item.Control, "Top", item.Control.Top - delta);
                        }
                    }

                    transition.run();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the groups after the first one named groupName in _groups order. An unknown name
        /// yields an empty array.
        /// </summary>
        private IEnumerable<GroupInfo> getFollowingGroups(string groupName)
        {
            List<GroupInfo> result = new List<GroupInfo>();
            bool found = false;

            foreach (GroupInfo group in _groups)
            {
                if (found)
                {
                    result.Add(group);
                }
                else
                {
                    found = string.Equals(group.GroupName, groupName, StringComparison.Ordinal);
                }
            }

            return result.ToArray();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// InitialY is the control's Top at InitializeGroups time and is used for sorting and
        /// measuring, never updated.
        /// </summary>
        [DebuggerDisplay("Group = {GroupName}, initial Y = {InitialY}")]
        private class ItemInfo
        {
            public string GroupName { get; set; }

            public Control Control { get; set; }

            public int InitialY { get; set; }
        }

        /// <summary>
        /// InitialY, InitialHeight and DistanceToNextGroup come from the layout at initialization.
        /// IsExpanded starts true and is toggled by ExpandGroup and CollapseGroup.
        /// </summary>
        [DebuggerDisplay("Group = {GroupName}, is expanded = {IsExpanded}, initial Y = {InitialY}")]
        private class GroupInfo
        {
            public string GroupName { get; set; }

            public int InitialHeight { get; set; }

            public int InitialY { get; set; }

            public int DistanceToNextGroup { get; set; }

            public ItemInfo[] Items { get; set; }

            public bool IsExpanded { get; set; }
        }

        #endregion
    }
}
