/*
 * Two SFTP settings enums: host key algorithm and certificate storage kind.
 */
namespace SyvaZa.Runtime.Protocols.SftpProtocol
{
    public enum DefaultHostKeyAlgorithm
    {
        Default,
        Rsa,
        Dss
    }

    public enum SftpCertStorageKind
    {
        None,
        File,
        Imported
    }
}
