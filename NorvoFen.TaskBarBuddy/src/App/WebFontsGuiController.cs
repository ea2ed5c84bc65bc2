/*
 * A single shared instance serves the web-font list of a WebFontsBusinessController that it builds
 * on first use, passing itself into that controller. As IBackendServerCaller it turns key/value
 * tuples into a MiscHelper web service call and maps the returned pairs back to tuples. Direct
 * downloads go through the shared web client with the given user agent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBase.Http;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.Web_References.MiscHelper;
using NorvoFen.TaskBarBuddy.WebAccess;

using EltaTor.Common;
using EltaTor.Logging;

namespace NorvoFen.TaskBarBuddy.App
{
	/// <summary>
	/// <see cref="WebFontsBusinessController"/> enhancement.
	/// </summary>
	internal sealed class WebFontsGuiController : IBackendServerCaller, IWebFontsProvider
	{
		#region Private members

		/// <summary>
		/// Stays null until the wfc property first builds the business controller, which is then
		/// reused for every later read.
		/// </summary>
		private WebFontsBusinessController _wfc = null;

		/// <summary>
		/// Lazy&lt;T&gt; with its default thread-safe mode creates exactly one instance, on the
		/// first read of Instance.
		/// </summary>
		private static readonly Lazy<WebFontsGuiController> LazyInstance =
		 new Lazy<WebFontsGuiController>(() => new WebFontsGuiController());

		#endregion

		#region Public static properties

		public static WebFontsGuiController Instance
		{
			get {
				return LazyInstance.Value;
			}
		}

		#endregion

		#region IBackendServerCaller Members

		IEnumerable<Tuple<string, object>> IBackendServerCaller.CallServer(
		 IEnumerable<Tuple<string, object>> information, bool allowOffline)
		{
			// Each tuple becomes an ObjectValue with Item1 as Key and Item2 as Value. A null
			// information sends Values as null rather than an empty array.
			var callResult = WebServiceManager.Current.MiscHelperWS.Call(
			 new CallInformation {
				 Values = information == null ? null : (
				  from i in information
				  select new ObjectValue { Key = i.Item1, Value = i.Item2 }).ToArray()
			 });
			// A missing response or a response without values both give null, not an empty
			// sequence.
			if (callResult == null)
				return null;
			var returnValues = callResult.Values;
			if (returnValues == null)
				return null;
			// Deferred query: the tuples are built from the received array only when the caller
			// enumerates the result.
			return from v in returnValues
						 select new Tuple<string, object>(v.Key, v.Value);
		}

		byte[] IBackendServerCaller.DirectDownloadData(string url, string userAgent)
		{
			// DownloadData holds the whole response in memory, and any download error propagates
			// to the caller after the client is disposed.
			using (WebClientEnhanced webClient = WebServiceManager.Current.NewWebClient()) {
				LogCentral.Current.Info("Downloading from URL '" + url + "'.");
				webClient.Headers.Add("user-agent", userAgent);
				return webClient.DownloadData(url);
			}
		}

		bool IBackendServerCaller.IsOnline
		{
			get {
				// Always reports online; nothing is checked here.
				return true;
			}
		}

		#endregion

		#region Private properties

		private WebFontsBusinessController wfc
		{
			get {
				// Built on the first AllFonts read with the client settings environment, the tray
				// host and this instance, then kept in _wfc.
				return _wfc ?? (_wfc = new WebFontsBusinessController(
				 new AdditionalClientSettingsEnvironment(), TaskBarBuddyHost.Current, this));
			}
		}

		#endregion

		#region IWebFontsProvider Members

		public IEnumerable<GoogleFontModel> AllFonts
		{
			get { return wfc.AllFonts; }
		}

		#endregion
	}
}
