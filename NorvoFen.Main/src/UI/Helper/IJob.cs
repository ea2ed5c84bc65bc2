/*
 * Contract for work that reports its progress and log output to a target.
 */
using NorvoFen.RuntimeBusinessLogic.Code.Sys;

namespace NorvoFen.Main.UI.Helper
{
	public interface IJob
	{
		void Process(IProgressLogTarget log);
	}
}
