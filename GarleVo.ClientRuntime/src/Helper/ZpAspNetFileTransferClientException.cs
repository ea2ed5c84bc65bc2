using System;

namespace GarleVo.ClientRuntime.Helper
{
    /// <summary>
    /// A fault that the ASP.NET file transfer service reported, with its message cleaned up.
    /// </summary>
    [Serializable]
    public class ZpAspNetFileTransferClientException : Exception
    {
        public ZpAspNetFileTransferClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
