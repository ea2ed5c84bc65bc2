/*
 * Builds the modal browser window of a web dialog notification. The constructor sets the title and
 * the default size. Initialize is called once before the window is shown: it sizes the window,
 * adds the optional footer and docks the browser.
 */
using System.Drawing;
using System.Windows.Forms;
using CefSharp.WinForms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.WebNotifications
{
    /// <summary>
    /// The modal window of a "webDialog" web notification: the page the server named, and an OK
    /// button below it when the notification asks for footer buttons.
    /// </summary>
    internal sealed class WebNotificationWebBrowserForm : DevExpressXtraFormBase
    {
        private static readonly Size DefaultSize = new Size(700, 550);

        private ChromiumWebBrowser _browser;

        public WebNotificationWebBrowserForm()
        {
            Text = RuntimeBaseConfiguration.ApplicationTitle;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Size = DefaultSize;
        }

        public void Initialize(WebNotifyFormInformation information)
        {
            Size = getSize(information);

            if (information.ShowFooterButtons)
            {
                var footer = new Panel { Dock = DockStyle.Bottom, Height = 44 };
                var okButton = new Button
                {
                    Text = @"OK",
                    DialogResult = DialogResult.OK,
                    Anchor = AnchorStyles.Right | AnchorStyles.Top,
                    Size = new Size(90, 26),
                };
                // Placed from the panel's width before docking. The right anchor keeps the
                // 10-pixel gap once the panel stretches across the form.
                okButton.Location = new Point(footer.Width - okButton.Width - 10, 9);
                footer.Controls.Add(okButton);
                Controls.Add(footer);
                AcceptButton = okButton;
                // Enter and Escape both close the dialog with OK.
                CancelButton = okButton;
            }

            _browser = new ChromiumWebBrowser(information.Url ?? string.Empty) { Dock = DockStyle.Fill };
            Controls.Add(_browser);
            // Brought to front so that it docks last and fills only the space the bottom footer
            // leaves.
            _browser.BringToFront();
        }

        private static Size getSize(WebNotifyFormInformation information)
        {
            // A zero or negative width or height means the notification gave no size.
            if (information.Width <= 0 || information.Height <= 0) return DefaultSize;
            if (!information.SizeInPercentage) return new Size(information.Width, information.Height);

            var area = Screen.PrimaryScreen.WorkingArea.Size;
            // Multiplying before dividing keeps integer precision. With a 1920×1040 working area
            // and 50 by 80 percent, the window is 960×832.
            return new Size(area.Width * information.Width / 100, area.Height * information.Height / 100);
        }
    }
}
