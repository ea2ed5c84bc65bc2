/*
 * Exception that carries the key of an unhandled host API call, which only ToString places into a
 * localized resource message.
 */
using NorvoFen.Main.Properties;
using System;

namespace NorvoFen.Main.Main.Previewing.PreviewScriptCommunication
{
    internal class UnhandledHostApiCallException : Exception
    {
        private readonly string _key;


        public UnhandledHostApiCallException(string key)
        {
            _key = key;
        }


        public override string ToString()
        {
            return string.Format(Resources.SR_UnhandledHostApiCall, _key);
        }
    }
}
