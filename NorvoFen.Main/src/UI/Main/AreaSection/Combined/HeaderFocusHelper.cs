/*
 * Shows which area has focus by switching a group control's caption font between bold and its
 * original font as a watched control gains or loses focus. Enter and Leave fire when focus moves
 * into or out of the control or its children, while GotFocus and LostFocus fire when the control
 * itself gets or loses it. All four events feed the same two setters, and NotifyFocus applies bold
 * without any event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
    internal class HeaderFocusHelper
    {
        private readonly GroupControl _header;
        private readonly Control _focusControl;
        private readonly Font _boldFont;
        private readonly Font _regularFont;


        public HeaderFocusHelper(GroupControl header, Control focusControl)
        {
            _header = header;
            _focusControl = focusControl;

            // Both fonts are fixed here: the regular font is the caption font as it was at
            // construction, so a caption font set elsewhere later is replaced on the next Leave or
            // LostFocus.
            _boldFont = new Font(header.AppearanceCaption.Font, FontStyle.Bold);
            _regularFont = header.AppearanceCaption.Font;

            focusControl.GotFocus += focusControl_GotFocus;
            focusControl.LostFocus += focusControl_LostFocus;
            focusControl.Enter += focusControl_Enter;
            focusControl.Leave += focusControl_Leave;
        }

        private void focusControl_Leave(object sender, EventArgs e)
        {
            setHeaderRegular();
        }

        private void focusControl_Enter(object sender, EventArgs e)
        {
            setHeaderBold();
        }

        private void focusControl_LostFocus(object sender, EventArgs e)
        {
            setHeaderRegular();
        }

        private void focusControl_GotFocus(object sender, EventArgs e)
        {
            setHeaderBold();
        }

        private void setHeaderRegular()
        {
            _header.AppearanceCaption.Font = _regularFont;
        }
       
        private void setHeaderBold()
        {
            _header.AppearanceCaption.Font = _boldFont;
        }

        public void NotifyFocus()
        {
            setHeaderBold();
        }
    }
}
