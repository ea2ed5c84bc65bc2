using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

using EltaTor.Common;
using EltaTor.Logging;

using ZetaIpc.Runtime.Client;

using ZetaLongPaths;

using NorvoFen.TaskBarBuddy.Helper;
using NorvoFen.RuntimeTaskBarBuddy;

namespace NorvoFen.TaskBarBuddy.App
{
	/// <summary>
	/// Starter of the Producer Studio main app.
	/// </summary>
	internal static class ProducerMainAppStarter
	{
		#region Public functions

		/// <summary>
		/// Searches the running produder process. If it is running the process is brought to the front.
		/// If no process is running a new one is started.
		/// </summary>
		public static void OpenExistingOrNewNorvoFenInstance()
		{
			ZlpFileInfo taskBuddyExe = new ZlpFileInfo(Assembly.GetEntryAssembly().Location);
			ZlpFileInfo producerExe = taskBuddyExe.Directory.CombineFile(
			 "producer-core.exe");
			var runningProdProcess = TbbProcessHelper.GetProcessesByProgramName("producer-core").FirstOrDefault(
			 p => ((!p.HasExited) && (producerExe.EqualsNoCase(TbbProcessHelper.GetProgramFilePath(p)))));

			if (runningProdProcess == null) {
				var prodMainAppExe = taskBuddyExe.Directory.CombineFile("producer.exe");
				LogCentral.Current.Info(string.Format(
				 "Starting new process '{0}' with no parameters.", prodMainAppExe));
				Process.Start(prodMainAppExe.FullName);
			}
			else {
				WindowHelper.BringProcessToFront(runningProdProcess);
				int ipcPort = GetIpcPort(runningProdProcess);
				if (ipcPort > 0) {
					IpcClient client = new IpcClient();
					client.Initialize(ipcPort);
					string serverReply = client.Send("ShowMainWindow");
					LogCentral.Current.Info("Received reply from main window: '" + serverReply + "'.");
				}
			}
		}

		/// <summary>
		/// Searches the running produder process. If it is running and the base folder path is
		/// equal to <paramref name="webProjectFolderPath"/> the process is brought to the front.
		/// If no matching process is running a new one is started.
		/// </summary>
		public static void OpenExistingOrNewNorvoFenInstanceForProject(
		 string webProjectFolderPath, string commandToSend)
		{
			ZlpFileInfo taskBuddyExe = new ZlpFileInfo(Assembly.GetEntryAssembly().Location);
			ZlpFileInfo producerExe = taskBuddyExe.Directory.CombineFile(
			 "producer-core.exe");

			var runningProdProcess = TbbProcessHelper.GetProcessesByProgramName("producer-core").FirstOrDefault(p => {
				if (!p.HasExited && producerExe.EqualsNoCase(TbbProcessHelper.GetProgramFilePath(p))) {
					int ipcPort = GetIpcPort(p);
					if (ipcPort > 0) {
						IpcClient client = new IpcClient();
						client.Initialize(ipcPort);
						string serverReply = client.Send("GetLoadedProjectBaseFolderPath");
						return !string.IsNullOrEmpty(serverReply)
						 && webProjectFolderPath.EqualsNoCase(serverReply);
					}
					return false;
				}
				else
					return false;
			});

			if (runningProdProcess == null) {
				var prodMainAppExe = taskBuddyExe.Directory.CombineFile("producer.exe");
				string startProcessCmdLine = "-command \"" + commandToSend + "\" \""
				 + webProjectFolderPath + "\"";
				LogCentral.Current.Info(string.Format(
				 "Starting new process '{0}' with parameters '{1}'.", prodMainAppExe,
				 startProcessCmdLine));
				Process.Start(prodMainAppExe.FullName, startProcessCmdLine);
			}
			else {
				WindowHelper.BringProcessToFront(runningProdProcess);
				int ipcPort = GetIpcPort(runningProdProcess);
				if (ipcPort > 0) {
					IpcClient client = new IpcClient();
					client.Initialize(ipcPort);
					LogCentral.Current.Info("Sending to main window: 'ShowMainWindow'.");
					string serverReply = client.Send("ShowMainWindow");
					LogCentral.Current.Info("Received reply from main window: '" + serverReply + "'.");

					if (!string.IsNullOrEmpty(commandToSend)) {
						LogCentral.Current.Info("Sending to main window: '" + commandToSend + "'.");
						serverReply = client.Send(commandToSend);
						LogCentral.Current.Info("Received reply from main window: '" + serverReply
						 + "' for message '" + commandToSend + "'.");
					}
				}
			}
		}

		#endregion

		#region Private functions

		/// <summary>
		/// Gets the most actual (=last updated) IPC port for the given producer process.
		/// </summary>
		/// <param name="producerProcess">The producer process.</param>
		/// <returns>Returns the port number or -1.</returns>
		private static int GetIpcPort(Process producerProcess)
		{
			var latestFileInfo = TbbSettings.MiscSettingsFolderPath.GetFiles(
			 string.Format("*.{0}.ipc", producerProcess.Id)).OrderByDescending(
			 f => f.LastWriteTime).FirstOrDefault();
			if (latestFileInfo == null)
				return -1;
			string fileName = latestFileInfo.Name;
			int portEnd = fileName.IndexOf('.');
			if (portEnd < 0)
				return -1;
			else
				return ConvertHelper.ToInt32(fileName.Substring(0, portEnd), -1);
		}

		#endregion
	}
}
