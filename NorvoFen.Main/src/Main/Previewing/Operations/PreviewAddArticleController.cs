/*
 * Turns a preview request's string parameters into an AddArticleInformation and runs the shared
 * add controller with it. Parse must run first, while the target page is selected in the page
 * tree, because it takes the page from that selection. Each add method then rebuilds the current
 * page, passing the new article along, and only after that refreshes the owner's UI.
 */
using EltaTor.Common;
using NorvoFen.Main.Main.MainWindow.Core;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.CommandRouting;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.AddArticle;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewAddArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewAddArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		#region Parsing

		/// <summary>
		/// Context and Direction get Article and Bottom as fallback values. IgnoreMarked is always
		/// set to true, and the article style text is trimmed.
		/// </summary>
		public static AddArticleInformation Parse(
			StringStringDictionary parameters)
		{
			var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

			var addInformation = new AddArticleInformation
				{
					Page = mainForm.PageTreeControl.TreeView.SelectedPage,
					AreaName = parameters["AreaName"],
					Context = ConvertHelper.ToEnum<AddArticleContext>(parameters["Context"], AddArticleContext.Article),			// current default for articles
					ContextID = ConvertHelper.ToInt32(parameters["ID"]),
					Direction = ConvertHelper.ToEnum<AddArticleDirection>(parameters["Direction"], AddArticleDirection.Bottom),		// current default for articles
					ArticleStyleName = parameters["ArticleStyle"].TrimIntelligent(),
					IgnoreMarked = true
				};

			// An explicit ArticleID takes precedence. For example, ArticleID "15" with ID "42"
			// gives ContextArticleID 15.
			var articleID = ConvertHelper.ToInt32(parameters["ArticleID"]);
			if(articleID > 0)
			{
				addInformation.ContextArticleID = articleID;
			}
			else if(addInformation.Context == AddArticleContext.Article)
			{
				// With no positive ArticleID in an Article context, the context ID is reused. For
				// example, ArticleID "0" with ID "42" gives 42. Other contexts leave
				// ContextArticleID unset.
				addInformation.ContextArticleID = addInformation.ContextID;
			}

			return addInformation;
		}

		#endregion

		#region Add things

		public void AddArticle(
			AddArticleInformation addInformation)
		{
			var controller = new AddArticleController(_owner);

			var webArticle = controller.AddArticle(addInformation);

			if(webArticle != null)
			{
				// A null result means nothing was added, so the rebuild and the refresh are both
				// skipped.
				var commandArgs = new UICommandArgs().SetValue(
					"article", webArticle);

				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage, commandArgs);

				_owner.PerformUpdateUI(null);
			}
		}

		public void AddInheritedArticle(
			AddArticleInformation addInformation)
		{
			var controller = new AddArticleController(_owner);

			// Same flow as AddArticle, but the block is created through the inherited-item path of
			// the shared controller.
			var webArticle = controller.AddInheritedPageItem(addInformation);

			if(webArticle != null)
			{
				var commandArgs = new UICommandArgs().SetValue(
					"article", webArticle);

				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage, commandArgs);

				_owner.PerformUpdateUI(null);
			}
		}

		#endregion
	}
}
