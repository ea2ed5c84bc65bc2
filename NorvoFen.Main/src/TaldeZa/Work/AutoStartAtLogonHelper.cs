/*
 * Manages logon autostart entries under the current user's Run registry key. EnsureRegistered
 * first asks IsRegistered whether any string value there already holds the file path, and only if
 * none does, Register writes one named after applicationName. Unregister deletes the first value
 * holding that path. Paths match by ordinal comparison ignoring case, and each method opens and
 * disposes the key itself.
 */
using System;
using Microsoft.Win32;

namespace TaldeZa.Work
{
    /// <summary>
    ///     Hilfsklasse für das Laden der TaskBarBuddy
    /// </summary>
    public static class AutoStartAtLogonHelper
    {
        /// <summary>
        ///     Registriert das Programm, falls es noch nicht registriert ist.
        /// </summary>
        public static void EnsureRegistered(String applicationName, String filePath)
        {
            // The check goes by path, not by name, so an entry with the same path under another
            // name counts as registered and is not renamed.
            if (!IsRegistered(filePath))
                Register(applicationName, filePath);
        }

        private static void Register(String applicationName, String filePath)
        {
            using var registryKey = Registry.CurrentUser
                .OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

            // If the Run key cannot be opened, nothing is written and no error is raised.
            registryKey?.SetValue(applicationName, filePath);
        }

        /// <summary>
        ///     Entfernt die Programmregistrierung
        /// </summary>
        public static void Unregister(String filePath)
        {
            using var registryKey = Registry.CurrentUser
                .OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            if (registryKey == null) return;

            foreach (var valueName in registryKey.GetValueNames())
            {
                var value = registryKey.GetValue(valueName) as String;
                if (value is not null && String.Equals(filePath, value, StringComparison.OrdinalIgnoreCase))
                {
                    registryKey.DeleteValue(valueName, false);
                    // Only the first matching value is removed; further duplicates with the same
                    // path stay.
                    break;
                }
            }
        }

        private static Boolean IsRegistered(String filePath)
        {
            using var registryKey = Registry.CurrentUser
                .OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // A missing Run key means not registered, so EnsureRegistered then tries to write.
            if (registryKey == null) return false;

            foreach (var valueName in registryKey.GetValueNames())
            {
                var value = registryKey.GetValue(valueName) as String;
                if (value is not null && String.Equals(filePath, value, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
