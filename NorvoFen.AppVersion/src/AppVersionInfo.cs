/*
 * Reads the version and disk location of the assembly that holds this class, by reflection on
 * every property access. VersionIntelligent cuts the assembly version to three parts and drops
 * trailing ".0" parts for display. FileVersion instead parses the file-version resource of the
 * assembly's file.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace NorvoFen.AppVersion
{
    public static class AppVersionInfo
    {
        public static Version Version
        {
            get
            {
                var thisAssembly = typeof(AppVersionInfo).Assembly;
                return thisAssembly.GetName().Version;
            }
        }

        public static string VersionIntelligent
        {
            get
            {
                var result = Version.ToString(3);
                while (result.EndsWith(@".0"))
                    result = result.Substring(0, result.Length - @".0".Length);
                return result;
            }
        }

        public static Version FileVersion
        {
            get
            {
                var thisAssembly = typeof(AppVersionInfo).Assembly;
                var fileVersionInfo = FileVersionInfo.GetVersionInfo(thisAssembly.Location);
                // The Version constructor throws when the file-version string is not in
                // major.minor[.build[.revision]] form.
                return new Version(fileVersionInfo.FileVersion);
            }
        }

        public static string Location
        {
            get
            {
                var thisAssembly = typeof(AppVersionInfo).Assembly;
                return thisAssembly.Location;
            }
        }
    }
}
