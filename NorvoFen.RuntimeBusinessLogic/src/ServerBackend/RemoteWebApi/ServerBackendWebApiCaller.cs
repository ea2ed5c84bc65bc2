/*
 * All backend calls go through Call. It checks for cancellation and works out the website address,
 * taking the explicit one first and the project's otherwise. It then builds a JSON body from the
 * project's token and API key plus the method's values, and posts it with the WebClient that the
 * injected executor supplies. The answer is parsed into a case-insensitive dictionary of its
 * top-level properties. Transport failures, invalid JSON and errors the backend reports come out
 * as ServerBackendException, while OperationCanceledException passes through unchanged.
 */
namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Text;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApiModels;

	/// <summary>
	/// Calls the server backend that is published with a project's website: a JSON post to
	/// "{website}/_zpbackend/api/{method}.php" with the project's token and key; the answer
	/// is a flat JSON object, an error {"isException": true, "exceptionMessage": ...}.
	/// </summary>
	public class ServerBackendWebApiCaller
	{
		public const string BackendFolderName = @"_zpbackend";

		private readonly ServerBackendWebApiCallerInformation _information;

		public ServerBackendWebApiCaller(ServerBackendWebApiCallerInformation information)
		{
			_information = information;
		}

		/// <summary>Signs on at the backend; the answer names the addresses of its dashboard.</summary>
		public ServerBackendRemoteWebApiAuthenticationResultModel Authenticate()
		{
			var answer = Call(@"Authenticate", null);
			return new ServerBackendRemoteWebApiAuthenticationResultModel
			{
				Url = answer.TryGetValue(@"url", out var url) ? url as string : null,
				DownloadCredentialsUrl = answer.TryGetValue(@"downloadCredentialsUrl", out var credentialsUrl) ? credentialsUrl as string : null
			};
		}

		/// <summary>Calls a method of the backend with the values; returns the values of its answer.</summary>
		public Dictionary<string, object> Call(string method, IDictionary<string, object> values)
		{
			_information.Cancelable?.CheckThrowCancel();

			var project = _information.Project;
			// The explicit address wins over the project's. With neither, the call fails before
			// any network use.
			var www = _information.WwwAddressWithProtocol ?? project?.SettingsGeneral.WwwAddressWithProtocol;
			if (string.IsNullOrEmpty(www))
			{
				throw new ServerBackendException(@"Die Website hat keine Internetadresse, daher ist ihr Server nicht erreichbar.");
			}

			// Without a project, the token and key are sent as JSON nulls.
			var settings = project == null ? null : new ServerBackendSettingsController(project, _information.GlobalFolderEnvironment);
			var request = new JObject
			{
				[@"projectToken"] = settings?.MyProjectToken,
				[@"apiKey"] = settings?.ServerApiKey,
				[@"values"] = values == null ? new JObject() : JObject.FromObject(values)
			};
			var url = www.TrimEnd('/') + @"/" + BackendFolderName + @"/api/" + Uri.EscapeDataString(method) + @".php";

			// Passes false, so the method name is reported without the immediate flag.
			_information.ProgressReporter?.Invoke(false, method);

			string response = null;
			try
			{
				// The lambda sets response. If the executor returns without running it, response
				// stays null and is parsed as "{}" below.
				_information.ServerBackendWebApiCallingExecutor.DoCallServerBackendWebApi(webClient =>
				{
					webClient.Encoding = Encoding.UTF8;
					webClient.Headers[HttpRequestHeader.ContentType] = @"application/json";
					response = webClient.UploadString(url, request.ToString(Formatting.None));
				});
			}
			catch (OperationCanceledException)
			{
				// Cancellation is rethrown as it is, so the general catch below does not turn it
				// into a ServerBackendException.
				throw;
			}
			catch (Exception x)
			{
				throw new ServerBackendException(string.Format(@"The server backend at „{0}“ cannot be reached: {1}", www, x.Message), x);
			}

			JObject answer;
			try
			{
				answer = JObject.Parse(response ?? @"{}");
			}
			catch (JsonException x)
			{
				throw new ServerBackendException(string.Format(@"The server backend at „{0}“ answered no valid data.", www), x);
			}

			// Only a literal true counts as an error. A missing or null "isException" means
			// success.
			if (answer.Value<bool?>(@"isException") == true)
			{
				throw new ServerBackendException(answer.Value<string>(@"exceptionMessage") ?? @"Der Server hat einen Fehler gemeldet.");
			}

			var result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (var property in answer.Properties())
			{
				// Scalars keep their JSON value (string, long, double, bool or null). Objects and
				// arrays become compact JSON text, which is why Ping parses its "values" again.
				result[property.Name] = property.Value is JValue value ? value.Value : property.Value.ToString(Formatting.None);
			}

			return result;
		}
	}
}
