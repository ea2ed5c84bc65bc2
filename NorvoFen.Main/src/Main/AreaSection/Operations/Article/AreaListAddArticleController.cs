/*
 * Adds articles to an area list and then reselects the new entries once the list has been rebuilt.
 * CreateAddInformation turns the list's selected item into an insertion context: area name,
 * selected page, kind of anchor entity, its ID and direction. The paste controller calls this same
 * method, so adds and pastes target the same place. AddArticle passes that context to
 * ArticleAddController, reloads the list, then walks the reloaded tree to select and focus the
 * returned articles.
 */
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.AreaSection.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using SolsaRel.Skinning.CustomTreeList.Extended;
using DevExpress.XtraTreeList.Nodes;
using SolsaRel.Skinning.CustomTreeList.Normal;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListAddArticleController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListAddArticleController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void AddArticle()
		{
			var addInformation=CreateAddInformation(_owner);
			var addController=new ArticleAddController(_owner);
			IEnumerable<WebArticle> enumeratedArticles=addController.AddArticle(addInformation);
			// The result is copied to an array because it is enumerated again for every visited
			// node and its Length sets the stop condition. A null or empty result skips the
			// reload.
			WebArticle[] articles=(enumeratedArticles==null) ? null : enumeratedArticles.ToArray();

			if(articles!=null && articles.Any())
			{
				// The callback receives the reloaded tree, so node lookups see the entries for the
				// new articles.
				_owner.Refill(treeList =>
												{
													List<TreeListNode> nodesToSelect=new List<TreeListNode>();
													TreeListNode newFoc=null;
													int foundCount=0;

													treeList.Traverse(traverseInfo =>
																					{
																						AreaSingleListItem item=(AreaSingleListItem)traverseInfo.Node.Tag;

																						// A node matches when its entity has the same
																						// runtime type and ID as a returned article. Both
																						// must agree, so an entity of a different type that
																						// shares an ID is not picked.
																						if(articles.Any(s => s.GetType()==item.Entity.Entity.GetType() && s.ID==item.Entity.ID))
																						{
																							nodesToSelect.Add(traverseInfo.Node);
																							// The first match in traversal order becomes the
																							// focused node.
																							if(foundCount==0)
																								newFoc=traverseInfo.Node;

																							foundCount++;
																						}

																						// Stops the walk once the match count reaches the
																						// number of returned articles. For example, with 2
																						// articles the walk ends right after the second
																						// match.
																						if((foundCount>=articles.Length) && (newFoc!=null))
																							traverseInfo.TreeTraversalContinueType=ExtendedTreeTraversalContinueType.Terminate;
																					});
													// The existing selection is cleared so that only the
													// new articles end up selected.
													treeList.Selection.Clear();
													treeList.Selection.Add(nodesToSelect);
													treeList.FocusedNode=newFoc;
													newFoc.EnsureVisible();
												});
			}
		}

		/// <summary>
		/// Anchor kinds are tried in the order article, container, paragraph, column. The first one
		/// the selected item converts to decides Context, and Paragraph, Container and Column are
		/// filled in as far as that kind provides them. An item that matches none of the four
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		internal static ArticleAddInformation CreateAddInformation(AreaArticleListUserControl list)
		{
			MainForm mainForm=(MainForm)MainHost.Instance.ApplicationContext.MainForm;
			ArticleAddInformation addInformation=new ArticleAddInformation { AreaName=list.AreaInfo.Name, Page=mainForm.PageTreeControl.TreeView.SelectedPage, IgnoreMarked=false, RawParameters=new NorvoFen.CommonInterfaces.StringStringDictionary() };

			if(list.ListViewControl.HasItems)
			{
				// With items but no selection, the first item is selected here. This changes the
				// list's visible selection as a side effect, and it ensures SelectedItem is
				// available below.
				if(list.ListViewControl.SelectedItemCount<=0)
					list.ListViewControl.SelectFirstItem();

				WebArticle webArticle=list.ListViewControl.SelectedItem.AsArticle();
				if(webArticle!=null)
				{
					addInformation.Context=ArticleAddContext.Article;
					addInformation.Direction=ArticleAddDirection.Bottom;
					// With an article as anchor, the new article is placed at the bottom relative
					// to that article, and the article's paragraph, container and column are
					// carried along.
					addInformation.ContextID=webArticle.ID;
					addInformation.Paragraph=webArticle.Paragraph;
					addInformation.Container=webArticle.Container;
					addInformation.Column=webArticle.ParagraphColumn;
				}
				else
				{
					WebContainer webContainer=list.ListViewControl.SelectedItem.AsContainer();
					if(webContainer!=null)
					{
						addInformation.Context=ArticleAddContext.Container;
						addInformation.Direction=ArticleAddDirection.Bottom;
						addInformation.ContextID=webContainer.ID;
						addInformation.Container=webContainer;
					}
					else
					{
						WebParagraph webParagraph=list.ListViewControl.SelectedItem.AsParagraph();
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
							WebParagraphColumn webColumn=list.ListViewControl.SelectedItem.AsColumn();
							if(webColumn!=null)
							{
								addInformation.Context=ArticleAddContext.Column;
								addInformation.Direction=ArticleAddDirection.Bottom;
								addInformation.ContextID=webColumn.ID;
								addInformation.Paragraph=webColumn.Paragraph;
								addInformation.Container=webColumn.Container;
								addInformation.Column=webColumn;
							}
							else
							{
								throw new ArgumentOutOfRangeException();
							}
						}
					}
				}
			}
			else
			{
				// An empty list yields an area-level context with ID 0 and no direction.
				addInformation.Context=ArticleAddContext.Area;
				addInformation.Direction=ArticleAddDirection.None;
				addInformation.ContextID=0;
			}

			return addInformation;
		}
	}
}
