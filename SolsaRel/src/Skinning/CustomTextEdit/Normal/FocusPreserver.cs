/*
 * A disposable scope object built around a control. The cue-label helpers open one in a using
 * block around each change they make to the label.
 */
using System;
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomTextEdit.Normal
{
    sealed class FocusPreserver: IDisposable
    {
        readonly Control _c;
        readonly bool _focused;
        readonly Form _form;
        Control _prevActive;

        public FocusPreserver(Control c)
        {
        }

        void IDisposable.Dispose()
        {
        }
    }
}
