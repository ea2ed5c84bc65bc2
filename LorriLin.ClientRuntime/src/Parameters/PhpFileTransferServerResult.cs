/*
 * Reports server details: a success flag, the PHP version and one name-and-version entry per
 * extension.
 */
using Newtonsoft.Json;
using System;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferServerResult
    {
        public bool Success { get; set; }

        public Version PhpVersion { get; set; }

        public ExtensionVersion[] ExtensionVersions { get; set; }
    }

    public sealed class ExtensionVersion
    {
        public string Name { get; set; }

        public Version Version { get; set; }

        /// <summary>
        /// Holds the version as text next to the Version-typed value.
        /// </summary>
        public string VersionRaw { get; set; }
    }
}
