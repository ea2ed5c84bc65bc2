using System;
using System.IO;
using System.Reflection;

namespace TaldeZa.Work
{
    /// <summary>
    ///     Unterstützung des Task Bar Buddy im Setup: überprüft die Autostart-Einträge
    ///     und aktiviert den Autostart im Windows-Hintergrund.
    /// </summary>
    public static class TaskBarBuddyAutoStartAtLogonHelper
    {
        /// <summary>
        ///     Application-Name mit Haupt-Versionsnummer.
        /// </summary>
        public static String MajorVersion
        {
            get
            {
                var version = Assembly.GetEntryAssembly()?.GetName().Version;
                // Throws if there is no entry assembly, because the null-forgiving operator does
                // not stop version being null.
                return String.Format("Ralvenor Producer {0}", version!.Major);
            }
        }

        /// <summary>
        ///     Application-Name mit Versions-Nummer, als Name des Autostart-Eintrags.
        /// </summary>
        private static String ApplicationName
        {
            get
            {
                var moduleName = Assembly.GetEntryAssembly()?.GetName().Version.ToString(4);
                while (moduleName?.EndsWith(".0") ?? false)
                    moduleName = moduleName.Substring(0, moduleName.Length - ".0".Length);
                return "Ralvenor Producer " + moduleName;
            }
        }

        /// <summary>
        ///     Der absolute Dateipfad zum TaskBarBuddy, so wie er im Autostart-Eintrag steht.
        /// </summary>
        private static String exeFilePath
        {
            get
            {
                var path = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location ?? string.Empty);
                var version = Assembly.GetEntryAssembly()?.GetName().Version;
                // With an empty or null directory, Path.Combine returns just the file name, so the
                // registered path would not be absolute.
                return Path.Combine(path, string.Format("producer-tbb-{0}.exe", version?.Major));
            }
        }

        /// <summary>
        ///     Registriert die Task-Bar-Buddy, wenn noch nicht registriert.
        /// </summary>
        public static void EnsureRegistered()
        {
            AutoStartAtLogonHelper.EnsureRegistered(ApplicationName, exeFilePath);
        }

        /// <summary>
        ///     Entfernt die Registrierung der Task-Bar-Buddy.
        /// </summary>
        public static void Unregister()
        {
            // Removal goes by file path, so entries written under older version names for the same
            // executable are found too.
            AutoStartAtLogonHelper.Unregister(exeFilePath);
        }
    }
}
