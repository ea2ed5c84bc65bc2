/*
 * Publishing engine that hands every operation to a single implementation object, built when a
 * configuration is first assigned. Configure must run before any other call, since until then
 * _impl is null and every delegated method fails with a NullReferenceException.
 */
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Main;
using System.Security.Cryptography.X509Certificates;
using ZetaLongPaths;
using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol.Implementations;

namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol
{
    public class SatelliteFileTransferEngine : BasePublishingEngine
    {

        #region --- l/c ---

        /// <summary>
        /// Created once by checkBuildImpl and never replaced.
        /// </summary>
        private ISatelliteFileTransferEngineImpl _impl;

        public SatelliteFileTransferEngine(IPublishingEventSink eventSink)
        {
            this.Sink = eventSink;
        }

        #endregion

        /// <summary>
        /// Also relies on Configure having run first, because _impl does not exist before that.
        /// </summary>
        public SatelliteFileTransferPublishPackageCreationResult CreatePublishPackage(SatelliteFileTransferPublishPackageCreationInformation information)
        {
            return _impl.CreatePublishPackage(information);
        }

        #region --- settings ---

        protected SatelliteFileTransferConfiguration Configuration
        {
            get
            {
                return (SatelliteFileTransferConfiguration)base.Configuration;
            }
            set
            {
                base.Configuration = value;

                // Only the first assignment builds the implementation. A later Configure updates
                // base.Configuration, but the implementation keeps the configuration object and
                // sink it was built with.
                checkBuildImpl(value);
            }
        }

        private void checkBuildImpl(SatelliteFileTransferConfiguration value)
        {
            if (_impl == null)
            {
                // Receives the sink as it stands now, so it must be set before configuring, which
                // the constructor ensures.
                _impl = new SatelliteFileTransferEngineImplPhp(this, value, Sink);
            }
        }
        
        public override void Configure(BasePublishingConfiguration configuration)
        {
            // A configuration of another type fails the cast before anything is stored.
            this.Configuration = (SatelliteFileTransferConfiguration)configuration;
        }

        #endregion

        #region --- impl ---

        /// <summary>
        /// This and the following overrides are pure pass-throughs, so supported operations and
        /// errors are decided entirely by the implementation.
        /// </summary>
        protected override object DoGetImplementation()
        {
            return _impl.DoGetImplementation();
        }

        protected override OpenResult DoOpen(OpenInformation information)
        {
            return _impl.DoOpen(information);
        }

        protected override SendFileResult DoSendFile(SendFileInformation information)
        {
            return _impl.DoSendFile(information);
        }

        protected override SendFolderResult DoSendFolder(SendFolderInformation information)
        {
            return _impl.DoSendFolder(information);
        }

        protected override DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {
            return _impl.DoDownloadFolder(information);
        }

        protected override DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {
            return _impl.DoDownloadFile(information);
        }

        protected override BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information)
        {
            return _impl.DoBrowseFolderChildFolders(information);
        }

        protected override RemoveFileResult DoRemoveFile(RemoveFileInformation information)
        {
            return _impl.DoRemoveFile(information);
        }

        protected override FileExistsResult DoFileExists(FileExistsInformation information)
        {
            return _impl.DoFileExists(information);
        }

        protected override RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information)
        {
            return _impl.DoRemoveFolder(information);
        }

        protected override ChmodResult DoChmod(ChmodInformation information)
        {
            return _impl.DoChmod(information);
        }

        protected override ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information)
        {
            return _impl.DoExecuteCommand(information);
        }

        protected override CloseResult DoClose(CloseInformation information)
        {
            return _impl.DoClose(information);
        }

        #endregion

    }

}
