using System;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
using EltaTor.Common.IO;

namespace NorvoFen.Main.ServerBackend.Pinging
{
	/// <summary>
	/// Model.
	/// </summary>
	public sealed class MakePingInputModel
	{
		#region Properties

		/// <summary>
		/// Action.
		/// </summary>
		public string Action { get; set; }

		/// <summary>
		/// Values.
		/// </summary>
		public PingPair[] Values { get; set; }

		/// <summary>
		/// Handle result method.
		/// </summary>
		public Action<MakePingResultModel> HandleResult { get; set; }

		/// <summary>
		/// Cancelable.
		/// </summary>
		public Cancelable Cancelable { get; set; }

		/// <summary>
		/// Progress reporter.
		/// </summary>
		public ProgressReporter ProgressReporter { get; set; }

		#endregion
	}
}
