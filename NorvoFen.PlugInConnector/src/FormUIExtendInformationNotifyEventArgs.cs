/*
 * Defines the handler signature and the arguments used by FormUIExtendInformation.Notify. The kind
 * and context are fixed when the args are built.
 */
using System;

namespace NorvoFen.PlugInConnector
{
    public delegate void FormUIExtendInformationNotifyEvent(object sender, FormUIExtendInformationNotifyEventArgs args);

    public class FormUIExtendInformationNotifyEventArgs : EventArgs
    {
        private readonly string _notifyKind;
        private readonly object _context;

        public FormUIExtendInformationNotifyEventArgs(string notifyKind, object context)
        {
            _notifyKind = notifyKind;
            _context = context;
        }

        public string NotifyKind
        {
            get
            {
                return _notifyKind;
            }
        }

        public object Context
        {
            get
            {
                return _context;
            }
        }

        /// <summary>
        /// Result is the only writable member, so a handler can return a value through it. It stays
        /// null if no handler sets it.
        /// </summary>
        public object Result { get; set; }
    }
}
