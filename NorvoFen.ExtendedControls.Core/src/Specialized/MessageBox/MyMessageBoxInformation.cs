/*
 * What one message box shows: text, caption, icon, buttons and default button, the owner window,
 * whether the text may hold the simple HTML tags, and an optional count-down after which the
 * box closes with its default button (showing the seconds left on it when VisualCloseCountDown is
 * set), own texts for the answer buttons, extra action buttons and a handler for a link in the text.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>Whether the text may show a tool tip; the box shows its whole text, so it never needs one.</summary>
        public bool AllowToolTipOnText { get; set; }

        /// <summary>
        /// Zero or less: the box stays open until a button is pressed.
        /// </summary>
        public TimeSpan CloseCountDown { get; set; } = TimeSpan.Zero;

        /// <summary>
        /// The window the box is shown over: the owner's form when it can be shown over, else the
        /// active form, else none.
        /// </summary>
        public IWin32Window EffectiveOwner => Owner.FindEffectiveOwner();

        /// <summary>
        /// An extra button beside the answers: its click runs Click and leaves the box open.
        /// </summary>
        public class DropDownAction
        {
            public string Name { get; set; }

            public Action<DropDownAction> Click { get; set; }
        }

        public DropDownAction[] DropDownActions { get; set; }

        public bool VisualCloseCountDown { get; set; }

        /// <summary>
        /// Runs when a link (&lt;href=...&gt;) in an HTML text is clicked.
        /// </summary>
        public DevExpress.Utils.HyperlinkClickEventHandler HyperlinkClick { get; set; }

        private readonly Dictionary<DialogResult, string> _buttonTexts = new Dictionary<DialogResult, string>();

        public MyMessageBoxInformation SetButtonText(DialogResult result, string text)
        {
            _buttonTexts[result] = text;
            return this;
        }

        internal string GetButtonText(DialogResult result)
        {
            return _buttonTexts.TryGetValue(result, out var text) ? text : null;
        }
    }
}
