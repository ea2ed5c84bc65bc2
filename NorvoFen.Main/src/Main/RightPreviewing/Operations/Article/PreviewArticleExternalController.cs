/*
 * Keeps the IUpdateUI owner passed at construction in a read-only field, the same setup the other
 * preview article controllers use to drive their operation controllers and UI refresh.
 */
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
	#region PreviewArticleExternalController

	internal sealed class PreviewArticleExternalController
	{
		#region Fields

		/// <summary>
		/// Set once in the constructor and never reassigned.
		/// </summary>
		private readonly IUpdateUI _owner;

		#endregion

		#region Ctor

		public PreviewArticleExternalController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion
	}

	#endregion
}
