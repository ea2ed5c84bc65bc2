/*
 * Exposes the application version held by AppVersionInfo.Version through one static call.
 */
using System;

namespace LorriLin.ClientRuntime
{
    public static class VersionHelper
    {
        public static Version GetVersion() =>
            NorvoFen.AppVersion.AppVersionInfo.Version;
    }
}
