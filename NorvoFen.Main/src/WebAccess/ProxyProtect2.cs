using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EltaTor.Logging;





// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.WebAccess
	{
	static class ProxyProtect2
		{
		static void syncInvoke(ISynchronizeInvoke control, MethodInvoker del)
			{
			// Marshals to the UI thread when needed. A null control runs the delegate directly on
			// the calling thread.
			if (control != null && control.InvokeRequired) control.Invoke(del, null);
			else del();
			}

		/// <summary>
		/// Diese Methode ruft die Methode so lange wie nötig auf,
		/// d.h. solange etwas geholt werden kann solange wird kein Proxy-Dialog angezeigt.
		/// </summary>
		/// <param name="currentForm">Aktuelle Form. kann null sein.</param>
		/// <param name="methodToProtect">Die Methode, die angerufen wird</param>
		public static void DoProxyProtect(Form currentForm, ProxyMethodToProtectDelegate methodToProtect)
			{
			// Versuche erstmal die DoProwyProtect-Methode, zeigt den Dialog erst gar nicht an, bzw wenn die Bedingungen stimmen.

			DoProxyProtect(methodToProtect, delegate
				{
				// Der Benutzer bricht ab.
				bool ret = false;

				// Deadlock vermeiden
				syncInvoke(currentForm, delegate
					{
					// The dialog starts out with the current proxy. Only OK saves the new settings
					// and asks for another try. Cancel makes the protected call rethrow.
					using (var dlg = new ConfigureWebServiceProxyServerForm())
						{
						dlg.SetProxySettings(WebServiceManager.Current.WebProxy);
						if (dlg.ShowDialog(currentForm) == DialogResult.OK)
							{
							WebServiceManager.Current.SetProxySettings(dlg.WebProxy);
							ret = true;
							}
						else
							{
							ret = false;
							}
						}
					});

				return ret;
				});
			}

		private delegate bool ConfigureProxyDelegate();


		/// <summary>
		/// Führt die angegebene Methode aus, solange die WebProxy-Authentifizierungsthemen
		/// auftreten.
		/// </summary>
		/// <param name="methodToProtect"></param>
		/// <param name="configureProxy">Wird gerufen wenn der Proxy konfiguriert werden muss</param>
		/// <remarks>
		/// Achtung, die configureProxy-Methode wird schon im
		/// Client-Thread gerufen, d.h. irgendwelche blockierenden Dinge
		/// wie showDialog bitte vorher aufrufen.
		/// </remarks>
		private static void DoProxyProtect(ProxyMethodToProtectDelegate methodToProtect, ConfigureProxyDelegate configureProxy)
			{
			// A null methodToProtect returns at once without calling configureProxy.
			if (methodToProtect != null)
				{
				// Das System läuft in einer Schleife. Im Erfolgsfall läuft es einmalig
				// und fertig.

				int count = 0;

				// The loop ends by the break after a successful call or by a rethrow. Every caught
				// WebException increments count.
				while (true)
					{
					count++;
					try
						{
						methodToProtect();
						}
					catch (WebException ex)
						{
						LogCentral.Current.Warn("{0}. time caught web exception {1} (Status {2}).", count, ex.Message, ex.Status);

						// After the 11th failure the exception is rethrown, whatever
						// WantShowProxyDialog would decide. This caps retries and dialog prompts
						// at 10.
						if (count > ProxyProtect.MaxRetryCount)
							{
							LogCentral.Current.Warn("Caught 407 for the {0}th time. canceling.", count);
							throw;
							}

						ProxyProtect.WantShowTestResult res = ProxyProtect.WantShowProxyDialog(ex, count);
						switch (res)
							{
							case ProxyProtect.WantShowTestResult.ShowProxyDialog:
								{
								LogCentral.Current.Warn("HTTP 407 returned. Showing proxy dialog now.");
								// A missing configureProxy or a cancelled dialog ends the loop by rethrowing
								// the original WebException, so its stack trace is kept.
								if (configureProxy == null || !configureProxy())
									{
									// abbrechen
									Trace.TraceInformation("Proxy dialog canceled. Finish.");
									throw;
									}
								break;
								}

							case ProxyProtect.WantShowTestResult.Throw:
								LogCentral.Current.Info("Proxy should not be shown. Throwing.");
								throw;

							case ProxyProtect.WantShowTestResult.TryAgain:
								LogCentral.Current.Info("Proxy should not be shown. Sleeping and trying again.");
								// TryAgain sleeps before retrying, so a failing call is not
								// repeated immediately.
								ProxyProtect.SleepAndCleanup();
								break;

							default:
								throw new ArgumentOutOfRangeException("res", res, null);
							}
						continue;
						}
					break;
					}
				}
			}


		public delegate void ProxyMethodToProtectDelegate();
		}
	}
