namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking
{
	using System;
	using System.Net;
	using EltaTor.Common.IO;
	using NorvoFen.CommonInterfaces;

	/// <summary>
	/// What the link checker asks of the program that runs it: when to stop, the proxy for its
	/// web requests, and where its progress goes.
	/// </summary>
	public interface ILinkCheckerEnvironment
	{
		Cancelable Cancelable { get; }

		void DoProxyProtect(Action<IWebProxy> methodToProtect);

		void ReportProgress(ProgressInfo progressInfo);

		void ReportProgressSimple(string text);
	}
}
