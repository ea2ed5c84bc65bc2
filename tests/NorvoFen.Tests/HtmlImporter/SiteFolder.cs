using System;
using System.Collections.Generic;
using System.IO;

namespace NorvoFen.Tests.HtmlImporter
{
    /// <summary>
    /// A downloaded site written to a temporary folder for one test; removed when disposed.
    /// </summary>
    internal sealed class SiteFolder : IDisposable
    {
        public SiteFolder(Dictionary<string, string> files)
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "garvarel-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            foreach (var file in files)
            {
                string filePath = System.IO.Path.Combine(Path, file.Key);
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filePath));
                File.WriteAllText(filePath, file.Value);
            }
        }

        public string Path { get; }

        /// <summary>A page with the given head and body markup.</summary>
        public static string Page(string head, string body) =>
            "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\">" + head + "</head>\n<body>" + body + "</body></html>";

        public void Dispose()
        {
            try
            {
                Directory.Delete(Path, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
