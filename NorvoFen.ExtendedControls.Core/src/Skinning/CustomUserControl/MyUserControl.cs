/*
 * A user control in the dialog look of the current skin: dialog font, text and background colour.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl
{
    public class MyUserControl : XtraUserControl
    {
        /// <summary>Fills the lists (combo boxes ...) once, before the values are shown.</summary>
        public virtual void InitiallyFillLists() { }

        /// <summary>Shows the values of the edited item in the controls.</summary>
        public virtual void FillItemToControls() { }

        public MyUserControl()
        {
            if (DesignModeHelper.IsDesignMode) return;

            Appearance.Font = ProducerSkinManager.Instance.Common?.DialogNormalControlFont;
            ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
            BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
        }

        /// <summary>Whether the control, or a control inside it, has the keyboard focus.</summary>
        public static bool IsFocused(System.Windows.Forms.Control control)
        {
            return control != null && !control.IsDisposed && (control.Focused || control.ContainsFocus);
        }

        // Scroll offsets as positive numbers (WinForms reports AutoScrollPosition negated); the designers set them.
        public int AutoScrollPositionX
        {
            get => Math.Abs(AutoScrollPosition.X);
            set => AutoScrollPosition = new Point(Math.Abs(value), Math.Abs(AutoScrollPosition.Y));
        }

        public int AutoScrollPositionY
        {
            get => Math.Abs(AutoScrollPosition.Y);
            set => AutoScrollPosition = new Point(Math.Abs(AutoScrollPosition.X), Math.Abs(value));
        }
    }
}
