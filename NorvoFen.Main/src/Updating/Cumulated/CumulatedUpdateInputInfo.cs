using System;
using EltaTor.Common.IO;
using ZetaLongPaths;

namespace NorvoFen.Main.Updating.Cumulated
{
    /// <summary>What a cumulated update run checks and whom it tells when it is done.</summary>
    public class CumulatedUpdateInputInfo
    {
        public Cancelable Cancelable { get; set; }

        /// <summary>Checks now, even when the last check was a short while ago.</summary>
        public bool ForceUpdateCheck { get; set; }

        /// <summary>The project whose layouts, widgets and templates are checked; null without a project.</summary>
        public ZlpFileOrDirectoryInfo WebProjectFileOrFolderPath { get; set; }

        public Action<FinishedCumulatedUpdateInfo> ActionAfterFinished { get; set; }
    }
}
