/*
 * Preview-side controller for moving an article up or down. It keeps the IUpdateUI owner given at
 * construction in a read-only field. Each move method takes the article's int ID.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Article.MoveUpDown;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
	#region PreviewArticleMoveUpDownController

	[SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
	internal sealed class PreviewArticleMoveUpDownController
	{
		#region Fields

		/// <summary>
		/// Set once in the constructor, as in the other preview article controllers.
		/// </summary>
		private readonly IUpdateUI _owner;

		#endregion

		#region Ctor

		public PreviewArticleMoveUpDownController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion

		#region Methods

		#region Move Up

		public void MoveArticleUp(int articleID)
		{
		}

		#endregion

		#region Move Down

		public void MoveArticleDown(int articleID)
		{
		}

		#endregion

		#endregion
	}

	#endregion
}
