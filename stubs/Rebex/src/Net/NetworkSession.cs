// Stand-in for Rebex (paid component, not used): the common base of the FTP and SFTP clients. It
// holds the log writer and does the folder-tree work (Upload, Download, GetItems, recursive
// Delete) over the few primitives each protocol client supplies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Rebex.IO;

namespace Rebex.Net
{
    public interface IFtp
    {
        System.Text.Encoding Encoding { get; set; }
    }

    public class ConnectionState
    {
        internal ConnectionState(bool connected)
        {
            Connected = connected;
        }

        public bool Connected { get; }
    }

    public abstract class NetworkSession
    {
        public ILogWriter LogWriter { get; set; }

        protected void Log(LogLevel level, string area, string message)
        {
            var writer = LogWriter;
            if (writer != null && level >= writer.Level)
                writer.Write(level, GetType(), GetHashCode(), area, message);
        }

        // --- primitives of the protocol client ---

        protected abstract IEnumerable<FileSystemItem> ListFolder(string remoteFolderPath);
        protected abstract bool IsRemoteFolder(string remotePath);
        protected abstract bool IsRemoteFile(string remotePath);
        protected abstract void MakeRemoteFolder(string remoteFolderPath);
        protected abstract void PutStream(Stream source, string remoteFilePath);
        protected abstract void GetStream(string remoteFilePath, Stream target);
        protected abstract void RemoveRemoteFile(string remoteFilePath);
        protected abstract void RemoveRemoteFolder(string remoteFolderPath);

        // --- tree operations ---

        /// <summary>
        /// Uploads what a local path names ("folder/*" for a folder's content, or a file) into
        /// a remote folder; recursive mode takes sub folders along.
        /// </summary>
        public void Upload(string localPath, string remoteFolderPath, TraversalMode traversalMode,
            TransferMethod transferMethod, ActionOnExistingFiles actionOnExistingFiles)
        {
            string localFolder, mask;
            splitMask(localPath, out localFolder, out mask);
            if (!IsRemoteFolder(remoteFolderPath))
                MakeRemoteFolder(remoteFolderPath);
            if (mask == null)
            {
                if (Directory.Exists(localPath))
                {
                    uploadFolder(localPath, JoinRemote(remoteFolderPath, Path.GetFileName(localPath.TrimEnd('/', '\\'))),
                        traversalMode, transferMethod, actionOnExistingFiles);
                    return;
                }
                uploadFile(localPath, JoinRemote(remoteFolderPath, Path.GetFileName(localPath)), transferMethod, actionOnExistingFiles);
                return;
            }

            var regex = maskRegex(mask);
            foreach (var file in Directory.GetFiles(localFolder).Where(f => regex.IsMatch(Path.GetFileName(f))))
                uploadFile(file, JoinRemote(remoteFolderPath, Path.GetFileName(file)), transferMethod, actionOnExistingFiles);
            if (traversalMode != TraversalMode.Recursive)
                return;
            foreach (var dir in Directory.GetDirectories(localFolder).Where(d => regex.IsMatch(Path.GetFileName(d))))
                uploadFolder(dir, JoinRemote(remoteFolderPath, Path.GetFileName(dir)), traversalMode, transferMethod, actionOnExistingFiles);
        }

        /// <summary>
        /// Sub folders are always descended into, whatever traversalMode says, so uploading a
        /// folder is recursive even in non-recursive mode, unlike Rebex, where that mode takes only
        /// the folder's own files.
        /// </summary>
        private void uploadFolder(string localFolder, string remoteFolder, TraversalMode traversalMode,
            TransferMethod transferMethod, ActionOnExistingFiles actionOnExistingFiles)
        {
            if (!IsRemoteFolder(remoteFolder))
                MakeRemoteFolder(remoteFolder);
            foreach (var file in Directory.GetFiles(localFolder))
                uploadFile(file, JoinRemote(remoteFolder, Path.GetFileName(file)), transferMethod, actionOnExistingFiles);
            foreach (var dir in Directory.GetDirectories(localFolder))
                uploadFolder(dir, JoinRemote(remoteFolder, Path.GetFileName(dir)), traversalMode, transferMethod, actionOnExistingFiles);
            if (transferMethod == TransferMethod.Move)
                Directory.Delete(localFolder, false);
        }

        private void uploadFile(string localFile, string remoteFile, TransferMethod transferMethod, ActionOnExistingFiles actionOnExistingFiles)
        {
            // Any choice other than OverwriteAll or ThrowException just skips an existing file, so
            // the Rebex options that resume a transfer or compare dates or sizes all act as a
            // plain skip here.
            if (actionOnExistingFiles != ActionOnExistingFiles.OverwriteAll && IsRemoteFile(remoteFile))
            {
                if (actionOnExistingFiles == ActionOnExistingFiles.ThrowException)
                    throw new IOException("Remote file '" + remoteFile + "' already exists.");
                return;
            }
            using (var stream = File.OpenRead(localFile))
                PutStream(stream, remoteFile);
            if (transferMethod == TransferMethod.Move)
                File.Delete(localFile);
        }

        /// <summary>
        /// Downloads what a remote path names ("folder/*" for a folder's content, a file, or a
        /// folder) into a local folder; recursive mode takes sub folders along.
        /// </summary>
        public void Download(string remotePath, string localFolderPath, TraversalMode traversalMode,
            TransferMethod transferMethod, ActionOnExistingFiles actionOnExistingFiles)
        {
            Directory.CreateDirectory(localFolderPath);
            foreach (var item in resolve(remotePath))
            {
                var localPath = Path.Combine(localFolderPath, item.Name);
                if (item.IsDirectory)
                {
                    if (traversalMode == TraversalMode.Recursive)
                        Download(JoinRemote(item.Path, "*"), localPath, traversalMode, transferMethod, actionOnExistingFiles);
                }
                else
                {
                    if (File.Exists(localPath) && actionOnExistingFiles != ActionOnExistingFiles.OverwriteAll)
                    {
                        if (actionOnExistingFiles == ActionOnExistingFiles.ThrowException)
                            throw new IOException("Local file '" + localPath + "' already exists.");
                        continue;
                    }
                    using (var stream = File.Create(localPath))
                        GetStream(item.Path, stream);
                    if (transferMethod == TransferMethod.Move)
                        RemoveRemoteFile(item.Path);
                }
            }
        }

        /// <summary>
        /// Items that a remote path names: the matching children for "folder/mask", the content
        /// of a folder, or the file itself. Recursive mode adds every descendant.
        /// </summary>
        public FileSystemItemCollection GetItems(string remotePath, TraversalMode traversalMode)
        {
            var result = new FileSystemItemCollection();
            foreach (var item in resolve(remotePath))
            {
                result.Add(item);
                if (item.IsDirectory && traversalMode == TraversalMode.Recursive)
                    foreach (var child in GetItems(item.Path, traversalMode))
                        result.Add(child);
            }
            return result;
        }

        /// <summary>Deletes a file, or a folder (recursive mode: with its content).</summary>
        public void Delete(string remotePath, TraversalMode traversalMode)
        {
            if (!IsRemoteFolder(remotePath))
            {
                RemoveRemoteFile(remotePath);
                return;
            }
            if (traversalMode == TraversalMode.Recursive)
            {
                foreach (var item in ListFolder(remotePath).ToList())
                {
                    if (item.IsDirectory)
                        Delete(item.Path, traversalMode);
                    else
                        RemoveRemoteFile(item.Path);
                }
            }
            RemoveRemoteFolder(remotePath);
        }

        private IEnumerable<FileSystemItem> resolve(string remotePath)
        {
            string folder, mask;
            splitMask(remotePath, out folder, out mask);
            if (mask != null)
            {
                var regex = maskRegex(mask);
                return ListFolder(string.IsNullOrEmpty(folder) ? "." : folder).Where(i => regex.IsMatch(i.Name)).ToList();
            }
            if (IsRemoteFolder(remotePath))
                return ListFolder(remotePath).ToList();
            var trimmed = remotePath.TrimEnd('/');
            var slash = trimmed.LastIndexOf('/');
            return new[] { new FileSystemItem { Name = trimmed.Substring(slash + 1), Path = remotePath, IsDirectory = false } };
        }

        internal static string JoinRemote(string folder, string name)
        {
            if (string.IsNullOrEmpty(folder))
                return name;
            return folder.TrimEnd('/') + "/" + name;
        }

        /// <summary>Splits "folder/mask" where the last part holds * or ?; mask is null otherwise.</summary>
        private static void splitMask(string path, out string folder, out string mask)
        {
            var index = Math.Max(path.LastIndexOf('/'), path.LastIndexOf('\\'));
            var last = path.Substring(index + 1);
            if (last.IndexOfAny(new[] { '*', '?' }) < 0)
            {
                folder = path;
                mask = null;
                return;
            }
            folder = index < 0 ? string.Empty : (index == 0 ? path.Substring(0, 1) : path.Substring(0, index));
            mask = last;
        }

        private static Regex maskRegex(string mask)
        {
            // "*.*" matches names without a dot too, as on Windows.
            if (mask == "*.*")
                mask = "*";
            return new Regex("^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                RegexOptions.IgnoreCase);
        }
    }
}
