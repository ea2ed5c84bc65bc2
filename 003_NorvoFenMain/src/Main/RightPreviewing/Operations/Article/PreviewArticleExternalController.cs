using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces.Undo;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.ExternalResources.TaskManagers.ExternalResourceSelection;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.PublicTemplate.Edit;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Undo;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Extensibility.DataCollections.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Implementations.External;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Tools.Web;
using NorvoFen.ExtendedControls.Core.General.Dialogs;
using NorvoFen.ExtendedControls.Core.General.Dialogs.CustomResult;
using NorvoFen.ExtendedControls.Core.Validation.Results;
using NorvoFen.Main.Main.ContentOperations.Article.External;
using NorvoFen.Main.Main.MessageDisplay;
using NorvoFen.Main.UI.Common;
using NorvoFen.RuntimeBase.L10n;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
	#region PreviewArticleExternalController

	/// <summary>
	/// Only holds the owner; it offers no operations yet.
	/// </summary>
	internal sealed class PreviewArticleExternalController
	{
		#region Fields

		private readonly IUpdateUI _owner;

		#endregion

		#region Ctor

		/// <summary>
		/// The owner is kept for the UI refresh after an operation, in the same way as the other
		/// preview article controllers.
		/// </summary>
		public PreviewArticleExternalController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion
	}

	#endregion
}
