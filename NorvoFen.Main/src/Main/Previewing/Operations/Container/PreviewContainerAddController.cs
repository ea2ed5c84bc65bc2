/*
 * Builds a ContainerAddInformation from the string parameters of a preview command and the page
 * currently selected in the main form's page tree. AreaName is taken as given and ID is converted
 * to an integer context ID. Context and Direction are converted with Container and Bottom passed
 * as the fallback values. A helper then expands the context ID and kind into the column, paragraph
 * and container they refer to. The returned object therefore carries the raw parameters, the
 * parsed values and the resolved content objects together.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.MainWindow.Core;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageTypes;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Columns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBase.IO;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.App;
using NorvoFen.Main.HistoryInformation;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Copy;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Copy;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Delete;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Page.Action;
using NorvoFen.Main.Main.ArticleContentOperations.Page.EditVarious;
using SolsaRel.ShortcutStuff;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.Main.MainWindow.PageTreeStuff;
using NorvoFen.RuntimeBase.TraceStuff;
using NorvoFen.Main.Main.MainWindow.ResultStuff;
using DevExpress.XtraBars;

namespace NorvoFen.Main.Main.Previewing.Operations.Container
{
	#region PreviewContainerAddController

	internal sealed class PreviewContainerAddController
	{
		private readonly IUpdateUI _owner;

		public PreviewContainerAddController(IUpdateUI owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Static, so callers can parse parameters without creating a controller, and the owner
		/// field plays no part.
		/// </summary>
		static public ArticleContentOperations.Container.Paste.ContainerAddInformation Parse(CommonInterfaces.StringStringDictionary parameters)
		{
			// The application's main form is cast to MainForm to reach its page tree, and the
			// target page is always the one selected there, not one named in the parameters.
			var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
			var addInformation = new ArticleContentOperations.Container.Paste.ContainerAddInformation
			{
				Page = mainForm.PageTreeControl.TreeView.SelectedPage,
				AreaName = parameters["AreaName"],
				Context = EltaTor.Common.ConvertHelper.ToEnum<ArticleAddContext>(parameters["Context"], ArticleAddContext.Container),
				ContextID = EltaTor.Common.ConvertHelper.ToInt32(parameters["ID"]),
				Direction = EltaTor.Common.ConvertHelper.ToEnum<ArticleAddDirection>(parameters["Direction"], ArticleAddDirection.Bottom),
				RawParameters = parameters
			};
			// Expansion has to come after the object initializer because it needs the parsed
			// ContextID and Context; its Column, Paragraph and Container results are then copied
			// onto the add information.
			var contextInfo = Previewing.Operations.Paragraph.ContextInfoHelper.ExpandContextInfo(addInformation.ContextID, addInformation.Context);
			addInformation.Column = contextInfo.Column;
			addInformation.Paragraph = contextInfo.Paragraph;
			addInformation.Container = contextInfo.Container;
			return addInformation;
		}
	}

	#endregion
}
