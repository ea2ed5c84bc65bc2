/*
 * Describes one addition that a plug-in makes to a host form (a title, a WinForms control, an
 * image and a free tag) and lets the host talk back to the plug-in. Notify wraps the kind and
 * context in event args, raises the event, and returns the Result that a handler set.
 */
using System.Windows.Forms;
using System.Drawing;

namespace NorvoFen.PlugInConnector
{
    public class FormUIExtendInformation
    {
        private string _title;
        private Control _control;
        private Image _image;
        private object _tag;

        public event FormUIExtendInformationNotifyEvent FormUIExtendInformationNotify;

        /// <summary>
        /// Returns null when no handler is attached. With several handlers, all of them share one
        /// args object, so the last handler to set Result wins.
        /// </summary>
        public virtual object Notify(string notifyKind, object context)
        {
            if (FormUIExtendInformationNotify != null)
            {
                FormUIExtendInformationNotifyEventArgs args = new FormUIExtendInformationNotifyEventArgs(notifyKind, context);
                FormUIExtendInformationNotify(this, args);
                return args.Result;
            }
            else
                return null;
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public Control Control
        {
            get { return _control; }
            set { _control = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
