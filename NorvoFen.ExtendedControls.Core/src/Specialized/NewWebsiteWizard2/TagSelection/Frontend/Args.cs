/*
 * Immutable event payloads for the tag selection frontend: filter text changes, info link
 * commands, log text and node selection. Each sets its read-only properties once in the
 * constructor.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend
{
	public sealed class FilterChangedEventArgs
		: EventArgs
	{
		public String Filter { get; }
		/// <summary>
		/// Given by the raiser alongside the text, so it is not worked out from Filter.
		/// </summary>
		public Boolean IsFilterActive { get; }

		public FilterChangedEventArgs(String filter, Boolean isFilterActive)
		{
			Filter = filter;
			IsFilterActive = isFilterActive;
		}
	}

	public sealed class InfoLinkClickedEventArgs
		:EventArgs
	{
		public string Command { get; }
		public InfoLinkClickedEventArgs(string command)
		{
			Command = command;
		}
	}

	public sealed class NeedLogEventArgs
		:EventArgs
	{
		public string Text { get; }
		public NeedLogEventArgs(string text)
		{
			Text = text;
		}
	}

	public sealed class NodeSelectedEventArgs
		:EventArgs
	{
		public Guid UniqueID { get; }
		/// <summary>
		/// Null when no node was selected before.
		/// </summary>
		public Guid? PreviouslySelectedUniqueID { get; }

		public TagNodeType NodeType { get; }

		public string Tag { get; }
		public int ChildrenCount { get; }

		/// <summary>
		/// Worked out from ChildrenCount, so a count of 0 or less means no children.
		/// </summary>
		public bool HasChildren => ChildrenCount > 0;
		public bool OnlyClicked { get; }

		/// <summary>
		/// The parameter order differs from the property order: the previous ID comes first and the
		/// node type second to last.
		/// </summary>
		public NodeSelectedEventArgs(Guid? previouslySelectedUniqueID, Guid uniqueID, string tag, int childrenCount, TagNodeType nodeType, bool onlyClicked)
		{
			PreviouslySelectedUniqueID = previouslySelectedUniqueID;
			UniqueID = uniqueID;
			Tag = tag;
			ChildrenCount = childrenCount;
			NodeType = nodeType;
			OnlyClicked = onlyClicked;
		}
	}
}
