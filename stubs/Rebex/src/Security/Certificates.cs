// Stand-in for Rebex (paid component, not used): the certificate types that the FTP engine sets
// in its TLS settings. A chain is the certificates of a PFX file; the request handler hands them
// to FluentFTP as client certificates.
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
    public class CertificateChain
    {
        private CertificateChain(X509Certificate2Collection certificates)
        {
            Certificates = certificates;
        }

        public X509Certificate2Collection Certificates { get; }

        public static CertificateChain LoadPfx(string path, string password)
        {
            var collection = new X509Certificate2Collection();
            collection.Import(path, password, X509KeyStorageFlags.DefaultKeySet);
            return new CertificateChain(collection);
        }
    }

    public class CertificateRequestHandler
    {
        private CertificateRequestHandler(CertificateChain chain)
        {
            Chain = chain;
        }

        /// <summary>The certificates to offer, or null to offer none.</summary>
        public CertificateChain Chain { get; }

        public static CertificateRequestHandler StoreSearch { get; } = new CertificateRequestHandler(null);

        public static CertificateRequestHandler CreateRequestHandler(CertificateChain chain)
        {
            return new CertificateRequestHandler(chain);
        }
    }

    public class CertificateVerifier
    {
        private CertificateVerifier(bool acceptAll)
        {
            AcceptsAll = acceptAll;
        }

        internal bool AcceptsAll { get; }

        public static CertificateVerifier Default { get; } = new CertificateVerifier(false);

        public static CertificateVerifier AcceptAll { get; } = new CertificateVerifier(true);
    }
}
