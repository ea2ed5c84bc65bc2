using System;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;

namespace NorvoFen.Main.ServerBackend.Pinging.Handler
{
	/// <summary>
	/// Handler.
	/// </summary>
	internal sealed class PingResultHandlerPongFromServer : PingResultHandlerBase
	{
		#region Interface methods

		/// <summary>
		/// Check if model is correct.
		/// </summary>
		/// <param name="model">Model.</param>
		/// <returns>True for ok.</returns>
		public override bool CanHandle(MakePingResultModel model) => model.Action.EqualsNoCase("Pong");

		/// <summary>
		/// Action to handle model.
		/// </summary>
		/// <returns>Action.</returns>
		public override Action<MakePingResultModel, ServerBackendWebApiCallerInformation> GetAction()
		{
			return (a, b) =>
			{
				// Nothing to do.
			};
		}

		#endregion
	}
}
