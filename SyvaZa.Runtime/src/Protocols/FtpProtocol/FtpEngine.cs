/*
 * Implements FTP publishing on top of a Rebex Ftp client. The constructor routes client events to
 * trace logging. Configure copies an FtpConfiguration onto the client settings and TLS options.
 * DoOpen connects, logs in and records the server's starting directory. The upload, download,
 * remove, exists, command and chmod operations run their client calls through guardFtpCall, which
 * retries after dropped connections by having checkReopenConnection disconnect and call Open
 * again. Remote folders known to exist are cached in _ensuredExistingPaths, and several helpers
 * return to the starting directory. Configure must run before Open, because the server, port,
 * credentials and passive-mode baseline are read from the stored configuration.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using SyvaZa.Runtime.Helper;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Properties;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
    public class FtpEngine : BasePublishingEngine, IActivePassiveDetectorHolder
    {
        /// <summary>
        /// Remote folder paths already confirmed or created on the server. Entries are added by
        /// ensureDirectoryCreatedDuringSendFile and doCreateDirectory, removed one at a time by
        /// DoRemoveFolder, and cleared entirely by checkDeleteEmptyFolder. Lookups are exact string
        /// matches, so "/a" and "/a/" are separate entries.
        /// </summary>
        private readonly List<string> _ensuredExistingPaths;
        private readonly Ftp _ftp;
        /// <summary>
        /// Copied from the configuration in Configure. When it is true, Configure also sets the
        /// client's DisableInvalidPassiveModeAddressWorkaround.
        /// </summary>
        private bool _enableImproperDataCloseWorkaround;
        /// <summary>
        /// TLS mode chosen by configureSecurity. DoOpen passes it to Connect only when
        /// _secureConnect is set.
        /// </summary>
        private SslMode _ftpSecurity;
        /// <summary>
        /// Passive mode as first configured, captured by the Configuration setter. resetPassiveMode
        /// restores it before a reconnect, and the detector-holder interface exposes it as
        /// OriginalPassiveMode.
        /// </summary>
        private PassiveMode _originalPassiveMode;
        /// <summary>
        /// Set by Configure whenever TLS settings are present. It selects the Connect overload that
        /// takes an SslMode.
        /// </summary>
        private bool _secureConnect;
        /// <summary>
        /// Working directory reported right after login. changeToStartDirectory returns to it, and
        /// that method does nothing while this is null or empty.
        /// </summary>
        private string _initialCurrentDirectory;

        /// <summary>
        /// Handlers are attached before any connection exists, so the first connect is already
        /// traced. The encoding from app settings is applied as soon as the client is created.
        /// </summary>
        public FtpEngine(IPublishingEventSink eventSink)
        {
            Sink = eventSink;
            _ftp = new Ftp();
            CheckSetEncoding(_ftp);
            _ensuredExistingPaths = new List<string>();
            _ftp.ProblemDetected += ftpProblemDetected;
            _ftp.CommandSent += ftpCommandSent;
            _ftp.ListItemReceived += ftpListItemReceived;
            _ftp.ResponseRead += ftpResponseRead;
            _ftp.StateChanged += ftpStateChanged;
            _ftp.TransferProgressChanged += ftpTransferProgress;
            _ftp.ValidatingCertificate += ftpValidatingCertificate;
            // The FtpLogWriter is passed through the base class's CheckSetLogWriter before it is
            // assigned as the client's log writer.
            _ftp.LogWriter = CheckSetLogWriter(new FtpLogWriter(this));
        }

        /// <summary>
        /// Reads the "ftp.charEncoding" app setting and trims it, so " utf-8 " becomes "utf-8". A
        /// missing or blank value keeps the client's existing encoding. An unknown name makes
        /// GetEncoding throw ArgumentException, which is traced as a warning, and the existing
        /// encoding is kept. In every case the encoding in effect is traced at the end.
        /// </summary>
        internal static void CheckSetEncoding(IFtp ftp)
        {
            var encodingString = ConfigurationManager.AppSettings["ftp.charEncoding"]?.Trim();
            if (!string.IsNullOrEmpty(encodingString))
            {
                try
                {
                    var encoding = System.Text.Encoding.GetEncoding(encodingString);
                    ftp.Encoding = encoding;
                }
                catch (ArgumentException ex)
                {
                    Trace.TraceWarning("Ignoring error '" + ex.Message + "' while trying to set FTP encoding to '" + encodingString + "'.");
                }
            }
            Trace.TraceInformation($"Using FTP encoding of '{ftp.Encoding}'.");
        }

        /// <summary>
        /// Accepts the server certificate only when TLS settings exist and IgnoreCertificateErrors
        /// is set. Otherwise Accept is not called, and the client's own validation decides.
        /// </summary>
        private void ftpValidatingCertificate(object sender, SslCertificateValidationEventArgs e)
        {
            var tlsSettings = Configuration.TlsSettings;
            if (tlsSettings != null)
            {
                if (tlsSettings.IgnoreCertificateErrors)
                {
                    e.Accept();
                }
            }
        }

        /// <summary>
        /// This and the other client event handlers below write trace lines only while
        /// LoggingEnabled is true, and they return at once otherwise.
        /// </summary>
        private void ftpProblemDetected(object sender, FtpProblemDetectedEventArgs e)
        {
            if (!LoggingEnabled)
            {
                return;
            }

            Trace.WriteLine(string.Format("[FTP] [Problem detected] - action '{0}', exception '{1}', local item '{2}', local path '{3}', overwrite condition '{4}', problem type '{5}', reaction '{6}', remote item '{7}', remote path '{8}'.",
                e.Action,
                e.Exception,
                e.LocalItem,
                e.LocalPath,
                e.OverwriteCondition,
                e.ProblemType,
                e.Reaction,
                e.RemoteItem,
                e.RemotePath));
        }

        /// <summary>
        /// Typed view of the base configuration. The getter's cast throws InvalidCastException if
        /// the base holds another configuration type. The setter also records the passive-mode
        /// baseline, using Automatic when the value is null.
        /// </summary>
        private FtpConfiguration Configuration
        {
            get { return (FtpConfiguration)base.Configuration; }
            set
            {
                base.Configuration = value;
                _originalPassiveMode = value?.PassiveMode ?? PassiveMode.Automatic;
            }
        }

        /// <summary>
        /// Undoes any passive-mode switch made during active/passive detection.
        /// checkReopenConnection calls it before reconnecting, so a new session starts from the
        /// configured mode.
        /// </summary>
        private void resetPassiveMode()
        {
            Configuration.PassiveMode = _originalPassiveMode;
        }

        PassiveMode IActivePassiveDetectorHolder.CurrentPassiveMode
        {
            get
            {
                return Configuration.PassiveMode;
            }

            // After a change, the configuration is notified so that observers of the passive mode
            // learn of the switch.
            set
            {
                Configuration.PassiveMode = value;
                Configuration.NotifyPassiveModeChanged();
            }
        }

        PassiveMode IActivePassiveDetectorHolder.OriginalPassiveMode
        {
            get { return _originalPassiveMode; }
        }

        Ftp IActivePassiveDetectorHolder.Ftp
        {
            get { return _ftp; }
        }

        /// <summary>
        /// Explicit interface member that forwards to the base LogToSink with unchanged arguments.
        /// </summary>
        void IActivePassiveDetectorHolder.LogToSink(string message, string area, LoggingLevel level, LoggingEventArgs.DirectionType direction)
        {
            LogToSink(message, area, level, direction);
        }

        /// <summary>
        /// The sink's upload-progress notification is raised even when logging is off. Only the
        /// trace line depends on LoggingEnabled.
        /// </summary>
        private void ftpTransferProgress(object sender, FtpTransferProgressChangedEventArgs e)
        {
            Sink?.OnUploadProgress(this, EventArgs.Empty);
            if (!LoggingEnabled)
            {
                return;
            }

            Trace.WriteLine(string.Format("[FTP] [Transfer progress] - transfered '{0}', since last event '{1}'.",
                e.BytesTransferred,
                e.BytesSinceLastEvent));
        }

        private void ftpStateChanged(object sender, FtpStateChangedEventArgs e)
        {
            if (!LoggingEnabled)
            {
                return;
            }

            Trace.WriteLine(string.Format("[FTP] [State changed] - old state '{0}', new state '{1}'.",
                e.OldState,
                e.NewState));
        }

        private void ftpResponseRead(object sender, FtpResponseReadEventArgs e)
        {
            if (!LoggingEnabled)
            {
                return;
            }

            Trace.WriteLine("[FTP] [Response read] - response '" + e.Response + "'.");
        }

        private void ftpListItemReceived(object sender, FtpListItemReceivedEventArgs e)
        {
            if (!LoggingEnabled)
            {
                return;
            }

            Trace.WriteLine(string.Format("[FTP] [List item received] - item '{0}', listing type '{1}', raw line '{2}'.",
                e.Item,
                e.ListingType,
                e.RawLine));
        }

        private void ftpCommandSent(object sender, FtpCommandSentEventArgs e)
        {
            if (!LoggingEnabled)
            {
                return;
            }

            Trace.WriteLine("[FTP] [Command sent] - command '" + e.Command + "'.");
        }

        /// <summary>
        /// Applies each option to the client and stores the configuration last. The Configuration
        /// setter therefore sees the final values, including a port already rewritten from 0 to 21.
        /// </summary>
        public void Configure(FtpConfiguration configuration)
        {
            _ftp.Settings.IgnorePassiveModeAddress = configuration.IgnorePassiveModeAddress;
            _ftp.Settings.ConnectPassiveLater = configuration.ConnectPassiveLater;
            _ftp.Settings.ForceExtendedDataChannelCommand = configuration.ForceExtendedDataChannelCommand;
            if (configuration.ExtendedPassiveMode)
            {
                _ftp.EnabledExtensions |= FtpExtensions.ExtendedPassiveMode;
            }
            // Both Passive and Automatic start the client in passive mode; any other mode leaves
            // Passive off.
            _ftp.Passive = configuration.PassiveMode == PassiveMode.Passive || configuration.PassiveMode == PassiveMode.Automatic;

            // Negative values are skipped as well, so the client keeps whatever limit it already
            // had.
            if (configuration.MaxUploadSpeed > 0)
            {
                // 0 is taken as no upload speed limitation
                _ftp.MaxUploadSpeed = configuration.MaxUploadSpeed;
            }

            _ftp.TransferMode = configuration.UseCompression
                ? FtpTransferMode.Zlib
                : FtpTransferMode.Stream;
            // The default port is written back into the caller's configuration object, so DoOpen
            // and any later reader see 21.
            if (configuration.Port == 0)
            {
                configuration.Port = 21;
                Trace.WriteLine("[FTP] Setting Port from 0 to 21.");
            }

            if (configuration.Proxy != null)
            {
                _ftp.Proxy = configuration.Proxy.RebexFtpProxy;
            }

            // The presence of TLS settings alone turns on secure transfers. If SecurityType is
            // Unsecure, Connect still receives a mode, namely SslMode.None.
            if (configuration.TlsSettings != null)
            {
                _secureConnect = true;
                _ftp.SecureTransfers = true;
                configureSecurity(_ftp.Settings, configuration);
            }

            _enableImproperDataCloseWorkaround = configuration.EnableImproperDataCloseWorkaround;
            if (_enableImproperDataCloseWorkaround)
            {
                _ftp.Settings.DisableInvalidPassiveModeAddressWorkaround = true;
            }

            Configuration = configuration;
        }

        /// <summary>
        /// Maps the project's security, cipher-suite and TLS-version enums onto the Rebex
        /// equivalents. An unrecognised security type or cipher-suite value throws
        /// ArgumentOutOfRangeException before the remaining settings are applied.
        /// </summary>
        private void configureSecurity(FtpSettings settings, FtpConfiguration configuration)
        {
            if (configuration.TlsSettings.IgnoreCertificateErrors)
            {
                settings.SslAcceptAllCertificates = true;
            }

            settings.SslServerName = configuration.ServerName;

            switch (configuration.TlsSettings.SecurityType)
            {
                case FtpSecurity.Unsecure:
                    _ftpSecurity = SslMode.None;
                    break;
                case FtpSecurity.Implicit:
                    _ftpSecurity = SslMode.Implicit;
                    break;
                case FtpSecurity.Explicit:
                    _ftpSecurity = SslMode.Explicit;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            switch (configuration.TlsSettings.AllowedCipherSuite)
            {
                case TlsCipherSuite.Secure:
                    settings.SslAllowedSuites = Rebex.Net.TlsCipherSuite.Secure;
                    break;
                case TlsCipherSuite.All:
                    settings.SslAllowedSuites = Rebex.Net.TlsCipherSuite.All;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Translates the configured version flags one bit at a time. For example, TLS12|TLS13
            // becomes Rebex TLS12|TLS13.
            Rebex.Net.TlsVersion tlsVersion = 0;
            if ((configuration.TlsSettings.TlsVersion & TlsVersion.TLS10) != 0)
            {
                tlsVersion |= Rebex.Net.TlsVersion.TLS10;
            }

            if ((configuration.TlsSettings.TlsVersion & TlsVersion.TLS11) != 0)
            {
                tlsVersion |= Rebex.Net.TlsVersion.TLS11;
            }

            if ((configuration.TlsSettings.TlsVersion & TlsVersion.TLS12) != 0)
            {
                tlsVersion |= Rebex.Net.TlsVersion.TLS12;
            }

            if ((configuration.TlsSettings.TlsVersion & TlsVersion.TLS13) != 0)
            {
                tlsVersion |= Rebex.Net.TlsVersion.TLS13;
            }

            if ((configuration.TlsSettings.TlsVersion & TlsVersion.SSL30) != 0)
            {
                tlsVersion |= Rebex.Net.TlsVersion.SSL30;
            }

            // When no known flag was set, it falls back to TLS 1.0 through 1.2. SSL 3.0 and TLS
            // 1.3 are allowed only when explicitly requested.
            if (tlsVersion == 0)
            {
                tlsVersion = Rebex.Net.TlsVersion.TLS10 | Rebex.Net.TlsVersion.TLS11 |
                    Rebex.Net.TlsVersion.TLS12;
            }

            settings.SslAllowedVersions = tlsVersion;

            // The verifier choice follows the same ignore flag as SslAcceptAllCertificates and the
            // ValidatingCertificate handler.
            settings.SslServerCertificateVerifier = configuration.TlsSettings.IgnoreCertificateErrors
                ? CertificateVerifier.AcceptAll
                : CertificateVerifier.Default;

            // KeyFilePath must be non-null because it is trimmed before the test. A non-blank path
            // loads a PFX chain with the passphrase and answers client-certificate requests with
            // it; otherwise the certificate store is searched.
            if (!string.IsNullOrEmpty(configuration.TlsSettings.KeyFilePath.Trim()))
            {
                var chain = CertificateChain.LoadPfx(configuration.TlsSettings.KeyFilePath,
                    configuration.TlsSettings.KeyFilePassphrase);
                settings.SslClientCertificateRequestHandler =
                    CertificateRequestHandler.CreateRequestHandler(chain);
            }
            else
            {
                settings.SslClientCertificateRequestHandler = CertificateRequestHandler.StoreSearch;
            }
        }

        /// <summary>
        /// Base-class entry point. Passing a configuration that is not an FtpConfiguration throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override void Configure(BasePublishingConfiguration configuration)
        {
            Configure((FtpConfiguration)configuration);
        }

        /// <summary>
        /// Hands out the underlying client so callers can reach it directly.
        /// </summary>
        protected override object DoGetImplementation()
        {
            return _ftp;
        }

        /// <summary>
        /// Connection, login and reading the starting directory all run inside an
        /// ActivePassiveDetectorGuard built on this engine. Any existing session is disconnected
        /// first. Client failures are translated into PublishingException messages in the catch
        /// below.
        /// </summary>
        protected override OpenResult DoOpen(OpenInformation information)
        {
            try
            {
                var x = new OpenResult();
                using (new ActivePassiveDetectorGuard(this, () =>
                {
                    safeClose();
                    // Connect is tried at most twice. A first failure whose message contains
                    // "Already connected to the server." disconnects and loops again; any other
                    // first failure, or any second failure, is rethrown. Trace: the first failure
                    // makes i 1 and continues; the second makes i 2 and throws.
                    var i = 0;
                    for (;;)
                    {
                        try
                        {
                            if (_secureConnect)
                            {
                                _ftp.Connect(Configuration.ServerName, Configuration.Port, _ftpSecurity);
                            }
                            else
                            {
                                _ftp.Connect(Configuration.ServerName, Configuration.Port);
                            }
                        }
                        catch (Exception ex)
                        {
                            i++;
                            if (i >= 2)
                            {
                                throw;
                            }

                            if (ex.Message.IndexOf("Already connected to the server.",
                                StringComparison.InvariantCultureIgnoreCase) >= 0)
                            {
                                LogToSink(ex.Message, "Ignoring 'Already connected to the server.' error.", LoggingLevel.Info,
                                    LoggingEventArgs.DirectionType.FromServer);
                                safeClose();
                            }
                            else
                            {
                                throw;
                            }
                            continue;
                        }

                        break;
                    }
                    // Login is outside the retry loop, so a rejected login is not retried here.
                    _ftp.Login(Configuration.UserName, Configuration.Password);
                    // Reading the directory through guardFtpCall lets a NotConnected or socket
                    // failure at this point be retried, instead of failing the open.
                    guardFtpCall(() =>
                    {
                        _initialCurrentDirectory = _ftp.GetCurrentDirectory();
                    });
                }))
                {
                }
                return x;
            }
            catch (FtpException ex)
            {
                if (ex.Status == FtpExceptionStatus.CouldNotConnect)
                {
                    throw new PublishingException(string.Format(Resources.FtpEngine_DoOpen_UnknownServer, Configuration.ServerName), ex);
                }
                if (ex.Status == FtpExceptionStatus.ProtocolError)
                {
                    var response = ex.Response;
                    if (response != null)
                    {
                        if (response.Code == 530)
                        {
                            throw new PublishingException(Resources.FtpEngine_DoOpen_InvalidUserNameOrPassword, ex);
                        }
                    }
                    throw;
                }
                if (isQuotaExceeded(ex))
                {
                    throw new PublishingException(Resources.FtpEngine_DoOpen_NoMoreSpace, ex);
                }
                throw;
            }
        }

        /// <summary>
        /// Follows the InnerException chain for as long as each link is an FtpException. It returns
        /// true on the first match and stops at the first null or non-FTP inner exception.
        /// </summary>
        private static bool isQuotaExceeded(FtpException x)
        {
            if (x == null)
            {
                return false;
            }

            if (coreIsQuotaExceeded(x))
            {
                return true;
            }

            return isQuotaExceeded(x.InnerException as FtpException);
        }

        /// <summary>
        /// Requires the raw response to contain both "quota" and "exceeded", in any case and any
        /// order. For example, "552 Quota exceeded" returns true, but "552 Quota reached" returns
        /// false.
        /// </summary>
        private static bool coreIsQuotaExceeded(FtpException x)
        {
            if (string.IsNullOrEmpty(x?.Response?.Raw))
            {
                return false;
            }

            var response = x.Response.Raw;
            if (response.IndexOf("quota", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                return false;
            }

            return response.IndexOf("exceeded", StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Uploads files one at a time, each inside guardFtpCall. The remote name is the folder
        /// path with trailing slashes trimmed, plus "/" and the local file name. For example,
        /// folder "/site/img/" and local "C:\x\a.png" give "/site/img/a.png". Any failure is
        /// rethrown as SendFileException carrying the files already sent.
        /// </summary>
        protected override SendFileResult DoSendFile(SendFileInformation information)
        {
            var x = new SendFileResult();

            var alreadySentFiles = new List<string>();
            foreach (var file in information.Files)
            {
                try
                {
                    guardFtpCall(() =>
                    {
                        // A false result skips this file without reporting it as sent.
                        if (!ensureDirectoryCreatedDuringSendFile(file.RemoteFolderPath, true))
                        {
                            return;
                        }
                        var remoteFileName = file.RemoteFolderPath.TrimEnd('/') + "/" +
                            ZlpPathHelper.GetFileNameFromFilePath(file.LocalFilePath);
                        // The start notification comes before the stream is opened, so the
                        // measured duration includes opening the local file as well as the
                        // transfer.
                        Sink?.OnStartUpload(this, EventArgs.Empty);
                        var startTime = DateTime.Now;
                        // The local file is opened through a ZetaLongPaths handle, for reading
                        // only and allowing others to read. The handle must already exist, because
                        // OpenExisting is used.
                        using (var sourceStream = new FileStream(ZlpIOHelper.CreateFileHandle(file.LocalFilePath,
                            CreationDisposition.OpenExisting, ZetaLongPaths.Native.FileAccess.GenericRead, ZetaLongPaths.Native.FileShare.Read, false),
                            System.IO.FileAccess.Read))
                        {
                            _ftp.PutFile(sourceStream, remoteFileName);
                        }
                        var endTime = DateTime.Now;
                        if (Sink != null)
                        {
                            var info = new ZlpFileInfo(file.LocalFilePath);
                            Sink?.OnEndUpload(this,
                                new PublishingEventSinkEndUploadArgs
                                {
                                    Files = new[]
                                    {
                                        new PublishingEventSinkEndUploadArgs.OneFile
                                        {
                                            LocalFilePath = info,
                                            FileSize = (int) info.Length,
                                            RemoteFilePath = remoteFileName
                                        }
                                    },
                                    TransferDuration = endTime - startTime
                                });
                        }
                        // A file is added only after its upload and end notification succeed. If
                        // guardFtpCall retries the lambda, the whole file is sent again.
                        alreadySentFiles.Add(file.LocalFilePath);
                    });
                }
                catch (Exception ex)
                {
                    // Every failure is wrapped, including the no-space PublishingException raised
                    // inside guardFtpCall.
                    throw new SendFileException(alreadySentFiles.ToArray(), ex);
                }
            }

            return x;
        }

        /// <summary>
        /// Each folder is uploaded inside its own guardFtpCall, so a retry repeats that folder's
        /// entire upload.
        /// </summary>
        protected override SendFolderResult DoSendFolder(SendFolderInformation information)
        {
            var x = new SendFolderResult();

            foreach (var folder in information.Folders)
            {
                guardFtpCall(() =>
                {
                    doSendOneFolder(information, folder);
                });
            }

            return x;
        }

        /// <summary>
        /// Makes sure the remote root folder exists, then recursively copies everything under the
        /// local folder (the "*" mask). Existing remote files are overwritten or skipped, depending
        /// on OverwriteExisting.
        /// </summary>
        private void doSendOneFolder(SendFolderInformation information, SingleSendFolderInformation folderInformation)
        {
            if (!ensureDirectoryCreatedDuringSendFile(folderInformation.RemoteFolderPath, true))
            {
                return;
            }

            _ftp.Upload(ZlpPathHelper.Combine(folderInformation.LocalFolderPath, "*"),
                folderInformation.RemoteFolderPath,
                TraversalMode.Recursive,
                TransferMethod.Copy,
                information.OverwriteExisting
                    ? ActionOnExistingFiles.OverwriteAll
                    : ActionOnExistingFiles.SkipAll);
        }

        /// <summary>
        /// Folders that do not exist on the server are skipped silently. The existence check also
        /// moves the session back to the starting directory.
        /// </summary>
        protected override DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {
            var x = new DownloadFolderResult();

            foreach (var folder in information.Folders)
            {
                if (safeDirectoryExists(folder.RemoteFolderPath))
                {
                    guardFtpCall(() =>
                    {
                        doDownloadOneFolder(folder);
                    });
                }
            }

            return x;
        }

        /// <summary>
        /// Copies the remote folder's contents recursively into the local folder, always
        /// overwriting existing local files.
        /// </summary>
        private void doDownloadOneFolder(SingleDownloadFolderInformation folderInformation)
        {
            _ftp.Download(ZlpPathHelper.CombineVirtual(folderInformation.RemoteFolderPath, "*"),
                folderInformation.LocalFolderPath,
                TraversalMode.Recursive,
                TransferMethod.Copy,
                ActionOnExistingFiles.OverwriteAll);
        }

        /// <summary>
        /// Unlike the other operations, this loop is not wrapped in guardFtpCall, so connection
        /// failures propagate at once. Remote files that are not found are skipped.
        /// </summary>
        protected override DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {
            var x = new DownloadFileResult();

            foreach (var file in information.Files)
            {
                if (_ftp.FileExists(file.RemoteFilePath))
                {
                    doDownloadOneFile(file);
                }
            }

            return x;
        }

        private void doDownloadOneFile(SingleDownloadFileInformation fileInformation)
        {
            _ftp.Download(fileInformation.RemoteFilePath,
                fileInformation.LocalFolderPath,
                TraversalMode.Recursive,
                TransferMethod.Copy,
                ActionOnExistingFiles.OverwriteAll);
        }

        /// <summary>
        /// Lists the direct children of the folder and keeps only directories. Each kept folder
        /// costs one more listing request in hasChildFolders.
        /// </summary>
        protected override BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(
            BrowseFolderChildFoldersInformation information)
        {
            var x = new BrowseFolderChildFoldersResult();

            foreach (var item in _ftp.GetItems(information.RemoteFolderPath, TraversalMode.NonRecursive))
            {
                if (item.IsDirectory)
                {
                    var folderResult = new SingleBrowseFolderChildFoldersResult
                    {
                        FolderName = item.Name,
                        FolderPath = item.Path,
                        HasChildFolders = hasChildFolders(item)
                    };

                    x.Folders.Add(folderResult);
                }
            }

            return x;
        }

        /// <summary>
        /// Returns true on the first subdirectory found. FtpException and InvalidOperationException
        /// are logged and reported as "no children", so one unreadable folder does not abort the
        /// browse.
        /// </summary>
        private bool hasChildFolders(FileSystemItem item)
        {
            try
            {
                foreach (var x in _ftp.GetItems(item.Path.TrimEnd('/') + "/*", TraversalMode.NonRecursive))
                {
                    if (x.IsDirectory)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (FtpException x)
            {
                LogToSink(x.Message, "Ignoring FTP exception during child folder browsing.",
                    LoggingLevel.Info,
                    LoggingEventArgs.DirectionType.FromServer);
                return false;
            }
            catch (InvalidOperationException x)
            {
                LogToSink(x.Message, "Ignoring FTP exception during child folder browsing.",
                    LoggingLevel.Info,
                    LoggingEventArgs.DirectionType.FromServer);
                return false;
            }
        }

        /// <summary>
        /// A cached path returns at once. In recursive mode, each ancestor prefix is ensured
        /// non-recursively before the full path. For "/a/b/c", the leading slash is peeled off,
        /// then the prefixes ending in "a" and "b" are ensured, and finally "/a/b/c" itself is
        /// checked.
        /// </summary>
        private bool ensureDirectoryCreatedDuringSendFile(string remoteFolderPath, bool recursive)
        {
            if (_ensuredExistingPaths.Contains(remoteFolderPath))
            {
                return true;
            }

            if (recursive)
            {
                string fullPath = remoteFolderPath;
                var partialPath = string.Empty;
                if (fullPath.IndexOf("/", StringComparison.Ordinal) == 0)
                {
                    partialPath += "/";
                    fullPath = fullPath.Substring("/".Length);
                }
                int slashIndex;
                // The loop requires a slash index greater than zero, so it stops at the last
                // segment or at an empty segment such as the one in "a//b".
                while ((slashIndex = fullPath.IndexOf("/", StringComparison.Ordinal)) > 0)
                {
                    var pathPart = fullPath.Substring(0, slashIndex);
                    fullPath = fullPath.Substring(slashIndex + "/".Length);
                    partialPath = ZlpPathHelper.CombineVirtual(partialPath, pathPart);
                    if (!ensureDirectoryCreatedDuringSendFile(partialPath, false))
                    {
                        return false;
                    }
                }
            }

            // A folder that already exists is cached and reported as ready; otherwise creation is
            // attempted.
            var safeDirExists = safeDirectoryExists(remoteFolderPath);
            if (safeDirExists)
            {
                _ensuredExistingPaths.Add(remoteFolderPath);
                return true;
            }

            return doCreateDirectory(remoteFolderPath);
        }

        /// <summary>
        /// A 550 reply mentioning "file exists" or a 521 reply mentioning "directory exists" counts
        /// as success, because the folder is already there. Any other error is rethrown. After
        /// success, the path is cached.
        /// </summary>
        private bool doCreateDirectory(string remoteFolderPath)
        {
            try
            {
                _ftp.CreateDirectory(remoteFolderPath);
            }
            catch (FtpException ex)
            {
                if (ex.Status == FtpExceptionStatus.ProtocolError)
                {
                    if (
                        ((ex.ProtocolCode == "550") && ex.ProtocolMessage.ContainsNoCase("file exists")) ||
                            ((ex.ProtocolCode == "521") && ex.ProtocolMessage.ContainsNoCase("directory exists")))
                    {
                        LogToSink(
                            string.Format("Silently catching FTP exception when trying to create directory: {0}",
                                ex),
                            "Data transfer",
                            LoggingLevel.Info,
                            LoggingEventArgs.DirectionType.FromServer);
                    }
                    else
                    {
                        throw;
                    }
                }
                else
                {
                    throw;
                }
            }
            _ensuredExistingPaths.Add(remoteFolderPath);
            return true;
        }

        /// <summary>
        /// Deletes each listed file only if it exists. When FileExists itself throws, the
        /// connection is checked and reopened if needed. The fallback then changes into the parent
        /// folder, looks the name up in that directory's listing, and changes back to the starting
        /// directory. Missing files are skipped.
        /// </summary>
        protected override RemoveFileResult DoRemoveFile(RemoveFileInformation information)
        {
            var x = new RemoveFileResult();

            foreach (var filePath in information.RemoteFilePaths)
            {
                var path = filePath;
                guardFtpCall(() =>
                {
                    bool fileExists;
                    try
                    {
                        fileExists = _ftp.FileExists(path);
                    }
                    catch (FtpException ex)
                    {
                        LogToSink(
                            "Silently catching FTP exception when checking for file and using alternative method.",
                            "Data transfer",
                            LoggingLevel.Info,
                            LoggingEventArgs.DirectionType.FromServer);
                        checkReopenConnection(ex);
                        string folderPath;
                        string fileName;
                        ExtractFolderPathFromFilePath(path, out folderPath, out fileName);
                        if (!string.IsNullOrEmpty(folderPath))
                        {
                            _ftp.ChangeDirectory(folderPath);
                        }
                        // The lookup uses only the file name against the current directory's
                        // listing. For a path with no folder part, that is whatever directory is
                        // current.
                        fileExists = (_ftp.GetList()[fileName] != null);
                        changeToStartDirectory();
                    }
                    catch (InvalidOperationException ex)
                    {
                        LogToSink(
                            "Silently catching FTP exception when checking for file and using alternative method.",
                            "Data transfer",
                            LoggingLevel.Info,
                            LoggingEventArgs.DirectionType.FromServer);
                        checkReopenConnection(ex);
                        string folderPath;
                        string fileName;
                        ExtractFolderPathFromFilePath(path, out folderPath, out fileName);
                        if (!string.IsNullOrEmpty(folderPath))
                        {
                            _ftp.ChangeDirectory(folderPath);
                        }
                        fileExists = (_ftp.GetList()[fileName] != null);
                        changeToStartDirectory();
                    }

                    if (fileExists)
                    {
                        _ftp.DeleteFile(path);
                    }
                });
            }

            return x;
        }

        /// <summary>
        /// Removes the file's parent folder if its listing is empty. The whole folder cache is then
        /// cleared, because any cached path could refer to the removed folder. Every failure is
        /// logged and ignored.
        /// </summary>
        private void checkDeleteEmptyFolder(string filePath)
        {
            string folderPath;
            string fileName;
            ExtractFolderPathFromFilePath(filePath, out folderPath, out fileName);
            if (!string.IsNullOrEmpty(folderPath))
            {
                try
                {
                    guardFtpCall(() =>
                    {
                        _ftp.ChangeDirectory(folderPath);
                        if (_ftp.GetList().Count <= 0)
                        {
                            _ftp.RemoveDirectory(folderPath);
                            _ensuredExistingPaths.Clear();
                            changeToStartDirectory();
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Silently catch FTP exception if folder can not be deleted
                    LogToSink(
                        "Silently catching FTP exception '" + ex.Message + "' when try to remove empty folder '" +
                            folderPath + "'.",
                        "Data transfer",
                        LoggingLevel.Info,
                        LoggingEventArgs.DirectionType.FromServer);
                }
            }
        }

        /// <summary>
        /// Splits at the last slash after trimming trailing slashes. "/a/b.txt" gives "/a" and
        /// "b.txt", and "b.txt" gives "" and "b.txt". "/b.txt" gives "" and "b.txt", because the
        /// slash is at index 0. "/a/" gives "" and "a". Null or empty input gives two empty
        /// strings.
        /// </summary>
        internal static void ExtractFolderPathFromFilePath(string path, out string folderPath, out string fileName)
        {
            if (string.IsNullOrEmpty(path))
            {
                folderPath = string.Empty;
                fileName = string.Empty;
                return;
            }

            path = path.TrimEnd('/');
            var lastSlashIndex = path.LastIndexOf('/');
            if (lastSlashIndex < 0)
            {
                folderPath = string.Empty;
                fileName = path;
                return;
            }

            folderPath = path.Substring(0, lastSlashIndex);
            fileName = lastSlashIndex >= path.Length ? string.Empty : path.Substring(lastSlashIndex + 1);
        }

        /// <summary>
        /// guardFtpCall either completes the lambda or throws, so the result is never null when
        /// this returns.
        /// </summary>
        protected override FileExistsResult DoFileExists(FileExistsInformation information)
        {
            FileExistsResult result = null;
            guardFtpCall(() =>
            {
                result = new FileExistsResult
                {
                    Exists = _ftp.FileExists(information.RemoteFilePath)
                };
            });
            return result;
        }

        /// <summary>
        /// Deletes each existing folder recursively. With OnlyIfEmpty, a folder is deleted only
        /// when its raw listing has no lines. Only the exact path string is dropped from the cache;
        /// subfolder entries stay as they are.
        /// </summary>
        protected override RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information)
        {
            var x = new RemoveFolderResult();

            foreach (var folderPath in information.RemoteFolderPaths)
            {
                var path = folderPath;
                guardFtpCall(() =>
                {
                    var safeDirExists = safeDirectoryExists(path);
                    if (safeDirExists && information.OnlyIfEmpty)
                    {
                        safeDirExists = _ftp.GetRawList(path).Length == 0;
                    }
                    if (safeDirExists)
                    {
                        _ftp.Delete(path, TraversalMode.Recursive);
                        if (_ensuredExistingPaths.Contains(path))
                        {
                            _ensuredExistingPaths.Remove(path);
                        }
                    }
                });
            }

            return x;
        }

        /// <summary>
        /// Returns to the starting directory and reads the current directory, which is used only in
        /// the log message, then asks whether the path exists. On an FtpException, it logs,
        /// disconnects, reconnects and asks exactly once more. A second failure propagates.
        /// </summary>
        private bool safeDirectoryExists(string path)
        {
            changeToStartDirectory();
            string cur = null;
            guardFtpCall(() =>
            {
                cur = _ftp.GetCurrentDirectory();
            });

            try
            {
                var result = false;
                guardFtpCall(() =>
                {
                    result = _ftp.DirectoryExists(path);
                });
                return result;
            }
            catch (FtpException ex)
            {
                {
                    LogToSink(ex.Message, "Getting FTP exception during DirectoryExists checking. Path = '" + path + "', current directory = '" + cur + "'.", LoggingLevel.Info,
                        LoggingEventArgs.DirectionType.FromServer);
                    // Disconnecting first means checkReopenConnection finds a closed session and
                    // reopens it, rather than relying on the failure having dropped the link.
                    safeClose();
                    checkReopenConnection(ex);
                    var result = false;
                    guardFtpCall(() =>
                    {
                        result = _ftp.DirectoryExists(path);
                    });
                    return result;
                }
            }
        }

        /// <summary>
        /// Does nothing when no starting directory was recorded. An FtpException is logged and
        /// ignored, so callers continue from whatever directory is current.
        /// </summary>
        private void changeToStartDirectory()
        {
            if (!string.IsNullOrEmpty(_initialCurrentDirectory))
            {
                try
                {
                    guardFtpCall(() =>
                    {
                        _ftp.ChangeDirectory(_initialCurrentDirectory);
                    });
                }
                catch (FtpException ex)
                {
                    LogToSink(ex.Message,
                        "Getting FTP exception during changing directory to '" + _initialCurrentDirectory +
                            "'. Ignoring.",
                        LoggingLevel.Info,
                        LoggingEventArgs.DirectionType.FromServer);
                }
            }
        }

        /// <summary>
        /// Sends the raw commands in order, each under its own guard. The first command that fails
        /// for good stops the remaining ones.
        /// </summary>
        protected override ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information)
        {
            var x = new ExecuteCommandResult();

            foreach (var command in information.Commands)
            {
                var cmd = command;
                guardFtpCall(() =>
                {
                    _ftp.SendCommand(cmd);
                });
            }

            return x;
        }

        /// <summary>
        /// Sends a SITE command built as "CHMOD &lt;mode&gt; &lt;path&gt;"; for example, mode "755"
        /// and path "/x" give "CHMOD 755 /x". Any 5xx reply is logged and ignored. A failure with
        /// no response yields code 0 and is rethrown.
        /// </summary>
        protected override ChmodResult DoChmod(ChmodInformation information)
        {
            var x = new ChmodResult();

            guardFtpCall(() =>
            {
                try
                {
                    _ftp.Site("CHMOD " + information.Mode + " " + information.RemotePath);
                }
                catch (FtpException ex)
                {
                    // Rebex FTP client throws exception for 5XX FTP response codes.

                    var ftpCode = ex.Response?.Code ?? 0;
                    if ((ftpCode >= 500) && (ftpCode <= 599))
                    {
                        LogToSink(
                            "Ignoring not understood SITE/CHMOD command: " + ex.Message,
                            string.Empty,
                            LoggingLevel.Info,
                            LoggingEventArgs.DirectionType.FromServer);
                    }
                    else
                    {
                        throw;
                    }
                }
            });

            return x;
        }

        /// <summary>
        /// Closing only disconnects; disconnect errors are logged and not thrown.
        /// </summary>
        protected override CloseResult DoClose(CloseInformation information)
        {
            var x = new CloseResult();
            safeClose();
            return x;
        }

        protected delegate void FtpCall();

        protected delegate bool HandleException(Exception x);

        /// <summary>
        /// Runs the call inside an ActivePassiveDetectorGuard and returns after the first success.
        /// On failure, an optional handler may swallow the exception. Quota errors become a
        /// no-space PublishingException. NotConnected is retried up to three times;
        /// SocketClosedUnexpectedly and InvalidOperationException share a second budget of three.
        /// Each retry waits 500 ms and reconnects if needed, so at most seven attempts run.
        /// Anything else is rethrown.
        /// </summary>
        protected void guardFtpCall(FtpCall call, HandleException handleException = null)
        {
            var retryCount = 0;
            var activeModeRetryCount = 0;
            // ReSharper disable once LoopVariableIsNeverChangedInsideLoop
            for (; ; )
            {
                try
                {
                    using (new ActivePassiveDetectorGuard(this, () =>
                    {
                        call();
                    }))
                    {
                    }
                    break;
                }
                catch (Exception ex)
                {
                    if (handleException != null)
                    {
                        // When the handler returns true, the exception is treated as handled and
                        // the call is not retried.
                        if (handleException(ex))
                        {
                            break;
                        }
                    }
                    var exception = ex as FtpException;
                    if (exception != null)
                    {
                        if (isQuotaExceeded(exception))
                        {
                            throw new PublishingException(Resources.FtpEngine_DoOpen_NoMoreSpace, ex);
                        }
                        switch (exception.Status)
                        {
                            case FtpExceptionStatus.NotConnected:
                                // Example: a fourth NotConnected in a row is rethrown after three
                                // waits and reconnect checks.
                                if (retryCount < 3)
                                {
                                    retryCount++;
                                    Thread.Sleep(500);
                                    checkReopenConnection(ex);
                                }
                                else
                                {
                                    throw;
                                }
                                break;
                            case FtpExceptionStatus.SocketClosedUnexpectedly:
                                if (activeModeRetryCount < 3)
                                {
                                    activeModeRetryCount++;
                                    Thread.Sleep(500);
                                    checkReopenConnection(ex);
                                }
                                else
                                {
                                    throw;
                                }
                                break;
                            default:
                                throw;
                        }
                    }
                    else if (ex is InvalidOperationException)
                    {
                        if (activeModeRetryCount < 3)
                        {
                            activeModeRetryCount++;
                            Thread.Sleep(500);
                            checkReopenConnection(ex);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                    continue;
                }
                // ReSharper disable once HeuristicUnreachableCode
                break;
            }
        }

        /// <summary>
        /// Logs the cause, then reconnects only if the client reports it is disconnected or not in
        /// the Ready state. A healthy session is left alone, so the retried call reuses it.
        /// Reconnecting restores the original passive mode and calls Open with empty information.
        /// </summary>
        private void checkReopenConnection(Exception x)
        {
            LogToSink("Silently catching FTP exception (socket) and trying to login again.", "Data transfer",
                LoggingLevel.Info,
                LoggingEventArgs.DirectionType.FromServer);
            LogToSink(x.Message, "Data transfer",
                LoggingLevel.Info,
                LoggingEventArgs.DirectionType.FromServer);
            if (!_ftp.GetConnectionState().Connected || _ftp.State != FtpState.Ready)
            {
                resetPassiveMode();
                safeClose();
                Open(new OpenInformation());
            }
        }

        /// <summary>
        /// Disconnect errors are logged and swallowed, so the open, close and reconnect paths can
        /// continue afterwards.
        /// </summary>
        private void safeClose()
        {
            if (_ftp != null)
            {
                try
                {
                    _ftp.Disconnect();
                }
                catch (Exception ex)
                {
                    LogToSink("Silently catching FTP exception when trying to FTP-disconnect.", "Data transfer",
                        LoggingLevel.Info,
                        LoggingEventArgs.DirectionType.FromServer);
                    LogToSink(ex.Message, "Data transfer",
                        LoggingLevel.Info,
                        LoggingEventArgs.DirectionType.FromServer);
                }
            }
        }
    }
}
