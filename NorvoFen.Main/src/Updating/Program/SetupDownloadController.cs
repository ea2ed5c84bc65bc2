using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.Main.CheckUpdate;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Updating.Program;

/// <summary>
/// Downloads the setup of a newer version (with a progress window) into the temporary folder and
/// starts it; the caller quits the program afterwards so that the setup can replace it.
/// </summary>
internal sealed class SetupDownloadController
{
    private readonly CheckUpdate.CheckUpdate _ws;

    public SetupDownloadController(CheckUpdate.CheckUpdate ws)
    {
        _ws = ws;
    }

    public void DownloadAndRunSetup(IWin32Window owner, UpdatePresentCheckInformation information, string directDownloadUrl)
    {
        if (string.IsNullOrEmpty(directDownloadUrl))
        {
            throw new ArgumentNullException(nameof(directDownloadUrl));
        }

        var fileName = Path.GetFileName(new Uri(directDownloadUrl).LocalPath);
        var setupFilePath = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(fileName) ? "setup.exe" : fileName);

        var pars = new BackgroundWorkerLongProgressGuiParameters
        {
            OwnerForm = owner,
            CancellationMode = ProgressCancellationMode.NoCancellation,
            Text = Resources.SetupDownloadController_DownloadAndRunSetup_Downloading_update,
            Worker = (_, _) =>
            {
                using var client = new WebClient();
                // The same proxy as the update check.
                client.Proxy = _ws?.Proxy ?? client.Proxy;
                client.Headers[HttpRequestHeader.UserAgent] = "NorvoFen update " + information?.CurrentVersionStringToCheckAgainst;
                client.DownloadFile(directDownloadUrl, setupFilePath);
            }
        };

        using (var gui = new BackgroundWorkerLongProgressGui(pars))
        {
            if (gui.Cancelled)
            {
                return;
            }
        }

        LogCentral.Current.Info($"Starting the downloaded setup '{setupFilePath}'.");
        Process.Start(new ProcessStartInfo(setupFilePath) { UseShellExecute = true });
    }
}
