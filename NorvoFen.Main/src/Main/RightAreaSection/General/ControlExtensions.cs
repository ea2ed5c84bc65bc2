/*
 * Small WinForms helpers: a depth-first walk over a control tree, and moving the caret to the end
 * of DevExpress text editors.
 */
namespace NorvoFen.Main.Main.RightAreaSection.General {

    #region Using Directives

    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    #endregion

    public static class ControlExtensions {

        /// <summary>
        /// Visits the parent before its children and recurses through every level; a null control
        /// does nothing.
        /// </summary>
        public static void IterateControls(this Control parentControl, Action<Control> action) {
            if (parentControl != null) {
                action(parentControl);

                foreach (Control childControl in parentControl.Controls)
                    IterateControls(childControl, action);
            }
        }

        /// <summary>
        /// Selecting zero characters starting at Text.Length puts the caret after the last
        /// character; for "abc" the call is Select(3, 0).
        /// </summary>
        public static void PutCaretToEnd(this TextEdit control) {
            control.Select(control.Text.Length, 0);
        }

        public static void PutCaretToEnd(this ComboBoxEdit control) {
            control.Select(control.Text.Length, 0);
        }

    }

}
