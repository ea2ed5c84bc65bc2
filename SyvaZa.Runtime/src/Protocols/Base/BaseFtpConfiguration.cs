/*
 * Abstract settings shared by FTP-style protocols, covering server, port, passive mode,
 * compression, an upload speed limit and an optional proxy. It reports no chmod support, and
 * assembly code can raise an event when the passive mode is changed internally.
 */
using System;
using SyvaZa.Runtime.Proxy;

namespace SyvaZa.Runtime.Protocols.Base
{
    public abstract class BaseFtpConfiguration : BasePublishingConfiguration
    {
        public string ServerName { get; set; }
        public int Port { get; set; }
        public PassiveMode PassiveMode { get; set; }
        public bool UseCompression { get; set; }
        public int MaxUploadSpeed { get; set; }

        private PublishingProxy _proxy;
        /// <summary>
        /// An empty proxy counts as no proxy: the setter stores null for it and the getter checks
        /// again, so callers see only null or a non-empty proxy.
        /// </summary>
        public PublishingProxy Proxy
        {
            get
            {
                if (_proxy != null && !_proxy.IsEmpty)
                    return _proxy;
                return null;
            }
            set { _proxy = value == null || value.IsEmpty ? null : value; }
        }

        public event EventHandler PassiveModeChangedInternally;

        internal void NotifyPassiveModeChanged()
        {
            // Raises PassiveModeChangedInternally for subscribers and does nothing when there are
            // none.
            if (PassiveModeChangedInternally != null)
                PassiveModeChangedInternally(this, EventArgs.Empty);
        }

        public override bool SupportsChmodExecution => false;
    }
}
