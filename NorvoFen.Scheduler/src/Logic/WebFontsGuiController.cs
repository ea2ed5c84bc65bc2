/*
 * Links the web-font business logic to the scheduler's backend services. It serves as the server
 * caller that the business controller needs and exposes that controller's font list. A single
 * shared instance is created lazily, and the business controller is built on the first read of
 * AllFonts, with this object passed in as its caller. Server calls turn key/value tuples into the
 * MiscHelper web-service call and convert the reply back into tuples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using NorvoFen.Scheduler.App;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
using NorvoFen.Scheduler.MiscHelper;
using NorvoFen.Scheduler.AppHost;
using EltaTor.Logging;

namespace NorvoFen.Scheduler.Logic
{
    internal sealed class WebFontsGuiController
        :
        IBackendServerCaller,
        IWebFontsProvider
    {
        WebFontsBusinessController _wfc;
        private WebFontsBusinessController wfc
        {
            get
            {
                return _wfc ?? (_wfc = new WebFontsBusinessController(new AdditionalClientSettingsEnvironment(), SchedulerHost.Current, this));
            }
        }

        private static Lazy<WebFontsGuiController> LazyInstance { get; } = new Lazy<WebFontsGuiController>(() => new WebFontsGuiController());

        public static WebFontsGuiController Instance
        {
            get
            {
                return LazyInstance.Value;
            }
        }

        IEnumerable<Tuple<string, object>> IBackendServerCaller.CallServer(IEnumerable<Tuple<string, object>> information, bool allowOffline)
        {
            // A null information list is sent as null Values. A null result or null reply values
            // return null, not an empty sequence.
            CallResult result = WebServiceManager.Current.MiscHelperWS.Call(
                new CallInformation
                {
                    Values = information == null ? null : information.Select(i => new ObjectValue { Key = i.Item1, Value = i.Item2 }).ToArray()
                }
            );
            return result?.Values?.Select(v => new Tuple<string, object>(v.Key, v.Value));
        }

        byte[] IBackendServerCaller.DirectDownloadData(string url, string userAgent)
        {
            using (WebClient wc = WebServiceManager.Current.NewWebClient())
            {
                LogCentral.Current.Info("Downloading from URL „" + url + "“.");
                // The caller's user-agent is added to the client headers, and then the whole body
                // is downloaded into memory.
                wc.Headers.Add("user-agent", userAgent);
                return wc.DownloadData(url);
            }
        }

        bool IBackendServerCaller.IsOnline
        {
            // Always reports online.
            get { return true; }
        }

        public IEnumerable<GoogleFontModel> AllFonts
        {
            get { return wfc.AllFonts; }
        }
    }
}
