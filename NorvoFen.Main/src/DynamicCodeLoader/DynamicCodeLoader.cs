// The client proxy of the backend's SOAP service "DynamicCodeLoader" (the web reference the
// project's build generated from the service description; written again from its callers): it
// tells whether a newer version of a downloadable program module (e.g. the printing or the
// profiling module) is there and where to download it. Its address is set by WebServiceManager.
using System;
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.DynamicCodeLoader
{
    [WebServiceBinding(Name = "DynamicCodeLoaderSoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class DynamicCodeLoader : SoapHttpClientProtocol
    {
        public const string Ns = "http://webservices.example/DynamicCodeLoader";

        private SendOrPostCallback _checkDownloadModule2OperationCompleted;

        public DynamicCodeLoader()
        {
            Url = "https://backend.product-site.example/WebServices/DynamicCodeLoader.asmx";
        }

        public event CheckDownloadModule2CompletedEventHandler CheckDownloadModule2Completed;

        [SoapDocumentMethod(Ns + "/CheckDownloadModule", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DynamicCodeLoaderResult CheckDownloadModule(DynamicCodeLoaderInformation information)
        {
            var results = Invoke("CheckDownloadModule", new object[] { information });
            return (DynamicCodeLoaderResult)results[0];
        }

        [SoapDocumentMethod(Ns + "/CheckDownloadModule2", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DynamicCodeLoaderResult CheckDownloadModule2(DynamicCodeLoaderInformation information)
        {
            var results = Invoke("CheckDownloadModule2", new object[] { information });
            return (DynamicCodeLoaderResult)results[0];
        }

        public void CheckDownloadModule2Async(DynamicCodeLoaderInformation information, object userState = null)
        {
            if (_checkDownloadModule2OperationCompleted == null)
            {
                _checkDownloadModule2OperationCompleted = onCheckDownloadModule2OperationCompleted;
            }

            InvokeAsync("CheckDownloadModule2", new object[] { information }, _checkDownloadModule2OperationCompleted, userState);
        }

        private void onCheckDownloadModule2OperationCompleted(object arg)
        {
            var args = (InvokeCompletedEventArgs)arg;
            CheckDownloadModule2Completed?.Invoke(this, new CheckDownloadModule2CompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
        }
    }

    /// <summary>What the program has of a module and who asks.</summary>
    [Serializable]
    [XmlType(Namespace = DynamicCodeLoader.Ns)]
    public class DynamicCodeLoaderInformation
    {
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public string ModuleName { get; set; }
        public string HaveVersionNumber { get; set; }
        public DateTime HaveVersionDate { get; set; }
    }

    /// <summary>Whether the module the program has is current, else where to download the new one.</summary>
    [Serializable]
    [XmlType(Namespace = DynamicCodeLoader.Ns)]
    public class DynamicCodeLoaderResult
    {
        public bool YourVersionIsUpToDate { get; set; }
        public string DirectDownloadFromUrl { get; set; }
        public string ContentFileName { get; set; }
        public long ContentFileSize { get; set; }
        public string IsVersionNumber { get; set; }
    }

    /// <summary>The result of the asynchronous CheckDownloadModule2 call.</summary>
    public class CheckDownloadModule2CompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal CheckDownloadModule2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DynamicCodeLoaderResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DynamicCodeLoaderResult)results[0];
            }
        }
    }
}
