/*
 * Checks whether a web project's Access database can still be opened and, if the failure looks
 * like a damaged file, offers to run a bundled repair tool. The public check ends early for paths
 * that are not web projects and for databases that are not existing Access files. It then runs a
 * trial query and passes only recognized corruption errors to the handler; every other exception
 * from the query is swallowed. The handler logs the error, looks for mdb-repair.exe next to the
 * entry executable, asks the user on the active form, runs the tool under a progress dialog and
 * reports the outcome.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Common;
using ZetaLongPaths;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Specialized.MessageBox;
using Resources=NorvoFen.Main.Properties.Resources;

namespace NorvoFen.Main.UI.ErrorHandling
{
	internal sealed class MdbErrorRepairController
	{
		#region Privates

		private readonly Code.AppHost.MainHost _host;

		#endregion

		public MdbErrorRepairController()
			: base()
		{
			this._host = Code.AppHost.MainHost.Current;
		}

		/// <summary>
		/// Runs on the caller's thread and returns without any message in every case except a
		/// recognized corruption error.
		/// </summary>
		public void SynchronHighLevelCheckRepairMdb(FileOrDirectoryInfo path)
		{
			var phelper = new WebProjectHelper();
			if (phelper.IsValidWebPath(this._host, path) == false)
			{
				return;
			}

			var mdbInformation = ProjectDatabaseInformationFactory.Create(this._host, null, path);
      if (mdbInformation == null || mdbInformation.DatabaseType != WebDatabaseType.AccessMdb ||
        mdbInformation.DatabaseFilePath == null || mdbInformation.DatabaseFilePath.Exists == false)
      {
        return;
      }

      try
      {
        // If the connection opens and the query runs, the file counts as readable and nothing more
        // is done.
        doQueryDB(makeAccessConnectionString(mdbInformation.DatabaseFilePath));
        return; // ok ...
      }
      catch (Exception x)
      {
        if (isBrokenMdbDatabase(x) == false)
        {
          return;
        }

        doHandleBrokenMdbException(x, mdbInformation.DatabaseFilePath);
      }
    }

		/// <summary>
		/// The path is inserted without quotes, so C:\Web\site.mdb gives
		/// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\Web\site.mdb".
		/// </summary>
		private static string makeAccessConnectionString(ZlpFileInfo databaseFilePath)
		{
			return string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", databaseFilePath.FullName);
		}

		/// <summary>
		/// Returns true when the user chose to repair, whatever the tool's outcome. Returns false
		/// when the tool is missing or the user cancelled.
		/// </summary>
		private static bool doHandleBrokenMdbException(Exception e, ZlpFileInfo databaseFilePath)
		{
			Trace.TraceError("Exception occurred: {0}, {1}", e == null ? null : e.Message, e == null ? null : e.StackTrace);
			LogCentral.Current.LogError("Exception occurred.", e);

			// The tool must sit in the entry executable's directory. If it is missing, the error
			// is only logged and no prompt appears.
			string binPath = PathHelper.GetDriveOrShareAndDirectory(Assembly.GetEntryAssembly().Location);
			string exePath = PathHelper.Combine(binPath, "mdb-repair.exe");
			if (ZlpIOHelper.FileExists(exePath) == false)
			{
				return false;
			}

			bool result = false;

			var aform = Code.AppHost.MainHost.IntelligentActiveForm;
			// The prompt and the progress run inside this delegate on the active form. result is
			// set there and read after the call, so the code relies on the delegate having
			// finished by then.
			FormHelper.SyncInvoke(aform,
				delegate
					{
						string text = Resources.MdbNotifyNeedRepairShort;

						var rdialog =
							Code.AppHost.MainHost.Current.MessageBoxShow(
								new MyMessageBoxInformation
									{
										Owner =  aform,
										Text = text,
										Caption = RuntimeBaseConfiguration.ApplicationTitle,
										Buttons = MessageBoxButtons.YesNo,
										Icon = MessageBoxIcon.Hand,
										DefaultButton = MessageBoxDefaultButton.Button1
									}
									.SetButtonText(DialogResult.Yes, Resources.SR_Repair)
									.SetButtonText(DialogResult.No, Resources.SR_Cancel));
						if (rdialog == DialogResult.Yes)
						{
							bool success = false;

							// Start repair:
							var backgroundWorkerParameters =
								new BackgroundWorkerLongProgressGuiParameters
									{
										Host = Code.AppHost.MainHost.Current,
										OwnerForm = aform,
										CancellationMode = ProgressCancellationMode.CancellationByUser,
										Worker = delegate
										{
											Code.AppHost.MainHost.Current.ApplyCulture();

											// ReSharper disable AccessToModifiedClosure
											var p = Process.Start(exePath, string.Format(@"""{0}""", databaseFilePath.FullName));
											if (p == null)
											{
												success = false;
												return;
											}

											// Blocks the worker until the tool exits. Only exit
											// code 0 counts as success, and a process that could
											// not be obtained counts as failure.
											p.WaitForExit();
											success = (p.ExitCode == 0);
											p.Dispose();
											// ReSharper restore AccessToModifiedClosure
										},
										ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay
									};
							// The block has no body. success is read right after it, so the code
							// relies on the worker having finished once the progress object is
							// disposed.
							using (new BackgroundWorkerLongProgressGui(backgroundWorkerParameters))
							{
							}

							if (success)
							{
								Code.AppHost.MainHost.Current.MessageBoxShow(
									aform,
									Resources.SucceededRepairingVBScriptDllRegistration,
									RuntimeBaseConfiguration.ApplicationTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
							}
							else
							{
								Code.AppHost.MainHost.Current.MessageBoxShow(
									aform,
									Resources.FailedRepairingVBScriptDllRegistration,
									RuntimeBaseConfiguration.ApplicationTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
							}

							result = true;
							return;
						}
            // abort:
            result = false;
            return;
          });
			return result;
		}

		/// <summary>
		/// Walks the exception and then its inner exceptions recursively, and stops at the first
		/// level whose text contains the German or English unrecognized-format message. The match
		/// is a case-insensitive substring search. ToString() is only searched for OleDbException,
		/// while the trace message is searched for any type. For example, a wrapper exception whose
		/// texts lack the message still matches through an inner OleDbException that has it. A null
		/// exception ends the recursion with false.
		/// </summary>
		private static bool isBrokenMdbDatabase(Exception x)
		{
			if (x == null)
			{
				return false;
			}

			var xString = x.ToString();
			if (x is OleDbException)
			{
				if (xString.IndexOf(@"Nicht erkennbares Datenbankformat", StringComparison.InvariantCultureIgnoreCase) >=
					0 ||
					xString.IndexOf(@"Unrecognized database format", StringComparison.InvariantCultureIgnoreCase) >= 0)
				{
					return true;
				}
			}

			string traceMessage = Logger.MakeTraceMessage(x);
			if (traceMessage.IndexOf(@"Nicht erkennbares Datenbankformat", StringComparison.InvariantCultureIgnoreCase) >=
				0 ||
				traceMessage.IndexOf(@"Unrecognized database format", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				return true;
			}

			return isBrokenMdbDatabase(x.InnerException);
		}

		/// <summary>
		/// Opens the connection and runs a one-row select on the Settings table. The rows are
		/// discarded; only whether an exception is thrown matters, and a missing table also
		/// surfaces as an exception.
		/// </summary>
		private static void doQueryDB(string connectionString)
		{
			using (var connection = new OleDbConnection(connectionString))
			{
				connection.Open();
				using (var cmd = new OleDbCommand("SELECT TOP 1 * FROM [Settings]", connection))
				{
					cmd.ExecuteNonQuery();
				}
			}
		}
	}
}
