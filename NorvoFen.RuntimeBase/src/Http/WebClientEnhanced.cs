namespace NorvoFen.RuntimeBase.Http
{
	using System;
	using System.Net;

	/// <summary>
	/// A <see cref="WebClient"/> that accepts compressed answers (gzip, deflate) and unpacks them.
	/// </summary>
	public class WebClientEnhanced : WebClient
	{
		protected override WebRequest GetWebRequest(Uri address)
		{
			var request = base.GetWebRequest(address);
			if (request is HttpWebRequest http)
			{
				http.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
			}
			return request;
		}
	}
}
