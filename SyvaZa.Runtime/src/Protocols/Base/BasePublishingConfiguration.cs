/*
 * Abstract protocol settings: credentials common to every protocol, plus capability flags and an
 * identifier that each protocol must define.
 */
using System.Security;

namespace SyvaZa.Runtime.Protocols.Base
{
    public abstract class BasePublishingConfiguration
    {
        protected BasePublishingConfiguration()
        {
        }

        public string UserName { get; set; }
        public string Password { get; set; }
        public string DomainName { get; set; }

        /// <summary>
        /// A new SecureString is built from the plain Password on every read, so each access
        /// returns a separate instance.
        /// </summary>
        public SecureString SecurePassword => makeSecurePassword(this.Password);

        public abstract string Identifier { get; }
        public abstract bool SupportsCommandExecution { get; }
        public abstract bool SupportsChmodExecution { get; }
        public abstract bool SupportsSendFolderExecution { get; }
        public abstract bool SupportsFileRemovalExecution { get; }
        public abstract bool SupportsFolderRemovalExecution { get; }
        public abstract bool SupportsFolderBrowsing { get; }
        public abstract bool SupportsDownloadingFromServer { get; }

        private static SecureString makeSecurePassword(string password)
        {
            // A null or empty password yields an empty SecureString rather than null.
            if (string.IsNullOrEmpty(password))
                return new SecureString();
            var buf = password.ToCharArray();
            var secure = new SecureString();
            foreach (var ch in buf)
            {
                secure.AppendChar(ch);
            }
            return secure;
        }
    }
}
