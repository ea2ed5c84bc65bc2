/*
 * Builds the insertion context for adding or pasting paragraphs from the selected entry of an area
 * list. Each kind of selected entity is reduced to a paragraph-level or container-level anchor
 * with direction Bottom. When nothing usable is selected, or the list is empty, the context falls
 * back to the area itself. Unlike the article and column versions, this method does not throw for
 * an unrecognised item.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.AreaSection.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;

namespace NorvoFen.Main.Main.AreaSection.Operations.Paragraph
{
	internal static class AreaListAddParagraphController
	{
		internal static ParagraphAddInformation CreateAddInformation(AreaArticleListUserControl list)
		{
			var mainForm=(MainForm)MainHost.Instance.ApplicationContext.MainForm;
			var addInformation=new ParagraphAddInformation { AreaName=list.AreaInfo.Name, Page=mainForm.PageTreeControl.TreeView.SelectedPage, RawParameters=new NorvoFen.CommonInterfaces.StringStringDictionary() };

			if(list.ListViewControl.HasItems)
			{
				// Selecting the first item when nothing is selected changes the list's visible
				// selection as a side effect.
				if(list.ListViewControl.SelectedItemCount<=0)
					list.ListViewControl.SelectFirstItem();

				var webArticle=list.ListViewControl.SelectedItem.AsArticle();
				if(webArticle!=null)
				{
					// With an article selected, the anchor is the article's paragraph, using
					// ParagraphID rather than the article ID.
					addInformation.Context=ArticleAddContext.Paragraph;
					addInformation.Direction=ArticleAddDirection.Bottom;
					addInformation.ContextID=webArticle.ParagraphID;
					addInformation.Paragraph=webArticle.Paragraph;
					addInformation.Container=webArticle.Container;
					addInformation.Column=webArticle.ParagraphColumn;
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
							addInformation.Paragraph=webParagraph;
							addInformation.Container=webParagraph.Container;
						}
						else
						{
							var webColumn=list.ListViewControl.SelectedItem.AsColumn();

							if(webColumn!=null)
							{
								// A selected column is also reduced to its paragraph, so ContextID
								// is the column's paragraph ID while Column is still recorded.
								addInformation.Context=ArticleAddContext.Paragraph;
								addInformation.Direction=ArticleAddDirection.Bottom;
								addInformation.ContextID=webColumn.Paragraph.ID;
								addInformation.Paragraph=webColumn.Paragraph;
								addInformation.Container=webColumn.Container;
								addInformation.Column=webColumn;
							}
							else
							{
								// An item that matches none of the four kinds falls back to the
								// same area context as an empty list, with ID 0 and no direction.
								addInformation.Context=ArticleAddContext.Area;
								addInformation.Direction=ArticleAddDirection.None;
								addInformation.ContextID=0;
							}
						}
					}
				}
			}
			else
			{
				addInformation.Context=ArticleAddContext.Area;
				addInformation.Direction=ArticleAddDirection.None;
				addInformation.ContextID=0;
			}

			return addInformation;
		}
	}
}
