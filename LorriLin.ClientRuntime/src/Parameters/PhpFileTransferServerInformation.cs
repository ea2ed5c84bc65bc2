/*
 * Request type for querying the server; it has no members.
 */
using Newtonsoft.Json;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferServerInformation
    {
    }
}
