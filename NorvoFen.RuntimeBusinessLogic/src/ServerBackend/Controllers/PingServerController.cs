/*
 * Sends a "Ping" to the project's server backend and turns the answer into a PingReceiveModel. The
 * outgoing pairs go as a name-to-value object. The answer's "values" reaches this code as JSON
 * text, because the caller turns nested objects into strings, and is parsed back into pairs here.
 */
namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Pings the server backend of the project's website ("Ping"): tells it what this client does, and hears what to do.</summary>
	public class PingServerController
	{
		private readonly WebProject _project;
		private readonly ServerBackendWebApiCallerInformation _information;

		public PingServerController(WebProject project, ServerBackendWebApiCallerInformation information)
		{
			_project = project;
			_information = information;
		}

		public PingReceiveModel Ping(PingSendModel model)
		{
			// A null pair array is sent as an empty object. ToDictionary throws when two pairs
			// have exactly the same name, since names are compared with case here.
			var answer = new ServerBackendWebApiCaller(_information).Call(@"Ping", new Dictionary<string, object>
			{
				{ @"clientId", ServerBackendClientIdentity.ClientID },
				{ @"action", model.Action },
				{ @"values", (model.Values ?? new PingPair[0]).ToDictionary(p => p.Name, p => (object)p.Value) }
			});

			// When the answer has no "values", or it is not a string, Values becomes an empty
			// array rather than null. An "action" that is not a string gives null.
			return new PingReceiveModel
			{
				Action = answer.TryGetValue(@"action", out var action) ? action as string : null,
				Values = answer.TryGetValue(@"values", out var values) && values is string json
					? JsonConvert.DeserializeObject<Dictionary<string, string>>(json).Select(p => new PingPair { Name = p.Key, Value = p.Value }).ToArray()
					: new PingPair[0]
			};
		}
	}
}
