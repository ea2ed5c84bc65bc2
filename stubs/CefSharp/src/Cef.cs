// Stand-in for CefSharp: global start and end of the browser engine, and its settings.
namespace CefSharp
{
    using System;
    using System.Collections.Generic;

    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static CefSettingsBase Settings { get; private set; }

        /// <summary>
        /// Takes the settings for the browsers made afterwards; a second call throws, as the
        /// engine can be started once per process.
        /// </summary>
        public static bool Initialize(CefSettingsBase settings, bool performDependencyCheck, IApp cefApp)
        {
            if (IsInitialized)
            {
                throw new InvalidOperationException("Cef.Initialize can only be called once per process.");
            }

            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
            IsInitialized = true;
            return true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }

    public sealed class CommandLineArgDictionary : Dictionary<string, string>
    {
        public CommandLineArgDictionary()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }

    public abstract class CefSettingsBase
    {
        public string BrowserSubprocessPath { get; set; }

        public string CachePath { get; set; }

        public string Locale { get; set; }

        public string LogFile { get; set; }

        public LogSeverity LogSeverity { get; set; }

        /// <summary>
        /// ARGB, for example 0xFFFFFFFF for opaque white.
        /// </summary>
        public uint BackgroundColor { get; set; } = 0xFFFFFFFF;

        public CommandLineArgDictionary CefCommandLineArgs { get; } = new CommandLineArgDictionary();

        public void DisableGpuAcceleration()
        {
            CefCommandLineArgs["disable-gpu"] = "1";
        }
    }
}
