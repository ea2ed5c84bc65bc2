/*
 * Stores the SSH key settings for SFTP, with helpers that report where the key comes from and
 * return its bytes. A key is either referenced by a file path or imported as bytes together with
 * the original file name. SetCertificateFromFile switches between these two forms and clears the
 * other one. CertificateStorage and GetCertificate both check the path before the imported bytes.
 */
using ZetaLongPaths;
using ZetaLongPaths.Native;

namespace SyvaZa.Runtime.Protocols.SftpProtocol
{
	public class SftpSshSettings
	{
		public string KeyFilePath { get; set; }

        public virtual string KeyFilePassphrase { get; set; }

        public byte[] KeyFileContent { get; set; }

        /// <summary>
        /// The file name of imported key bytes; it is set only when the key is imported.
        /// </summary>
        public string KeyFileContentName { get; set; }

        public DefaultHostKeyAlgorithm DefaultHostKeyAlgorithm { get; set; }
    }

    public static class SftpSshSettingsExtensions
    {
        public static bool UseCertificate(this SftpSshSettings settings)
        {
            return settings.CertificateStorage() != SftpCertStorageKind.None;
        }

        /// <summary>
        /// A null settings object gives None. A non-empty path gives File whether or not that file
        /// exists, and otherwise non-empty bytes give Imported.
        /// </summary>
        public static SftpCertStorageKind CertificateStorage(this SftpSshSettings settings)
        {
            if (settings == null)
            {
                return SftpCertStorageKind.None;
            }
            if (!string.IsNullOrEmpty(settings.KeyFilePath))
            {
                return SftpCertStorageKind.File;
            }
            if ((settings.KeyFileContent?.Length ?? 0) > 0)
            {
                return SftpCertStorageKind.Imported;
            }
            return SftpCertStorageKind.None;
        }

        /// <summary>
        /// Reads the key file if it exists. A missing or empty path falls through to the imported
        /// bytes, and the result is null when there is neither. A path to a missing file therefore
        /// reports File storage, yet returns the imported bytes or null.
        /// </summary>
        public static byte[] GetCertificate(this SftpSshSettings settings)
        {
            if (settings != null && ZlpSafeFileOperations.SafeFileExists(settings.KeyFilePath))
            {
                return ZlpIOHelper.ReadAllBytes(settings.KeyFilePath);
            }

            if (settings?.KeyFileContent != null && settings.KeyFileContent.Length > 0)
            {
                return settings.KeyFileContent;
            }
            return null;
        }

        public static void SetCertificateFromFile(this SftpSshSettings settings, ZlpFileInfo filePath, bool import)
        {
            // Importing reads the file's bytes immediately, so later changes to the file on disk
            // have no effect on the stored key.
            if (import)
            {
                settings.KeyFilePath = null;
                settings.KeyFileContent = filePath.ReadAllBytes();
                settings.KeyFileContentName = filePath.Name;
            }
            else
            {
                settings.KeyFilePath = filePath.FullName;
                settings.KeyFileContent = null;
                settings.KeyFileContentName = null;
            }
        }
    }
}
