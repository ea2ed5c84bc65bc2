/*
 * The skinned message box form: the system icon of the information, the text and one footer
 * button per answer of MessageBoxButtons. The default button is focused and also answers Enter;
 * Escape answers Cancel (or No, or the only button). With a count-down the box closes with the
 * default button's answer when it runs out.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MessageBox
{
    /// <summary>
    /// Builds a fixed-size dialog whose icon, label and footer buttons are created in the
    /// constructor and filled in by Initialize, which must run before the form is shown. Initialize
    /// creates the answer buttons and any action buttons, picks the accept and cancel buttons,
    /// sizes the form around the measured text and prepares the count-down timer. OnShown then
    /// focuses the default button and starts that timer. Each tick refreshes the default button's
    /// caption and, once the deadline stored in Initialize has passed, sets DialogResult, which
    /// closes the modal form. EscapeResult and DefaultResult let a caller read which answers Escape
    /// and the default button give.
    /// </summary>
    public class MyMessageBoxTemplateForm : DevExpressXtraFormBase
    {
        private const int Gap = 12;
        /// <summary>
        /// Fixed at 32 by 32 pixels; layoutControls uses this height as the least height of the
        /// text row.
        /// </summary>
        private readonly PictureBox _iconBox = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage, Size = new Size(32, 32) };
        private readonly MyLabelControl _textLabel = new MyLabelControl();
        /// <summary>
        /// Docked at the bottom with a fixed height of 48, which layoutControls adds to the client
        /// height.
        /// </summary>
        private readonly FlowLayoutPanel _buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 48, Padding = new Padding(Gap, 8, Gap, 8) };
        /// <summary>
        /// Created only when the information has a positive count-down, and started only in
        /// OnShown.
        /// </summary>
        private Timer _countDownTimer;
        private DateTime _closeAt;
        /// <summary>
        /// Null until Initialize runs, which is why DefaultResult and OnShown use the
        /// null-conditional operator.
        /// </summary>
        private MySimpleButton _defaultButton;

        public MyMessageBoxTemplateForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;

            // With auto-size off, the label keeps the size that layoutControls gives it.
            _textLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // The text is measured wrapped at the label's width, so the label wraps it too.
            _textLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            Controls.Add(_buttonPanel);
            Controls.Add(_iconBox);
            Controls.Add(_textLabel);
        }

        /// <summary>
        /// Each call appends its buttons to the panel and leaves any added earlier in place.
        /// </summary>
        public void Initialize(MyMessageBoxInformation info)
        {
            Text = info.Caption ?? string.Empty;
            StartPosition = info.CenterMode == MyMessageBoxInformation.CenterModeType.Screen ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            // Only Yes, or its alias True, turns HTML on.
            _textLabel.AllowHtmlString = info.AllowHtmlText == MyMessageBoxInformation.AllowHtml.Yes;
            _textLabel.Text = info.Text ?? string.Empty;

            var icon = getSystemIcon(info.Icon);
            _iconBox.Image = icon?.ToBitmap();
            _iconBox.Visible = icon != null;

            // Any MessageBoxButtons value that getResults does not list yields a single OK answer.
            var results = getResults(info.Buttons);
            var buttons = new MySimpleButton[results.Length];
            // RightToLeft flow: the last answer is added first, so the buttons read left to right.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                var result = results[i];
                // A text set through SetButtonText wins over the built-in caption.
                buttons[i] = new MySimpleButton { Text = info.GetButtonText(result) ?? getButtonText(result), DialogResult = result, Height = 30 };
                buttons[i].Width = getButtonWidth(buttons[i].Text);
                _buttonPanel.Controls.Add(buttons[i]);
            }

            // The index is clamped to the buttons that exist: Button3 on a YesNo box gives index
            // 2, clamped to 1, so No is the default. Any value other than Button2 or Button3 gives
            // the first button.
            int defaultIndex = info.DefaultButton == MessageBoxDefaultButton.Button3 ? 2 : info.DefaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            _defaultButton = buttons[Math.Min(defaultIndex, buttons.Length - 1)];
            AcceptButton = _defaultButton;
            // YesNoCancel gives Cancel, YesNo gives No and OK gives OK. AbortRetryIgnore has none
            // of these, so CancelButton is null and Escape selects no answer.
            CancelButton = Array.Find(buttons, b => b.DialogResult == DialogResult.Cancel)
                           ?? Array.Find(buttons, b => b.DialogResult == DialogResult.No)
                           ?? (buttons.Length == 1 ? buttons[0] : null);

            // Action buttons carry no DialogResult, so clicking one runs its handler without
            // closing the box. Because the panel flows right to left, they appear to the left of
            // the answers.
            foreach (var action in info.DropDownActions ?? new MyMessageBoxInformation.DropDownAction[0])
            {
                var button = new MySimpleButton { Text = action.Name, Height = 30 };
                button.Width = getButtonWidth(button.Text);
                button.Click += (s, e) => action.Click?.Invoke(action);
                _buttonPanel.Controls.Add(button);
            }

            if (info.HyperlinkClick != null)
            {
                _textLabel.HyperlinkClick += info.HyperlinkClick;
            }

            // A visible count-down shows its seconds behind the default button's caption.
            if (info.CloseCountDown > TimeSpan.Zero && info.VisualCloseCountDown)
            {
                // The default button is widened for the longest caption before layout, so the
                // panel width includes it. A 10 second count-down measures "OK (10)", and later
                // captions only get shorter.
                _defaultButton.Width = getButtonWidth($@"{_defaultButton.Text} ({(int)Math.Ceiling(info.CloseCountDown.TotalSeconds)})");
            }

            // Runs after all buttons are added, since the form's width depends on the sum of their
            // widths.
            layoutControls(info);

            if (info.CloseCountDown > TimeSpan.Zero)
            {
                // The deadline counts from Initialize, not from showing, so any delay before the
                // form appears shortens the count-down.
                _closeAt = DateTime.Now + info.CloseCountDown;
                var defaultText = _defaultButton.Text;
                _countDownTimer = new Timer { Interval = 250 };
                _countDownTimer.Tick += (s, e) =>
                {
                    if (info.VisualCloseCountDown)
                    {
                        // Rounding up shows 10 while 9.3 seconds remain; Math.Max keeps the number
                        // from going below 0 on the last tick.
                        _defaultButton.Text = $@"{defaultText} ({Math.Max(0, (int)Math.Ceiling((_closeAt - DateTime.Now).TotalSeconds))})";
                    }

                    if (DateTime.Now >= _closeAt)
                    {
                        _countDownTimer.Stop();
                        // Setting DialogResult on a modal form closes it with the default button's
                        // answer.
                        DialogResult = _defaultButton.DialogResult;
                    }
                };
            }
        }

        /// <summary>
        /// The answer of the button that Escape presses, None when the box has no such button.
        /// </summary>
        public DialogResult EscapeResult => CancelButton?.DialogResult ?? DialogResult.None;

        public DialogResult DefaultResult => _defaultButton?.DialogResult ?? DialogResult.None;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus and the timer wait for OnShown, because the controls cannot take focus before
            // the form is visible.
            _defaultButton?.Focus();
            _countDownTimer?.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is not in Controls, so it is disposed here.
            if (disposing) _countDownTimer?.Dispose();
            base.Dispose(disposing);
        }

        private void layoutControls(MyMessageBoxInformation info)
        {
            // Visible reads false until the form shows, so the icon's presence is taken from its image.
            int textLeft = _iconBox.Image != null ? Gap + _iconBox.Width + Gap : Gap;
            var textSize = TextMeasurer.MeasureText(this, info.Text, new Size(480, 600), ProducerSkinManager.Instance.Common?.DialogNormalControlFont);
            // Example: two 100 px buttons with a margin of 3 px on each side give 2 × 106 + 24 =
            // 236.
            int buttonsWidth = _buttonPanel.Controls.Cast<Control>().Sum(b => b.Width + b.Margin.Horizontal) + 2 * Gap;
            int width = Math.Max(textLeft + textSize.Width + Gap, buttonsWidth);
            // Example: text 20 px high next to the 32 px icon gives 32 + 24 = 56.
            int height = Math.Max(textSize.Height, _iconBox.Height) + 2 * Gap;

            _iconBox.Location = new Point(Gap, Gap);
            _textLabel.Location = new Point(textLeft, Gap);
            _textLabel.Size = new Size(width - textLeft - Gap, Math.Max(textSize.Height, _iconBox.Height));
            // The form is at least 260 px wide. Its height adds the 48 px button panel, so 56
            // becomes 104.
            ClientSize = new Size(Math.Max(width, 260), height + _buttonPanel.Height);
        }

        /// <summary>
        /// As wide as the (upper-case) caption in the button font with a gap on either side, at
        /// least 100 px.
        /// </summary>
        private int getButtonWidth(string caption)
        {
            var size = TextMeasurer.MeasureText(this, caption, new Size(480, 600), ProducerSkinManager.Instance.Common?.DialogButtonFont ?? Font);
            // Example: a caption measured 60 px wide gives 84, which is raised to 100.
            return Math.Max(100, size.Width + 2 * Gap);
        }

        /// <summary>
        /// The order of each array is the Button1, Button2, Button3 order that the default-button
        /// index refers to.
        /// </summary>
        private static DialogResult[] getResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// Cancel and Abort share one caption; answers without a case show their enum name.
        /// </summary>
        private static string getButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return @"OK";
                case DialogResult.Cancel: return @"Abbrechen";
                case DialogResult.Abort: return @"Abbrechen";
                case DialogResult.Retry: return @"Wiederholen";
                case DialogResult.Ignore: return @"Ignorieren";
                case DialogResult.Yes: return @"Ja";
                case DialogResult.No: return @"Nein";
                default: return result.ToString();
            }
        }

        /// <summary>
        /// Error, Stop, Warning and Information are aliases of Hand, Exclamation and Asterisk in
        /// the enum, so those values get an icon too; None and any other value get none.
        /// </summary>
        private static Icon getSystemIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk: return SystemIcons.Asterisk;
                case MessageBoxIcon.Hand: return SystemIcons.Hand;
                default: return null;
            }
        }
    }
}
