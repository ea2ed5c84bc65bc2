/*
 * Builds the insertion context for adding or pasting paragraph columns from the selected entry of
 * an area list. Articles and paragraphs anchor at paragraph level with direction Bottom, and
 * containers at container level. A selected column anchors on that column with direction Right. An
 * empty list yields an area context, and an item that matches none of the four kinds throws
 * ArgumentOutOfRangeException.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.AreaSection.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;

namespace NorvoFen.Main.Main.AreaSection.Operations.ParagraphColumn
{
	internal static class AreaListAddParagraphColumnController
	{
		internal static ParagraphColumnAddInformation CreateAddInformation(AreaArticleListUserControl list)
		{
			var mainForm=(MainForm)MainHost.Instance.ApplicationContext.MainForm;
			var addInformation=new ParagraphColumnAddInformation { AreaName=list.AreaInfo.Name, Page=mainForm.PageTreeControl.TreeView.SelectedPage, RawParameters=new NorvoFen.CommonInterfaces.StringStringDictionary() };

			if(list.ListViewControl.HasItems)
			{
				// With items but no selection, the first item is selected here, which changes the
				// visible selection.
				if(list.ListViewControl.SelectedItemCount<=0)
					list.ListViewControl.SelectFirstItem();

				var webArticle=list.ListViewControl.SelectedItem.AsArticle();
				if(webArticle!=null)
				{
					// With an article selected, the anchor is its paragraph via ParagraphID, and
					// Column is left unset, unlike the paragraph version.
					addInformation.Context=ArticleAddContext.Paragraph;
					addInformation.Direction=ArticleAddDirection.Bottom;
					addInformation.ContextID=webArticle.ParagraphID;
					addInformation.Container=webArticle.Container;
					addInformation.Paragraph=webArticle.Paragraph;
				}
				else
				{
					var webContainer=list.ListViewControl.SelectedItem.AsContainer();

					if(webContainer!=null)
					{
						addInformation.Context=ArticleAddContext.Container;
						addInformation.Direction=ArticleAddDirection.Bottom;
						addInformation.ContextID=webContainer.ID;
						addInformation.Container=webContainer;
					}
					else
					{
						var webParagraph=list.ListViewControl.SelectedItem.AsParagraph();

						if(webParagraph!=null)
						{
							addInformation.Context=ArticleAddContext.Paragraph;
							addInformation.Direction=ArticleAddDirection.Bottom;
							addInformation.ContextID=webParagraph.ID;
							addInformation.Container=webParagraph.Container;
							addInformation.Paragraph=webParagraph;
						}
						else
						{
							var webColumn=list.ListViewControl.SelectedItem.AsColumn();

							if(webColumn!=null)
							{
								// Only a selected column uses Context Column with direction Right,
								// and it records the column's own ID.
								addInformation.Context=ArticleAddContext.Column;
								addInformation.Direction=ArticleAddDirection.Right;
								addInformation.ContextID=webColumn.ID;
								addInformation.Container=webColumn.Container;
								addInformation.Paragraph=webColumn.Paragraph;
								addInformation.Column=webColumn;
							}
							else
							{
								// Reached when the item converts to none of article, container,
								// paragraph or column.
								throw new ArgumentOutOfRangeException();
							}
						}
					}
				}
			}
			else
			{
				// An empty list yields an area context with ID 0 and no direction.
				addInformation.Context=ArticleAddContext.Area;
				addInformation.Direction=ArticleAddDirection.None;
				addInformation.ContextID=0;
			}

			return addInformation;
		}
	}
}
