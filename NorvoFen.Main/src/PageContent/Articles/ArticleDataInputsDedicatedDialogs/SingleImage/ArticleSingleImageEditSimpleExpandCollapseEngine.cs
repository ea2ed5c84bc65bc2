/*
 * Hides and shows named groups of controls on a form, moving the groups below up or down and
 * changing the form's height by the same amount. InitializeGroups must run first. It collects
 * every control whose Tag string names a group, records each group's top, height and gap to the
 * next group in ordinal name order, and marks all groups expanded. ExpandGroup and CollapseGroup
 * then look up a group and shift the controls of the groups that follow it. They resize the form,
 * either at once or through a Transitions animation, and switch the group's own controls on or
 * off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomForm.Traversing;

using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;

using Transitions;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
	/// <summary>
	/// Implements the multi-group expand/collapse logic in
	/// the article entry image edit dialog. 
	/// 
	/// IMPORTANT: Below, we sometimes speak of "controls", "groups" and "heights".
	///			   Be aware that thesse are bascially synonymous - for simplicity's
	///			   sake - in the context of this class: A group of controls constitutes
	///			   a logically associated UI element, and a group of controls' height
	///			   is the height of its lowest control.
	///			   
	///			   The terms "height" and "group" both comprise "several" aspects,
	///			   which are summarized by the term "size": height and size must
	///			   always be interpreted according to what is required in the
	///			   given context, e.g. the width of a group of controls is actually
	///			   the width of its rightmost control.
	/// </summary>
	internal sealed class ArticleSingleImageEditSimpleExpandCollapseEngine
	{
		#region Construction

			public ArticleSingleImageEditSimpleExpandCollapseEngine(Form ownerForm)
			{
				_ownerForm = ownerForm;

				// Starts empty, so ExpandGroup and CollapseGroup throw from First if they are
				// called before InitializeGroups.
				_groups = new GroupInfo[] { };
			}

		#endregion

		#region Interface

			/// <summary>
			/// Positions are read from the controls' current Top values, and they become the fixed
			/// measurements for every later shift, so this should run while all groups are laid out
			/// expanded.
			/// </summary>
			public void InitializeGroups(params string[] groupNames)
			{
				List<ItemInfo> items = new List<ItemInfo>();

				_ownerForm.Traverse(traverseInfo =>
				{
					string group = traverseInfo.Control.Tag as string;

					// Tags are matched exactly and case-sensitively; controls without a tag, or
					// whose tag is not a string, are skipped because the as-cast yields null.
					if (!string.IsNullOrEmpty(group) && groupNames.Any(gr => gr == group))
					{
						items.Add(new ItemInfo
						{
							GroupName = group,
							Control = traverseInfo.Control,
							InitialY = traverseInfo.Control.Top
						});
					}
				});
	
				items.Sort((x, y) => {
					int value = string.Compare(x.GroupName, y.GroupName, StringComparison.Ordinal);

					return value == 0 ? x.InitialY.CompareTo(y.InitialY) : value;
				});

				List<GroupInfo> groups = new List<GroupInfo>();

				foreach (string groupName in groupNames)
				{
					GroupInfo group = new GroupInfo
					{
						GroupName = groupName,
						Items = items.Where(i => i.GroupName == groupName).ToArray(),
						IsExpanded = true
					};

					// Worked example: items at Top 10 (Height 20) and Top 40 (Height 15) give minY
					// 10, maxY 55 and InitialHeight 46.
					int minY = Int32.MaxValue;
					int maxY = Int32.MinValue;

					foreach (ItemInfo item in group.Items)
					{
						minY = Math.Min(minY, item.InitialY);
						maxY = Math.Max(maxY, item.InitialY + item.Control.Height);
					}

					group.InitialHeight = maxY - minY + 1;
					group.InitialY = minY; 

					groups.Add(group);
				}
			
				// From here on, the ordinal name order, not the order of groupNames, decides which
				// group is next; the gaps computed below assume this order matches the groups'
				// top-to-bottom placement.
				groups.Sort((x, y) => String.CompareOrdinal(x.GroupName, y.GroupName));

				for (int i = 0; i < groups.Count; ++i)
				{
					if (i < groups.Count - 1)
					{
						GroupInfo thisGroup = groups[i];
						GroupInfo nextGroup = groups[i + 1];
										
						// Gap from this group's bottom to the next group's top, e.g. a group at 10
						// with height 46 and a next group at 70 give 14; the last group keeps 0.
						thisGroup.DistanceToNextGroup = nextGroup.InitialY - (thisGroup.InitialY + thisGroup.InitialHeight);
					}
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
				// First throws when no group has this name.
				GroupInfo thisGroup = _groups.First(g => string.Equals(g.GroupName, groupName, StringComparison.Ordinal));
	
				IEnumerable<GroupInfo> followingGroups = getFollowingGroups(groupName);

				// An already expanded group is left alone, so repeated calls do not push the
				// following groups down a second time.
				if (!thisGroup.IsExpanded)
				{
					thisGroup.IsExpanded = true;

					// The group's height plus the gap below it, e.g. 46 + 14 = 60; CollapseGroup
					// subtracts the same amount, so expanding after collapsing restores the
					// layout.
					int heightDiff = thisGroup.InitialHeight + thisGroup.DistanceToNextGroup;
					
					if (animate == Animate.No)
					{
						foreach (GroupInfo followingGroup in followingGroups)
						{
							foreach (ItemInfo item in followingGroup.Items)
							{
								item.Control.Top += heightDiff;
							}
						}

						_ownerForm.Height += heightDiff;

						foreach (ItemInfo item in thisGroup.Items)
						{
							item.Control.Visible = true;
						}
					}
					else
					{
						// The group's controls become visible inside the transition's callback
						// rather than before the animation is set up.
						Transition t = TransitionHelper.CreateExpandCollapseTransition(delegate(Object a, Transition.Args b)
						{
							foreach (ItemInfo item in thisGroup.Items)
							{
								item.Control.Visible = true;
							}
						});

						// Targets are computed from the current Height and Top at call time, not
						// from the recorded initial values.
						TransitionHelper.Add(t, _ownerForm, "Height", _ownerForm.Height + heightDiff);

						foreach (GroupInfo followingGroup in followingGroups)
						{
							foreach (ItemInfo item in followingGroup.Items)
							{
								TransitionHelper.Add(t, item.Control, "Top", item.Control.Top + heightDiff);
							}
						}

						t.run();
					}
				}
			}

			public void CollapseGroup(string groupName, Animate animate)
			{
				GroupInfo thisGroup = _groups.First(g => string.Equals(g.GroupName, groupName, StringComparison.Ordinal));
				IEnumerable<GroupInfo> followingGroups = getFollowingGroups(groupName);

				// Collapsing an already collapsed group does nothing, which keeps the following
				// groups from moving up twice.
				if (thisGroup.IsExpanded)
				{
					thisGroup.IsExpanded = false;

					int heightDiff = thisGroup.InitialHeight + thisGroup.DistanceToNextGroup;
					
					if (animate == Animate.No)
					{
						foreach (GroupInfo followingGroup in followingGroups)
						{
							foreach (ItemInfo item in followingGroup.Items)
							{
								item.Control.Top -= heightDiff;
							}
						}

						_ownerForm.Height -= heightDiff;

						foreach (ItemInfo item in thisGroup.Items)
						{
							item.Control.Visible = false;
						}
					}
					else
					{
						// Mirrors ExpandGroup: the group's controls are hidden from the
						// transition's callback.
						Transition t = TransitionHelper.CreateExpandCollapseTransition(delegate(Object a, Transition.Args b)
						{
							foreach (ItemInfo item in thisGroup.Items)
							{
								item.Control.Visible = false;
							}
						});

						TransitionHelper.Add(t, _ownerForm, "Height", _ownerForm.Height - heightDiff);

						foreach (GroupInfo followingGroup in followingGroups)
						{
							foreach (ItemInfo item in followingGroup.Items)
							{
								TransitionHelper.Add(t, item.Control, "Top", item.Control.Top - heightDiff);
							}
						}

						t.run();
					}
				}
			}

		#endregion

		#region Auxi.

			/// <summary>
			/// Returns the groups after the named one in sorted order; the result is empty if the
			/// name is last or not found.
			/// </summary>
			private IEnumerable<GroupInfo> getFollowingGroups(string groupName)
			{
				List<GroupInfo> followingGroups = new List<GroupInfo>();
				bool isFollowingGroup = false;
	
				foreach (GroupInfo group in _groups)
				{
					if (isFollowingGroup)
					{
						followingGroups.Add(group);
					}
					else
					{
						isFollowingGroup = string.Equals(group.GroupName, groupName, StringComparison.Ordinal);
					}
				}
	
				return followingGroups.ToArray();
			}

		#endregion

		#region Helper

			/// <summary>
			/// Per-control record; InitialY is the control's Top when InitializeGroups ran, is used
			/// only for sorting and measuring, and is never updated.
			/// </summary>
			[System.Diagnostics.DebuggerDisplay("Group = {GroupName}, initial Y = {InitialY}")]
			private sealed class ItemInfo
			{
				public string GroupName { get; set; }

				public Control Control { get; set; }
				public int InitialY { get; set; }
			}

			/// <summary>
			/// Per-group measurements fixed at initialization; only IsExpanded changes afterwards.
			/// </summary>
			[System.Diagnostics.DebuggerDisplay("Group = {GroupName}, is expanded = {IsExpanded}, initial Y = {InitialY}")]
			private sealed class GroupInfo
			{
				public string GroupName { get; set; }
				
				public int InitialHeight { get; set; }
				public int InitialY { get; set; }
				public int DistanceToNextGroup { get; set; }
				public ItemInfo[] Items { get; set; }

				public bool IsExpanded { get; set; }
			}

		#endregion

		#region Data

			private readonly Form _ownerForm;
			/// <summary>
			/// Held in ordinal name order once InitializeGroups has run.
			/// </summary>
			private GroupInfo[] _groups;		

		#endregion
	}
}
