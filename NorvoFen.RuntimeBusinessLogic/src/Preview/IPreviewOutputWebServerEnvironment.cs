namespace NorvoFen.RuntimeBusinessLogic.Preview
{
	/// <summary>
	/// The addresses of the preview web server of the host.
	/// </summary>
	public interface IPreviewOutputWebServerEnvironment
	{
		string InternalPreviewBaseFullAbsoluteUrl { get; }

		string ExternalPreviewBaseFullAbsoluteUrl { get; }

		/// <summary>The root of the external preview address (without the project part).</summary>
		string ExternalPreviewBaseFullRootAbsoluteUrl { get; }

		string ApacheInternalPreviewBaseFullAbsoluteUrl { get; }

		string ApacheExternalPreviewBaseFullAbsoluteUrl { get; }

		string PreviewWebServerGetFileUrl { get; }

		string PreviewWebServerInlineEditingBaseUrl { get; }
	}
}
