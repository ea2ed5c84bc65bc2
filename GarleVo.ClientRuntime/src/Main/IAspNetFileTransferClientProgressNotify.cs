/*
 * Lets a caller signal cancellation through one WantCancel flag. The wrapper adapts a
 * ClientProgressNotify delegate to that flag and calls the delegate again on every read. Because
 * WantCancel is implemented explicitly, it is reached only through the interface. A null delegate
 * is refused with ArgumentNullException.
 */
using System;

namespace GarleVo.ClientRuntime.Main
{
    public interface IAspNetFileTransferClientProgressNotify
    {
        /// <summary>
        /// Set to true by the calling program when the user wants to cancel.
        /// </summary>
        bool WantCancel { get; }
    }

    public delegate bool ClientProgressNotify();

    public class AspNetFileTransferClientProgressNotifyWrapper : IAspNetFileTransferClientProgressNotify
    {
        private readonly ClientProgressNotify _handler;

        public AspNetFileTransferClientProgressNotifyWrapper(ClientProgressNotify handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            _handler = handler;
        }

        bool IAspNetFileTransferClientProgressNotify.WantCancel
        {
            get { return _handler(); }
        }
    }
}
