/*
 * Adapts a PhpFileTransferClientProgressNotify delegate to IPhpFileTransferClientProgressNotify.
 * Each OnProgress call invokes the delegate and discards its result, and each WantCancel read
 * invokes it again, cancelling when it returns true; checkWantCancel therefore runs it twice per
 * check.
 */
using System;

namespace LorriLin.ClientRuntime.Main
{
    public class PhpFileTransferClientProgressNotifyWrapper: IPhpFileTransferClientProgressNotify
    {
        private readonly PhpFileTransferClientProgressNotify _handler;

        public PhpFileTransferClientProgressNotifyWrapper(PhpFileTransferClientProgressNotify handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler"); 
            }
            _handler = handler;

        }

        bool IPhpFileTransferClientProgressNotify.WantCancel
        {
            get { return _handler?.Invoke() ?? false; }
        }

        void IPhpFileTransferClientProgressNotify.OnProgress(object sender, EventArgs args)
        {
            _handler?.Invoke();
        }
    }
}
