/*
 * Sends one "Notify" call to the project's server backend and wraps the flat answer dictionary in
 * a NotifyRawReceiveModel, whose entries callers read with the Value extension. The request
 * carries this process's client ID, so the backend can tell clients apart, along with the action
 * name and its values.
 */
namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Tells the server backend of the project's website about something ("Notify": e.g. "CanUpload",
	/// "AskCloseOthers") and hands back its answer.
	/// </summary>
	public class NotifyServerController
	{
		private readonly WebProject _project;
		private readonly ServerBackendWebApiCallerInformation _information;

		public NotifyServerController(WebProject project, ServerBackendWebApiCallerInformation information)
		{
			_project = project;
			_information = information;
		}

		public NotifyRawReceiveModel NotifyRaw(string action, Dictionary<string, object> values)
		{
			// A null values dictionary is sent as an empty one, so the backend gets a "values"
			// object on every call.
			var answer = new ServerBackendWebApiCaller(_information).Call(@"Notify", new Dictionary<string, object>
			{
				{ @"clientId", ServerBackendClientIdentity.ClientID },
				{ @"action", action },
				{ @"values", values ?? new Dictionary<string, object>() }
			});

			return new NotifyRawReceiveModel { Values = answer };
		}
	}
}
