/*
 * A memo editor that moves the caret to the end of its text, with nothing selected, on its first
 * focus after creation or after Text is set.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomMemoEdit
{
    [System.ComponentModel.DesignerAttribute(typeof(MySingleLineInputCustomerDesigner))]
    public class MyNonSelectingMemoEdit : MyMemoEdit
    {
        private bool _selectionSet = false;

        protected override void OnGotFocus(EventArgs e)
        {
            // Only the first focus is handled, and only when nothing is selected and no mouse
            // button is down, so a click keeps its own caret position. The caret is moved after
            // the base handler has run.
            bool selectToEnd = false;
            if (!_selectionSet)
            {
                _selectionSet = true;
                if (this.SelectionLength == 0 && Control.MouseButtons == MouseButtons.None)
                {
                    selectToEnd = true;
                }
            }

            base.OnGotFocus(e);
            if (selectToEnd)
            {
                SelectionStart = Text.Length;
                this.DeselectAll();
            }
        }
	    
        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                // Re-arms the caret move for the next focus.
                _selectionSet = false;
            }
        }
    }
}
