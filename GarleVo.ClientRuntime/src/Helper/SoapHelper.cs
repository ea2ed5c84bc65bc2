using System;
using System.Web.Services.Protocols;

namespace GarleVo.ClientRuntime.Helper
{
    internal static class SoapHelper
    {
        /// <summary>
        /// An ASP.NET SOAP fault reads "Server was unable to process request. ---> System.Exception: text
        /// at ..."; this keeps the innermost exception's text without type name and stack trace.
        /// </summary>
        public static string CleanupSoapExceptionMessage(SoapException exception)
        {
            var message = exception.Message ?? string.Empty;
            var arrow = message.LastIndexOf("--->", StringComparison.Ordinal);
            if (arrow >= 0)
            {
                message = message.Substring(arrow + "--->".Length).Trim();
                var colon = message.IndexOf(": ", StringComparison.Ordinal);
                if (colon > 0 && message.Substring(0, colon).IndexOf(' ') < 0)
                    message = message.Substring(colon + 2);
            }
            var stackTrace = message.IndexOf("\n   at ", StringComparison.Ordinal);
            if (stackTrace >= 0)
                message = message.Substring(0, stackTrace);
            return message.Trim();
        }
    }
}
