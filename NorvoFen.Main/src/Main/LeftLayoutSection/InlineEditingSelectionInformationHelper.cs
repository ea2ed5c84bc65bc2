/*
 * Turns a JSON selection description into an InlineEditingSelectionInformation by reading four
 * element IDs, mapping a scope string and resolving each ID through the current project's
 * managers, and builds the matching JSON from a single ID and context. Each ID that is not
 * positive is taken from the object resolved one level before it, so one ID can resolve a whole
 * chain.
 */
using System;
using Newtonsoft.Json.Linq;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Main.LeftLayoutSection
{
	internal static class InlineEditingSelectionInformationHelper
	{
		public static InlineEditingSelectionInformation Parse(JObject o)
		{
			var itemArticleID = o["itemArticleId"].ValueLazy(0);
			var itemPcolumnID = o["columnId"].ValueLazy(0);
			var itemParagraphID = o["rowId"].ValueLazy(0);
			var itemContainerID = o["containerId"].ValueLazy(0);

			var result = new InlineEditingSelectionInformation();

			var project = MainHost.Instance.Project;

			// The 'zpLeScope' key is read first, and JSON built by ParseToJson only has 'context';
			// null or an unknown value throws, and 'article' shares Column scope.
			var scopeRaw = o["zpLeScope"].ValueLazy((string) null) ?? o["context"].ValueLazy((string) null);

			switch (scopeRaw)
			{
				case @"article":
				case @"column":
					result.Scope = ScopeType.Column;
					break;
				case @"row":
					result.Scope = ScopeType.Paragraph;
					break;
				case @"container":
					result.Scope = ScopeType.Container;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof (scopeRaw), scopeRaw, null);
			}
	
			// The first positive ID in this order sets PrimaryType, even if its lookup later
			// returns null.
			if (itemArticleID > 0)
				result.PrimaryType = SelectionType.Article;
			else if (itemPcolumnID > 0)
				result.PrimaryType = SelectionType.Column;
			else if (itemParagraphID > 0)
				result.PrimaryType = SelectionType.Paragraph;
			else if (itemContainerID > 0)
				result.PrimaryType = SelectionType.Container;

			// Example: itemArticleId 5 with no columnId loads article 5 and takes its
			// ParagraphColumnID; if the article is not found the ID becomes 0 and the chain stops
			// unless rowId was given.
			if (itemArticleID > 0)
			{
				result.Article = project.ArticleManager.GetArticleByID(itemArticleID);
				
				if (!(itemPcolumnID > 0))
					itemPcolumnID = result.Article?.ParagraphColumnID ?? 0;
			}

			if (itemPcolumnID > 0)
			{
				result.Column = project.ParagraphColumnManager.GetParagraphColumnByID(itemPcolumnID);

				if (!(itemParagraphID > 0))
					itemParagraphID = result.Column?.ParagraphID ?? 0;
			}

			if (itemParagraphID > 0)
			{
				result.Paragraph = project.ParagraphManager.GetParagraphByID(itemParagraphID);

				if (!(itemContainerID > 0))
					itemContainerID = result.Paragraph?.ContainerID ?? 0;
			}

			if (itemContainerID > 0)
			{
				result.Container = project.ContainerManager.GetContainerByID(itemContainerID);
			}
			
			return result;
		}

		public static JObject ParseToJson(int elementID, string context)
		{
			// Only 'article' and 'row' carry the ID; column and container IDs are always 0, and
			// any other context yields all zeros.
			var itemArticleID = context == @"article" ? elementID : 0;
			var itemPcolumnID = 0;
			var itemParagraphID = context == @"row" ? elementID : 0;
			var itemContainerID = 0;

			return JObject.FromObject(new
			{
				context,
				itemArticleId = itemArticleID,
				columnId = itemPcolumnID,
				rowId = itemParagraphID,
				containerId = itemContainerID
			});
		}
	}
}
