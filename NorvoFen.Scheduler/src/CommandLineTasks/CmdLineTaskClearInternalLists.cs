/*
 * Implements the "clear-internal-lists" command, which deletes every entry held by the project's
 * publish file operation manager.
 */
#region Using Directives

using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

#endregion

namespace NorvoFen.Scheduler.CommandLineTasks
{
	sealed class CmdLineTaskClearInternalLists
		: Base.CmdLineTaskBase
	{
		public override string CmdName => "clear-internal-lists";

		public override void Perform(ProducerCommandLineInfo cmdLineInfo, WebProject project)
		{
			// The using block disposes the manager after DeleteAll, even if the deletion throws.
			using (var manager = new PublishFileOperationManager(project, StoreInformation.All))
			{
				manager.DeleteAll();
			}
		}
	}
}
