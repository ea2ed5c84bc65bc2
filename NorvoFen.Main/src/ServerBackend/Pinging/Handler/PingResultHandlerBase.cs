using System;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;

namespace NorvoFen.Main.ServerBackend.Pinging.Handler
{
	/// <summary>
	/// Base class for handlers.
	/// </summary>
	internal abstract class PingResultHandlerBase
	{
		#region Public methods

		/// <summary>
		/// Check if model is correct.
		/// </summary>
		/// <param name="model">Model.</param>
		/// <returns>True for ok.</returns>
		public abstract bool CanHandle(MakePingResultModel model);

		/// <summary>
		/// Action to handle model.
		/// </summary>
		/// <returns>Action.</returns>
		public abstract Action<MakePingResultModel, ServerBackendWebApiCallerInformation> GetAction();

		#endregion
	}
}
