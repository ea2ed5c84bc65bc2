namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Calls the maker's backend for the business layer (a function with named values) and
	/// downloads files.
	/// </summary>
	public interface IBackendServerCaller
	{
		IEnumerable<Tuple<string, object>> CallServer(IEnumerable<Tuple<string, object>> information, bool allowOffline);

		byte[] DirectDownloadData(string url, string userAgent);

		bool IsOnline { get; }
	}
}
