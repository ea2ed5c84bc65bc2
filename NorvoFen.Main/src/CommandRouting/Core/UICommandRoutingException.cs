/*
 * Exception type for errors in UI command routing, offering the standard exception constructors.
 * The protected constructor rebuilds an instance from serialized data, as binary serialization of
 * a Serializable exception requires.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace NorvoFen.Main.CommandRouting.Core
{
    /// <summary>
    /// Exception im UI-Command-Routing.
    /// </summary>
    [Serializable]
    public class UICommandRoutingException : Exception
    {
        public UICommandRoutingException() { }

        public UICommandRoutingException(string message) : base(message) { }

        public UICommandRoutingException(string message, Exception inner) : base(message, inner) { }

        protected UICommandRoutingException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
