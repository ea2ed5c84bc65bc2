using System;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;

namespace NorvoFen.Main.ServerBackend.Pinging
{
	/// <summary>
	/// Model.
	/// </summary>
	public sealed class MakePingResultModel
	{
		#region Properties

		/// <summary>
		/// Input model.
		/// </summary>
		public MakePingInputModel InputModel { get; set; }

		/// <summary>
		/// Action.
		/// </summary>
		public string Action { get; set; }

		/// <summary>
		/// Values.
		/// </summary>
		public PingPair[] Values { get; set; }

		/// <summary>
		/// Exception.
		/// </summary>
		public Exception Exception { get; set; }

		#endregion
	}
}
