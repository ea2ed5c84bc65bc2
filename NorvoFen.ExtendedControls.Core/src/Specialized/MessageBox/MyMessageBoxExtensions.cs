/*
 * Extension helpers that pick an owner window for message boxes. One resolves a control to the top
 * of its form's owner chain; the other turns any owner, or none, into a form that has a handle and
 * is visible.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.MessageBox
{
    public static class MyMessageBoxExtensions
    {
        public static Control GetEffectiveWin32Window(this Control window)
        {
            if (window == null)
            {
                return null;
            }

            Form form = window.FindForm();
            if (form == null)
            {
                return window.TopLevelControl ?? window;
            }

            Form owner = form.Owner;
            if (owner != null)
            {
                // For an owned form the chain is walked to its root: with forms A owning B owning
                // C, a control on C yields A.
                for (Form ownerOwner = owner.Owner; ownerOwner != null; ownerOwner = ownerOwner.Owner)
                {
                    owner = ownerOwner;
                }
            }

            return owner ?? form;
        }

        /// <summary>
        /// A null owner, or a handle that maps to no Windows Forms control, falls back to
        /// Form.ActiveForm. A control resolves to its own form, or to the active form if it has
        /// none.
        /// </summary>
        internal static IWin32Window FindEffectiveOwner(this IWin32Window owner)
        {
            if (owner == null)
            {
                return checkForm(Form.ActiveForm);
            }

            Form ownerForm = owner as Form;
            if (ownerForm != null)
            {
                return checkForm(ownerForm);
            }

            Control control = Control.FromHandle(owner.Handle);
            if (control == null)
            {
                return checkForm(Form.ActiveForm);
            }

            return checkForm(control.FindForm() ?? Form.ActiveForm);
        }

        private static IWin32Window checkForm(ContainerControl form)
        {
            if (form == null)
            {
                return null;
            }

            // A form without a handle or not visible is replaced by its ParentForm, repeated up
            // the chain; the result is null if no ancestor qualifies.
            if (!form.IsHandleCreated || !form.Visible)
            {
                return checkForm(form.ParentForm);
            }

            return form;
        }
    }
}
