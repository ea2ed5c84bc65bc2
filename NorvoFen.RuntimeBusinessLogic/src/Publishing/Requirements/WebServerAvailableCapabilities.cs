namespace NorvoFen.RuntimeBusinessLogic.Publishing.Requirements
{
	using System;
	using System.Collections.Generic;

	/// <summary>What a web server offers, as the test script placed on it reported.</summary>
	public sealed class WebServerAvailableCapabilities
	{
		/// <summary>Whether the test script ran as PHP (and did not come back as plain text or an error page).</summary>
		public bool IsPhpAvailable { get; set; }

		/// <summary>The PHP version the server reported; null without PHP.</summary>
		public string PhpVersion { get; set; }

		/// <summary>The PHP extensions the server reported, lower case.</summary>
		public HashSet<string> PhpExtensions { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Whether PHP can send mails (the contact forms need it).</summary>
		public bool CanSendMail { get; set; }

		/// <summary>Whether PHP may write into the website's folder (the shop and the forms store data there).</summary>
		public bool IsFolderWritable { get; set; }

		/// <summary>Why the test script could not be fetched; null when it could.</summary>
		public string FetchError { get; set; }

		public bool HasPhpExtension(string name) => PhpExtensions.Contains(name);
	}
}
