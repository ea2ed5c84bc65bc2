/*
 * Shows an arrow tooltip form for a control and tracks each shown form against its control in a
 * static list. A call first closes or hides any live form found for the same control, then obtains
 * a form from ArrowToolTipForm.Get, initializes it and records it. The form's Closed handler then
 * drops an entry for that control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ExtendedToolTipsLibrary.Tooltips {
    public class ArrowToolTipController {

        private static readonly object TypeLock = new object();
        private static readonly List<ShowInfo> Infos = new List<ShowInfo>();

        private class ShowInfo {
            public Control Control { get; set; }
            public ArrowToolTipForm Form { get; set; }
        }

        public static void ShowToolTip(Control control, ArrowToolTipInformation info, ArrowToolTipDisplaySide displaySide) {
            var infoBase = Infos.Find(x => x.Control == control);
            // Only a form that is undisposed and has a handle is closed or hidden.
            if (infoBase != null && infoBase.Form != null && !infoBase.Form.IsDisposed && infoBase.Form.IsHandleCreated) {
                infoBase.Form.CloseOrHide();
            }
            var form = ArrowToolTipForm.Get();
            form.Initialize(control, info, displaySide);
            Infos.Add(new ShowInfo() { Control = control, Form = form });
            // When the form closes, the first entry for this control is removed under the lock.
            form.Closed += delegate (object o, EventArgs args) {
                lock (TypeLock) {
                    var infoClosed = Infos.Find(x => x.Control == control);
                    if (infoClosed != null) {
                        Infos.Remove(infoClosed);
                    }
                }
            };
            form.Show(control);
        }
    }

}
