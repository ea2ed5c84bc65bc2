/*
 * Stages diagnostic files in a fresh, uniquely named temp folder for zipping. The constructor
 * takes a fixed snapshot of the log and profiling file list. Collect copies those files and adds
 * exported events, crash dumps, environment text and an optional error trace. Disposal deletes the
 * folder.
 */
using System;

using NorvoFen.RuntimeBase.Collections;

using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using MoreLinq;
using ZetaLongPaths;

namespace NorvoFen.Main.Logging
{
   public sealed class TempLogFileCollector : IDisposable
   {
      public TempLogFileCollector()
      {
         _logFilePaths = LogFileManager.GetLogAndProfilingFilesPaths();

         _tempFolderPath = ZlpDirectoryInfo.GetTemp().CombineDirectory($"zp-temp-logfiles-{Guid.NewGuid():n}").CheckCreate();  

         _tempLogFilePaths = new StringCollection();
      }

      public CompressHeterogeneousInfos Collect(Exception exception)
      {
         foreach (var logFilePath in _logFilePaths.DistinctBy(l => l.FullName))
         {
            // Files are copied by name with overwrite, so distinct files with the same name from
            // different folders leave only the last one.
            var tempLogFilePath = _tempFolderPath.CombineFile(logFilePath.Name);

            logFilePath.CopyTo(tempLogFilePath, true);

            _tempLogFilePaths.Add(tempLogFilePath.FullName);
         }


         var eventFilePaths = EventViewerExporter.ExportToFolder(_tempFolderPath);


         _tempLogFilePaths.AddRange(eventFilePaths);


         var crashDumpFilePaths = CrashDumpExporter.ExportToFolder(_tempFolderPath);


         _tempLogFilePaths.AddRange(crashDumpFilePaths);


         var cInfos = new CompressHeterogeneousInfos();

         cInfos.AddFiles(_tempLogFilePaths.ToArray());
         cInfos.AddString(LoggingInformation.All, @"system-environment.txt");


         if (exception != null)
         {
            cInfos.AddString(Logger.MakeTraceMessage(exception), "error-message.txt");
         }


         return cInfos;
      }


      /// <summary>
      /// The disposedValue guard makes the finalizer and explicit disposal delete the temp folder
      /// at most once.
      /// </summary>
      private void Dispose()
      {
         if (!disposedValue)
         {
            _tempFolderPath.SafeDelete();


            disposedValue = true;
         }
      }

      ~TempLogFileCollector()
      {
         Dispose();
      }

      void IDisposable.Dispose()
      {
         Dispose();
         GC.SuppressFinalize(this);
      }

      private bool disposedValue;

      private readonly ZlpDirectoryInfo _tempFolderPath;
      private readonly StringCollection _tempLogFilePaths;
      private readonly ZlpFileInfo[] _logFilePaths;
   }
}
