/*
 * Declares the application's UI commands as shared, read-only UICommand instances, one per action,
 * created once when the class is first used.
 */
using NorvoFen.Main.Code.CommandRouting.Core;

namespace NorvoFen.Main.Code.CommandRouting
{
	public static class AppCommandTypes
	{
		/// <summary>
		/// Each field gets its own argument-free instance, so in these lines only the field holding
		/// a command sets it apart from the others.
		/// </summary>
		public static readonly UICommand Cut = new UICommand();
		public static readonly UICommand Copy = new UICommand();
		public static readonly UICommand Paste = new UICommand();
		public static readonly UICommand Delete = new UICommand();
		public static readonly UICommand Properties = new UICommand();
		public static readonly UICommand InsertNewPage = new UICommand();
		public static readonly UICommand MoveUp = new UICommand();
		public static readonly UICommand MoveDown = new UICommand();
		public static readonly UICommand SetActiveInactive = new UICommand();
		public static readonly UICommand CopyUrl = new UICommand();
		public static readonly UICommand EditArticleExternally = new UICommand();
		public static readonly UICommand ReadBackExternallyEditedArticle = new UICommand();
		public static readonly UICommand InsertNewArticle = new UICommand();
		public static readonly UICommand EditWebSettings = new UICommand();
		public static readonly UICommand ConfigureWebProject = new UICommand();
		public static readonly UICommand ShowUserManagement = new UICommand();
		public static readonly UICommand CreateBackup = new UICommand();
		public static readonly UICommand ConfigurePublishing = new UICommand();
		public static readonly UICommand ImportWebsite = new UICommand();
		public static readonly UICommand ConfigureLayout = new UICommand();
		/// <summary>
		/// The preview commands come in two forms, one local and one against the server.
		/// </summary>
		public static readonly UICommand ShowWebsiteLocalPreview = new UICommand();
		public static readonly UICommand ShowWebsiteServerPreview = new UICommand();
		public static readonly UICommand GenerateCurrentPage = new UICommand();
		public static readonly UICommand ShowPageInPreview = new UICommand();
		/// <summary>
		/// The build commands come in simple, complete and configurable forms, and each form is
		/// repeated below with publishing added.
		/// </summary>
		public static readonly UICommand BuildWebsiteSimple = new UICommand();
		public static readonly UICommand BuildWebsiteComplete = new UICommand();
		public static readonly UICommand BuildWebsiteConfigurable = new UICommand();
		public static readonly UICommand BuildAndPublishWebsiteSimple = new UICommand();
		public static readonly UICommand BuildAndPublishWebsiteComplete = new UICommand();
		public static readonly UICommand BuildAndPublishWebsiteConfigurable = new UICommand();
	}
}
