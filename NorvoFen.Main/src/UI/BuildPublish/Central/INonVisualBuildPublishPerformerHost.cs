/*
 * Host side of the non-visual build/publish performer, the object that clients receive through
 * Initialize. Clients report progress through the text, value, minimum and maximum properties, and
 * they write log entries that can carry a LogLevel. They signal the lifecycle with NotifyStarted
 * and with the notifications for success, user cancellation or error.
 */
using System;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.UI.BuildPublish.Central
{
    public interface INonVisualBuildPublishPerformerHost
    {
        string ProgressText { get; set; }
		
		int ProgressValue { get; set; }

		int ProgressMaximum { get; set; }

		int ProgressMinimum { get; set; }

		void LogWarning(string text);

		void Log(string text);

		void Log(LogLevel level, string text);

		void LogError(string text);

		void LogError(LogLevel level, string text);

		void LogWarning(LogLevel level, string text);

		void WriteLogToFile();

		bool WantLogAutoBreak { get; set; }

		void PerformUpdateUI(object userState = null);

		void NotifyStarted();

		void NotifySuccessfullyFinished(bool closeWindowImmediately);

		void NotifyUserCancelled();

		void NotifyError(Exception error);
    }
}
