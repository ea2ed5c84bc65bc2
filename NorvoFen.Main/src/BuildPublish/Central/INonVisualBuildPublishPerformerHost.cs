/*
 * Defines what a background build-and-publish performer can call on its host: progress updates,
 * logging at chosen levels, upload statistics, run-state notices and log persistence.
 */
#region Using directives

using System;

using NorvoFen.CommonInterfaces;

#endregion

namespace NorvoFen.Main.BuildPublish.Central {
    public interface INonVisualBuildPublishPerformerHost {

        /// <summary>
        /// Text and value are write-only, so a performer can push them but never read them back;
        /// only the minimum and maximum bounds are readable.
        /// </summary>
        string ProgressText { set;  }

        int ProgressValue { set; }

        int ProgressMaximum { get; set; }

        int ProgressMinimum { get; set; }

        bool WantLogAutoBreak { set; }

        void NotifyUploaded(long fileSize, TimeSpan duration);

        void LogWarning(string text);

        void Log(string text);

        void Log(NorvoFen.CommonInterfaces.LogLevel level, string text);
        void LogError(string text);
        void LogError(NorvoFen.CommonInterfaces.LogLevel level, string text);
        void LogWarning(NorvoFen.CommonInterfaces.LogLevel level, string text);

        string GetPrevLogMessage();

        void WriteLogToFile();

        void PerformUpdateUI();

        void NotifyStarted();

        void NotifySuccessfullyFinished(bool? isLast);

        void NotifyUserCancelled(string reason);

        void NotifyError(Exception error);
    }
}
