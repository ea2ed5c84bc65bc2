/*
 * Exception that carries the key of a host API call nobody handled and formats that key into a
 * resource string for its text.
 */
using System;
using System.Runtime.Serialization;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication
{
    [Serializable]
    class UnhandledHostApiCallException : Exception
    {
        readonly string _key;

        public UnhandledHostApiCallException(string key)
        {
            _key = key;
        }

        protected UnhandledHostApiCallException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override string ToString()
        {
            return string.Format(Resources.SR_UnhandledHostApiCall, _key);
        }

        /// <summary>
        /// Message returns the same formatted text as ToString, not the base exception's
        /// stack-trace output.
        /// </summary>
        public override string Message => ToString();
    }
}
