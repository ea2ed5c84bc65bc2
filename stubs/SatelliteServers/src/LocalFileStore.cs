// Stand-in for the server side of the satellite and hosting file transfer: the file work on a
// local root folder. Paths are relative to the root, with '/' or '\'; none may leave the root.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace NorvoFen.SatelliteServers
{
    public class LocalFileStore
    {
        private readonly Dictionary<string, Upload> _uploads = new Dictionary<string, Upload>();

        public LocalFileStore(string rootFolderPath)
        {
            RootFolderPath = Path.GetFullPath(rootFolderPath);
            Directory.CreateDirectory(RootFolderPath);
        }

        public string RootFolderPath { get; }

        /// <summary>Number of chunks received so far, over all uploads.</summary>
        public int ReceivedChunkCount { get; private set; }

        public string Resolve(string relativePath)
        {
            var parts = (relativePath ?? string.Empty).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            var full = Path.GetFullPath(Path.Combine(new[] { RootFolderPath }.Concat(parts).ToArray()));
            if (full != RootFolderPath && !full.StartsWith(RootFolderPath + Path.DirectorySeparatorChar))
                throw new InvalidOperationException("Path '" + relativePath + "' is outside of the root folder.");
            return full;
        }

        public string ToRelative(string fullPath)
        {
            return fullPath.Substring(RootFolderPath.Length).Replace(Path.DirectorySeparatorChar, '/').TrimStart('/');
        }

        public class RemoteFile
        {
            public string RelativeFilePathToRequestedFolder;
            public string RelativeFilePathToRoot;
            public long FileSize;
        }

        public List<RemoteFile> ListFiles(string relativeFolderPath, string searchPattern, bool recursive)
        {
            var folder = Resolve(relativeFolderPath);
            var result = new List<RemoteFile>();
            if (!Directory.Exists(folder))
                return result;
            var mask = string.IsNullOrEmpty(searchPattern) || searchPattern == "*.*" ? "*" : searchPattern;
            var regex = new Regex("^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            var files = Directory.GetFiles(folder, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            foreach (var file in files.Where(f => regex.IsMatch(Path.GetFileName(f))).OrderBy(f => f, StringComparer.Ordinal))
            {
                result.Add(new RemoteFile
                {
                    RelativeFilePathToRequestedFolder = file.Substring(folder.Length).Replace(Path.DirectorySeparatorChar, '/').TrimStart('/'),
                    RelativeFilePathToRoot = ToRelative(file),
                    FileSize = new FileInfo(file).Length
                });
            }
            return result;
        }

        public bool FileExists(string relativeFilePath) => File.Exists(Resolve(relativeFilePath));

        public byte[] ReadFile(string relativeFilePath)
        {
            var path = Resolve(relativeFilePath);
            if (!File.Exists(path))
                throw new FileNotFoundException("File '" + relativeFilePath + "' does not exist.");
            return File.ReadAllBytes(path);
        }

        private class Upload
        {
            public string RelativeFilePath;
            public int TotalNumberOfPackets;
            public long TotalFileSizeBytes;
            public bool WantUnzip;
            public int NextPacketNumber;
            public MemoryStream Content = new MemoryStream();
        }

        public string BeginUpload(string relativeFilePath, int totalNumberOfPackets, long totalFileSizeBytes, bool wantUnzip)
        {
            Resolve(relativeFilePath);
            var token = Guid.NewGuid().ToString("N");
            lock (_uploads)
                _uploads[token] = new Upload
                {
                    RelativeFilePath = relativeFilePath,
                    TotalNumberOfPackets = totalNumberOfPackets,
                    TotalFileSizeBytes = totalFileSizeBytes,
                    WantUnzip = wantUnzip
                };
            if (totalNumberOfPackets == 0)
                finish(token);
            return token;
        }

        /// <summary>Appends one chunk; packets must come in order. The last one writes the file.</summary>
        public void AddChunk(string token, int packetNumber, byte[] bytes)
        {
            Upload upload;
            lock (_uploads)
                if (!_uploads.TryGetValue(token ?? string.Empty, out upload))
                    throw new InvalidOperationException("Unknown upload token.");
            if (packetNumber != upload.NextPacketNumber)
                throw new InvalidOperationException("Packet " + packetNumber + " came out of order, expected " + upload.NextPacketNumber + ".");
            upload.Content.Write(bytes, 0, bytes.Length);
            upload.NextPacketNumber++;
            ReceivedChunkCount++;
            if (upload.NextPacketNumber == upload.TotalNumberOfPackets)
                finish(token);
        }

        private void finish(string token)
        {
            Upload upload;
            lock (_uploads)
            {
                upload = _uploads[token];
                _uploads.Remove(token);
            }
            if (upload.Content.Length != upload.TotalFileSizeBytes)
                throw new InvalidOperationException("Received " + upload.Content.Length + " bytes, announced " + upload.TotalFileSizeBytes + ".");
            var path = Resolve(upload.RelativeFilePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (!upload.WantUnzip)
            {
                File.WriteAllBytes(path, upload.Content.ToArray());
                return;
            }
            // A zip of several files; its entries are named by their paths relative to the root.
            upload.Content.Position = 0;
            using (var zip = new ZipArchive(upload.Content, ZipArchiveMode.Read))
            {
                foreach (var entry in zip.Entries.Where(e => e.Name.Length > 0))
                {
                    var target = Resolve(entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }

        public void RemoveFiles(IEnumerable<string> relativeFilePaths)
        {
            foreach (var path in relativeFilePaths.Select(Resolve))
                if (File.Exists(path))
                    File.Delete(path);
        }

        public void RemoveFolders(IEnumerable<string> relativeFolderPaths, bool onlyIfEmpty)
        {
            foreach (var path in relativeFolderPaths.Select(Resolve))
            {
                if (!Directory.Exists(path) || path == RootFolderPath)
                    continue;
                if (onlyIfEmpty && Directory.EnumerateFileSystemEntries(path).Any())
                    continue;
                Directory.Delete(path, true);
            }
        }

        public bool Chmod(string mode, string relativePath)
        {
            var path = Resolve(relativePath);
            if (!File.Exists(path) && !Directory.Exists(path))
                return false;
            if (Path.DirectorySeparatorChar == '\\')
                return true;
            using (var process = Process.Start(new ProcessStartInfo("chmod", mode + " \"" + path + "\"") { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }

        /// <summary>
        /// The one command the program sends: "RemoveAll" empties the root folder.
        /// </summary>
        public Dictionary<string, string> ExecuteCommand(string commandName)
        {
            if (commandName != "RemoveAll")
                throw new InvalidOperationException("Unknown command '" + commandName + "'.");
            foreach (var file in Directory.GetFiles(RootFolderPath))
                File.Delete(file);
            foreach (var dir in Directory.GetDirectories(RootFolderPath))
                Directory.Delete(dir, true);
            return new Dictionary<string, string> { { "removed", "true" } };
        }
    }
}
