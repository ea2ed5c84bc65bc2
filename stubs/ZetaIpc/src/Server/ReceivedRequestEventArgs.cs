// Stand-in for ZetaIpc: one request an IpcServer received; the handler sets the reply.
namespace ZetaIpc.Runtime.Server
{
    using System;

    public partial class ReceivedRequestEventArgs : EventArgs
    {
        public ReceivedRequestEventArgs(string request)
        {
            Request = request;
        }

        public string Request { get; }

        public string Response { get; set; }

        public bool Handled { get; set; }
    }
}
