namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A group of fields, shown expanded, collapsible or behind a button that opens them in a popup.</summary>
	public class WebStyleFieldDefinitionStyleGroup : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionStyleGroup()
		{
			FieldType = StyleFieldType.StyleGroup;
		}

		public WebStyleFieldDefinitionStyleGroup(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.StyleGroup;
		}

		public bool InitiallyExpanded { get; set; } = true;

		/// <summary>The height of the expanded group; in pixels when <see cref="TreatExpandedHeightAsPixel"/>, else in rows.</summary>
		public int ExpandedHeight { get; set; }

		public bool TreatExpandedHeightAsPixel { get; set; }

		/// <summary>The text of the collapsed group; empty for its label.</summary>
		public string CollapsedName { get; set; }

		/// <summary>Whether the group's fields open in a popup from a button.</summary>
		public bool ShowAsPopup { get; set; }

		public int PopupButtonWidthInPixel { get; set; }

		public int PopupWidthInPixel { get; set; }

		public int PopupHeightInPixel { get; set; }

		[JsonIgnore]
		public string NameIntelligent => string.IsNullOrEmpty(Label) ? Name : Label;

		[JsonIgnore]
		public string CollapsedNameIntelligent => string.IsNullOrEmpty(CollapsedName) ? NameIntelligent : CollapsedName;

		public void AddFieldDefinition(WebStyleFieldDefinitionBase fieldDefinition)
		{
			if (fieldDefinition.ID == Guid.Empty)
			{
				fieldDefinition.ID = Guid.NewGuid();
			}

			fieldDefinition.OrderPosition = Children.Count == 0 ? 0 : Children.Max(f => f.OrderPosition) + 1;
			fieldDefinition.Parent = this;
			Children.Add(fieldDefinition);
		}

		public void DeleteFieldDefinition(WebStyleFieldDefinitionBase fieldDefinition)
		{
			Children.Remove(fieldDefinition);
		}
	}
}
