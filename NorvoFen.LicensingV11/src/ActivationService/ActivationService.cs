namespace NorvoFen.LicensingV11.ActivationService {
	using System;
	using System.Web.Services;
	using System.Diagnostics;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="LicensingAndActivationServiceSoap", Namespace="http://webservices.licensing-vendor.example/licensing")]
	public class LicensingAndActivationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		private System.Threading.SendOrPostCallback DeactivateLicenseOperationCompleted;
		
		private System.Threading.SendOrPostCallback ActivateLicenseOperationCompleted;
		
		private bool useDefaultCredentialsSetExplicitly;
		
		/// <remarks/>
		public LicensingAndActivationService() {
			this.Url = "http://www.licensing-vendor.example/shop/11.0/WebServices/LicensingAndActivationService.asmx";
			if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
				this.UseDefaultCredentials = true;
				this.useDefaultCredentialsSetExplicitly = false;
			}
			else {
				this.useDefaultCredentialsSetExplicitly = true;
			}
		}
		
		public new string Url {
			get {
				return base.Url;
			}
			set {
				if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
							&& (this.useDefaultCredentialsSetExplicitly == false)) 
							&& (this.IsLocalFileSystemWebService(value) == false))) {
					base.UseDefaultCredentials = false;
				}
				base.Url = value;
			}
		}
		
		public new bool UseDefaultCredentials {
			get {
				return base.UseDefaultCredentials;
			}
			set {
				base.UseDefaultCredentials = value;
				this.useDefaultCredentialsSetExplicitly = true;
			}
		}
		
		/// <remarks/>
		public event DeactivateLicenseCompletedEventHandler DeactivateLicenseCompleted;

		/// <remarks/>
		public event ActivateLicenseCompletedEventHandler ActivateLicenseCompleted;
		
		#region Consuming Web WebMethods

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.licensing-vendor.example/licensing/DeactivateLicense", RequestNamespace="http://webservices.licensing-vendor.example/licensing", ResponseNamespace="http://webservices.licensing-vendor.example/licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void DeactivateLicense(string licenseKey, string installationID) {
			this.Invoke("DeactivateLicense", new object[] {
						licenseKey,
						installationID});
		}
		
		/// <remarks/>
		public void DeactivateLicenseAsync(string licenseKey, string installationID) {
			this.DeactivateLicenseAsync(licenseKey, installationID, null);
		}
		
		/// <remarks/>
		public void DeactivateLicenseAsync(string licenseKey, string installationID, object userState) {
			if ((this.DeactivateLicenseOperationCompleted == null)) {
				this.DeactivateLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeactivateLicenseOperationCompleted);
			}
			this.InvokeAsync("DeactivateLicense", new object[] {
						licenseKey,
						installationID}, this.DeactivateLicenseOperationCompleted, userState);
		}
		
		private void OnDeactivateLicenseOperationCompleted(object arg) {
			if ((this.DeactivateLicenseCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.DeactivateLicenseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.licensing-vendor.example/licensing/ActivateLicense", RequestNamespace="http://webservices.licensing-vendor.example/licensing", ResponseNamespace="http://webservices.licensing-vendor.example/licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string ActivateLicense(string licenseKey, string installationID) {
			object[] results = this.Invoke("ActivateLicense", new object[] {
						licenseKey,
						installationID});
			return ((string)(results[0]));
		}
		
		/// <remarks/>
		public void ActivateLicenseAsync(string licenseKey, string installationID) {
			this.ActivateLicenseAsync(licenseKey, installationID, null);
		}
		
		/// <remarks/>
		public void ActivateLicenseAsync(string licenseKey, string installationID, object userState) {
			if ((this.ActivateLicenseOperationCompleted == null)) {
				this.ActivateLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateLicenseOperationCompleted);
			}
			this.InvokeAsync("ActivateLicense", new object[] {
						licenseKey,
						installationID}, this.ActivateLicenseOperationCompleted, userState);
		}
		
		private void OnActivateLicenseOperationCompleted(object arg) {
			if ((this.ActivateLicenseCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.ActivateLicenseCompleted(this, new ActivateLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		public new void CancelAsync(object userState) {
			base.CancelAsync(userState);
		}
		
		private bool IsLocalFileSystemWebService(string url) {
			if (((url == null) 
						|| (url == string.Empty))) {
				return false;
			}
			System.Uri wsUri = new System.Uri(url);
			if (((wsUri.Port >= 1024) 
						&& (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
				return true;
			}
			return false;
		}
		#endregion
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	public delegate void DeactivateLicenseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	public delegate void ActivateLicenseCompletedEventHandler(object sender, ActivateLicenseCompletedEventArgs e);
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ActivateLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		
		private object[] results;
		
		internal ActivateLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
				base(exception, cancelled, userState) {
			this.results = results;
		}
		
		/// <remarks/>
		public string Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}
	}
}
