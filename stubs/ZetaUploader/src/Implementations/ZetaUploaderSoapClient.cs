// Stand-in for ZetaUploader.ClientLib.Implementations: the SOAP implementation of the
// uploader client (see ZetaUploaderClient).
namespace ZetaUploader.ClientLib.Implementations
{
    public class ZetaUploaderSoapClient : ZetaUploaderClient
    {
    }
}
