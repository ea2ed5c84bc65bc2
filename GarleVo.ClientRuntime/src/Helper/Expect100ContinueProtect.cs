/*
 * Runs the given action and, if it fails with HTTP 417 Expectation Failed, turns off the Expect:
 * 100-continue header and runs it once more. The header is turned off both for the whole process
 * and for the failing endpoint's service point. Any other web exception, a 417 while the header is
 * already off, or any failure on the second run is rethrown to the caller.
 */
using System.Diagnostics;
using System.Net;

namespace GarleVo.ClientRuntime.Helper
{
	/// <summary>
	/// Adds support to operate against an IIS Webserver that does not support .NET 3.5 or higher.
	/// </summary>
	internal static class Expect100ContinueProtect
	{
		public delegate void Expect100ContinueProtectDelegate();

		public static void DoExpect100ContinueProtect(
			Expect100ContinueProtectDelegate d1)
		{
			if (d1 != null)
			{
				int callCount = 0;
				while (true)
				{
					callCount++;
					try
					{
						d1();
					}
					catch (WebException wEx)
					{
						Trace.TraceWarning("{0}. time caught web exception {1} (Status {2}).",
															callCount,
															wEx.Message,
															wEx.Status);
						// Any failure on the second run is rethrown, whatever its status, so the
						// action runs at most twice.
						if (callCount > 1)
						{
							Trace.TraceWarning("Caught 417 for the {0}th time. canceling.",
																	callCount);
							throw;
						}
						var response = wEx.Response as HttpWebResponse;
						if (response != null &&
							response.StatusCode == HttpStatusCode.ExpectationFailed)
						{
							Trace.TraceWarning("HTTP 417 returned.");
							if (ServicePointManager.Expect100Continue)
							{
								// IIS does NOT know .NET 3.5!
								// Retry whole call without protocol 1.1
								ServicePointManager.Expect100Continue = false;
								// The global switch only applies to service points created later,
								// so the one already in use for this URI is switched off as well.
								ServicePointManager.FindServicePoint(response.ResponseUri).Expect100Continue = false;
								response.Close();
							}
							else
							{
								throw;
							}
						}
						else
						{
							throw;
						}
						continue;
					}
					break;
				}
			}
		}
	}
}
