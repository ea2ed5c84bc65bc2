using System;
using System.Runtime.Serialization;

namespace NorvoFen.Main.App
{
    /// <summary>
    /// The main program's own exception: thrown where the program meets a state it does not expect.
    /// </summary>
    [Serializable]
    public class ZpMainException : Exception
    {
        public ZpMainException() { }
        public ZpMainException(string message) : base(message) { }
        public ZpMainException(string message, Exception inner) : base(message, inner) { }
        protected ZpMainException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
