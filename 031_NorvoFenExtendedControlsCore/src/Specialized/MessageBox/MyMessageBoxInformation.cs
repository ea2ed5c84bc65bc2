/*
 * What one message box shows: text, caption, icon, buttons and default button, the owner window,
 * whether the text may hold the simple HTML tags, and an optional count-down after which the
 * box closes with its default button.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.MessageBox
{
    public class MyMessageBoxInformation
    {
        public enum AllowHtml
        {
            No,
            Yes,
            True = Yes
        }

        public enum CenterModeType
        {
            Owner,
            Screen
        }

        public static readonly TimeSpan DefaultCloseCountDownShort = TimeSpan.FromSeconds(10);

        public IWin32Window Owner { get; set; }

        public string Text { get; set; }

        public string Caption { get; set; }

        public MessageBoxIcon Icon { get; set; } = MessageBoxIcon.None;

        public MessageBoxButtons Buttons { get; set; } = MessageBoxButtons.OK;

        public MessageBoxDefaultButton DefaultButton { get; set; } = MessageBoxDefaultButton.Button1;

        /// <summary>
        /// Over the owner window (the default) or in the middle of the screen.
        /// </summary>
        public CenterModeType CenterMode { get; set; } = CenterModeType.Owner;

        public AllowHtml AllowHtmlText { get; set; } = AllowHtml.No;

        /// <summary>
        /// Zero or less: the box stays open until a button is pressed.
        /// </summary>
        public TimeSpan CloseCountDown { get; set; } = TimeSpan.Zero;

        /// <summary>
        /// The window the box is shown over: the owner's form when it can be shown over, else the
        /// active form, else none.
        /// </summary>
        public IWin32Window EffectiveOwner => Owner.FindEffectiveOwner();
    }
}
