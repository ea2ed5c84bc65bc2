// The client proxy of the backend's SOAP service "MiscHelper" (the web reference the project's
// build generated from the service description; written again from its callers).
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.Scheduler.MiscHelper
{
	/// <summary>
	/// Binds this proxy to the MiscHelper SOAP port in the namespace held in Ns.
	/// </summary>
	[WebServiceBinding(Name = "MiscHelperSoap", Namespace = Ns)]
	[DesignerCategory("code")]
	public class MiscHelper : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.product-site.example/webservices/";

		/// <summary>
		/// The endpoint URL is read from application settings when the proxy is created.
		/// </summary>
		public MiscHelper()
		{
			Url = Properties.Settings.Default.producer_scheduler_MiscHelper_MiscHelper;
		}

		/// <summary>
		/// Sends an empty request object and receives the template, anchor texts and link
		/// destinations in one reply.
		/// </summary>
		[SoapDocumentMethod(Ns + "GetFreewareVersionNotify", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public FreewareVersionNotifyResult GetFreewareVersionNotify(FreewareVersionNotifyInformation information)
		{
			var results = Invoke("GetFreewareVersionNotify", new object[] { information });
			return (FreewareVersionNotifyResult)results[0];
		}

		/// <summary>
		/// A generic key/value exchange: both the request and the reply are just arrays of
		/// ObjectValue.
		/// </summary>
		[SoapDocumentMethod(Ns + "Call", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public CallResult Call(CallInformation information)
		{
			// The first element of Invoke's result array is the return value, cast to CallResult.
			var results = Invoke("Call", new object[] { information });
			return (CallResult)results[0];
		}
	}

	/// <summary>
	/// Has no members, so it serializes as an empty element inside the wrapped request.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = MiscHelper.Ns)]
	public class FreewareVersionNotifyInformation
	{
	}

	[Serializable]
	[XmlType(Namespace = MiscHelper.Ns)]
	public class FreewareVersionNotifyResult
	{
		/// <summary>
		/// The reply fields are null when the service omits them; the arrays may be missing
		/// entirely.
		/// </summary>
		public string AnchorTemplate { get; set; }
		public FreewareVersionNotifyAnchorText[] AnchorTexts { get; set; }
		public FreewareVersionNotifyLinkDestination[] LinkDestinations { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = MiscHelper.Ns)]
	public class FreewareVersionNotifyAnchorText
	{
		public string Text { get; set; }
		public bool NoFollow { get; set; }
		public int Count { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = MiscHelper.Ns)]
	public class FreewareVersionNotifyLinkDestination
	{
		public string Url { get; set; }
		public int Count { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = MiscHelper.Ns)]
	public class CallInformation
	{
		public ObjectValue[] Values { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = MiscHelper.Ns)]
	public class CallResult
	{
		public ObjectValue[] Values { get; set; }
	}

	/// <summary>
	/// Value is typed object, so XmlSerializer writes the runtime type as xsi:type; only types the
	/// serializer knows can round-trip.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = MiscHelper.Ns)]
	public class ObjectValue
	{
		public string Key { get; set; }
		public object Value { get; set; }
	}
}
