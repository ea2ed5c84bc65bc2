/*
 * Pastes articles from the application clipboard into a page area, either as deep copies that
 * include assets or by moving the originals. Each article is filtered by whether its style is
 * allowed in the target area and by the inheritance rules, and counters decide the outcome.
 */
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.Main.ArticleContentOperations.AddArticle;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;




namespace NorvoFen.Main.Main.ArticleContentOperations.PasteArticle
{
	internal sealed class PasteArticleController : AddArticle.AddDiscreteControllerBase
	{
		readonly IUpdateUI owner;

		public PasteArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}




		static NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject webProject
		{
			get
			{
				return MainHost.Instance.WebProject;
			}
		}

		public bool PasteArticle(AddArticleInformation addInformation)
		{
			// Edit rights on the destination page are needed before anything is read from the
			// clipboard.
			using (webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, addInformation.Page))
			{
				IntCollection pageItems;
				bool isCopy;

				// With no page items on the clipboard the method returns false.
				if (ProducerClipboard.GetPageItemsFromClipboard(out pageItems, out isCopy))
				{
					int countSuccessful = 0;
					int countDeletionAttempts = 0;
					int countTotal = 0;

					foreach (int pageItemID in pageItems)
					{
						var pageItem = webProject.ArticleManager.GetArticleByID(pageItemID);
						// IDs whose article cannot be found are skipped without a message.
						if (!EmptyHelper.IsNullOrEmpty(pageItem))
						{
							if (webProject.ArticleSelectionCacheManager.IsArticleStyleAllowedForPageInArea(addInformation.Page, addInformation.AreaName, pageItem.StyleName, true))
							{
								// An article blocked by the inheritance rules is counted
								// separately and is not inserted.
								if (ForbiddenArticleOperationsInheritanceChecker.AllowPasteArticle(pageItem, addInformation.GetDestinationPage()))
								{
									if (isCopy)
									{
										var clone = (WebArticle) pageItem.Clone(StoreInformation.All);
										// The clone gets its own deep copies, assets included, for
										// the destination page, and the original stays where it
										// was.
										ArticleCloneController.CopyAndStoreDeepIncludingAssets(clone, pageItem, addInformation.Page);

										clone.OrderPosition = 0;

										Insert(clone, addInformation, false);
										
										++countSuccessful;
									}
									else
									{
										// The original column is kept so that it can be checked
										// for deletion once the article has moved out of it.
										var paragraphColumnOrg = pageItem.ParagraphColumn;

										pageItem.AreaName = addInformation.AreaName;
										pageItem.PageID = addInformation.Page.ID;
										pageItem.OrderPosition = 0;

										Insert(pageItem, addInformation, false);

										++countSuccessful;

										// The system clipboard is cleared after each move.
										Clipboard.Clear();

										ParagraphDeletionController.CheckDeleteEmptyColumn(paragraphColumnOrg);
									}
									++countTotal;
								}
								else
								{
									++countDeletionAttempts;
								}
							}
							else
							{
								// A style that is not allowed in the area shows one warning per
								// article, and that article is not counted.
								MainHost.Instance.MessageBoxShow((IWin32Window)owner, Properties.Resources.PreviewInlineEditingUserControl_buttonArticlePaste_CannotPaste, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
					}

					// Throws only when every found article was blocked. For example, two blocked
					// and one moved returns true, while two blocked and none inserted throws.
					if (countDeletionAttempts > 0 && countTotal <= 0)
					{
						throw new MessageBoxException(Properties.Resources.SR_ForbidMovingInheritedArticles, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					return (countSuccessful > 0);
				}

				return false;
			}
		}
	}
}
