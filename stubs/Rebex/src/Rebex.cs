// Stand-in for Rebex (paid component, not used): licensing and logging members that the publishing
// engines call. The key is only stored; nothing is checked or unlocked by it.
using System;
using System.IO;

namespace Rebex
{
    public static class Licensing
    {
        public static string Key { get; set; }
    }

    public enum LogLevel
    {
        Verbose = 0,
        Debug = 10,
        Info = 20,
        Error = 30,
        Off = 100
    }

    public interface ILogWriter
    {
        LogLevel Level { get; set; }

        void Write(LogLevel level, Type objectType, int objectId, string area, string message);

        void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
    }

    /// <summary>Appends log lines to a text file.</summary>
    public class FileLogWriter : ILogWriter
    {
        private readonly object _lock = new object();

        public FileLogWriter(string path, LogLevel level)
        {
            FilePath = path;
            Level = level;
        }

        public string FilePath { get; }

        public LogLevel Level { get; set; }

        public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
        {
            if (level < Level)
                return;
            lock (_lock)
                File.AppendAllText(FilePath,
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {objectType?.Name}({objectId}) {area}: {message}{Environment.NewLine}");
        }

        public void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
        {
            Write(level, objectType, objectId, area, message + " [" + length + " bytes]");
        }
    }
}
