namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Models
{
	using System.Collections.Generic;

	/// <summary>A ping to the server backend: what the client does now, with its values.</summary>
	public class PingSendModel
	{
		public string Action { get; set; }

		public PingPair[] Values { get; set; }
	}

	/// <summary>The server backend's answer to a ping: what the client is to do, with its values.</summary>
	public class PingReceiveModel
	{
		public string Action { get; set; }

		public PingPair[] Values { get; set; }
	}

	/// <summary>The server backend's answer to a notification.</summary>
	public class NotifyRawReceiveModel
	{
		public Dictionary<string, object> Values { get; set; } = new Dictionary<string, object>();
	}
}

namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Models
{
	/// <summary>Whether the download password and token are known to the server backend (before the project is checked out).</summary>
	public class PreVerifyDownloadCredentialsResultModel
	{
		public bool Success { get; set; }

		public string Message { get; set; }
	}

	/// <summary>The project that the download password and token give.</summary>
	public class VerifyDownloadCredentialsResultModel
	{
		public string ProjectToken { get; set; }

		public string ProjectName { get; set; }
	}
}
