/*
 * Declares an exception type whose constructors pass their arguments straight to Exception, adding
 * no state or behavior of its own.
 */
namespace NorvoFen.Main.Code.CommandRouting.Core
{
    using System;

    [Serializable]
    public class UICommandRoutingException : Exception
    {
        public UICommandRoutingException()
        {
        }

        public UICommandRoutingException(string message)
            : base(message)
        {
        }

        public UICommandRoutingException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Used when deserializing; the base constructor restores the message and inner exception,
        /// so nothing extra needs reading here.
        /// </summary>
        protected UICommandRoutingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
