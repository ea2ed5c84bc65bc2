// The client proxy of the backend's SOAP service "CheckUpdate" (the web reference the project's build
// generated from the service description; written again from its callers). Its address is set by
// WebServiceManager from the "backendUrl" setting; stubs/BackendServices answers it on this machine.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.CheckUpdate
{
    [WebServiceBinding(Name = "CheckUpdateSoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class CheckUpdate : SoapHttpClientProtocol
    {
        public const string Ns = "http://www.product-site.example/webservices/";

        private System.Threading.SendOrPostCallback _isUpdatePresentOperationCompleted;

        public CheckUpdate()
        {
            Url = "https://backend.product-site.example/WebServices/CheckUpdate.asmx";
        }

        public event IsUpdatePresentCompletedEventHandler IsUpdatePresentCompleted;

        [SoapDocumentMethod(Ns + "IsUpdatePresent", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public UpdatePresentCheckResult IsUpdatePresent(UpdatePresentCheckInformation information)
        {
            var results = Invoke("IsUpdatePresent", new object[] { information });
            return (UpdatePresentCheckResult)results[0];
        }

        public void IsUpdatePresentAsync(UpdatePresentCheckInformation information, object userState)
        {
            if (_isUpdatePresentOperationCompleted == null)
            {
                _isUpdatePresentOperationCompleted = onIsUpdatePresentOperationCompleted;
            }

            InvokeAsync("IsUpdatePresent", new object[] { information }, _isUpdatePresentOperationCompleted, userState);
        }

        private void onIsUpdatePresentOperationCompleted(object arg)
        {
            if (IsUpdatePresentCompleted != null)
            {
                var invokeArgs = (InvokeCompletedEventArgs)arg;
                IsUpdatePresentCompleted(this, new IsUpdatePresentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    public delegate void IsUpdatePresentCompletedEventHandler(object sender, IsUpdatePresentCompletedEventArgs e);

    public class IsUpdatePresentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal IsUpdatePresentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public UpdatePresentCheckResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (UpdatePresentCheckResult)_results[0];
            }
        }
    }

    /// <summary>The version the client runs, to compare with the newest one.</summary>
    [Serializable]
    [XmlType(Namespace = CheckUpdate.Ns)]
    public class UpdatePresentCheckInformation
    {
        public string CurrentVersionStringToCheckAgainst { get; set; }
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public InfoValue[] CustomValues { get; set; }
    }

    /// <summary>Whether a newer version is there, and where its setup is.</summary>
    [Serializable]
    [XmlType(Namespace = CheckUpdate.Ns)]
    public class UpdatePresentCheckResult
    {
        public bool IsPresent { get; set; }
        public string NewVersionNumber { get; set; }
        public string DirectDownloadUrl { get; set; }
        public string DownloadWebsiteUrl { get; set; }
        public InfoValue[] CustomValues { get; set; }
    }
}
