namespace NorvoFen.RuntimeBusinessLogic.Shop.RemoteWebApi
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Text;
	using EltaTor.Common.IO;
	using EltaTor.Tools.Text;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.Preview;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.RemoteWebApiModels;

	/// <summary>The call to make, handed the web client to make it with.</summary>
	public delegate void ShopWebApiCalleeDelegate(WebClient webClient);

	/// <summary>
	/// Makes a call to the online shop on behalf of the business layer: with the program's web client
	/// (its proxy settings) and its error handling.
	/// </summary>
	public interface IShopWebApiCallingExecutor
	{
		void DoCallShopWebApi(ShopWebApiCalleeDelegate del);
	}

	/// <summary>What a call to the online shop of a project's website needs.</summary>
	public class ShopBackendWebApiCallerInformation
	{
		public ShopContext Project { get; set; }
		public IShopWebApiCallingExecutor ShopWebApiCallingExecutor { get; set; }

		/// <summary>The program's local web server (for a shop that is tried out locally); not needed to call a published shop.</summary>
		public IPreviewOutputWebServerEnvironment LocalWebServerEnvironment { get; set; }

		public Cancelable Cancelable { get; set; }
	}

	/// <summary>
	/// Calls the online shop that is published with a project's website: a JSON post to
	/// "{website}/_zpshop/api/{method}.php" with the shop's server key and backend password; the answer
	/// is a flat JSON object, an error {"isException": true, "exceptionMessage": ...}.
	/// </summary>
	public class ShopBackendWebApiCaller
	{
		public const string ShopFolderName = @"_zpshop";

		private readonly ShopBackendWebApiCallerInformation _information;

		public ShopBackendWebApiCaller(ShopBackendWebApiCallerInformation information)
		{
			_information = information;
		}

		/// <summary>Signs on at the online shop; the answer names the (signed-on) addresses of its dashboard and stock management.</summary>
		public ShopRemoteWebApiAuthenticationModel Authenticate()
		{
			var answer = Call(@"Authenticate", null);
			return new ShopRemoteWebApiAuthenticationModel
			{
				DashboardUrl = answer.Value<string>(@"dashboardUrl"),
				StockManagementOverviewUrl = answer.Value<string>(@"stockManagementOverviewUrl")
			};
		}

		/// <summary>Calls a method of the online shop with the values; returns its answer.</summary>
		public JObject Call(string method, IDictionary<string, object> values)
		{
			_information.Cancelable?.CheckThrowCancel();

			var context = _information.Project;
			var www = context.Project.SettingsGeneral.WwwAddressWithProtocol;
			if (string.IsNullOrEmpty(www))
			{
				throw new InvalidOperationException(@"Die Website hat keine Internetadresse, daher ist ihr Online-Shop nicht erreichbar.");
			}

			var settings = new ShopSettingsController(context).GetSettings().CoreModel;
			var request = new JObject
			{
				[@"apiKey"] = settings.ServerApiKey,
				[@"password"] = StringHelper.DecryptString(settings.BackendPassword, false),
				[@"values"] = values == null ? new JObject() : JObject.FromObject(values)
			};
			var url = www.TrimEnd('/') + @"/" + ShopFolderName + @"/api/" + Uri.EscapeDataString(method) + @".php";

			string response = null;
			_information.ShopWebApiCallingExecutor.DoCallShopWebApi(webClient =>
			{
				webClient.Encoding = Encoding.UTF8;
				webClient.Headers[HttpRequestHeader.ContentType] = @"application/json";
				response = webClient.UploadString(url, request.ToString(Formatting.None));
			});

			_information.Cancelable?.CheckThrowCancel();

			var answer = JObject.Parse(response ?? @"{}");
			if (answer.Value<bool?>(@"isException") == true)
			{
				throw new InvalidOperationException(answer.Value<string>(@"exceptionMessage") ?? @"Der Online-Shop hat einen Fehler gemeldet.");
			}
			return answer;
		}
	}
}
