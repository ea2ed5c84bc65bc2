/*
 * Shows a search-result preview of title, URL and description, debounced against rapid input: Fill
 * only stores the three values and restarts a timer, and the control is updated when that timer
 * fires without another Fill in between. On the tick, doFill turns the stored URL into an absolute
 * one and hands everything to Initialize. A burst of calls therefore displays only the last
 * values.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using ZetaLongPaths;

namespace NorvoFen.Main.Pages.Edit


{
    public class SearchEngineResultItemPreviewControl : GooglePreviewControl
    {
        private string _description;
        private string _relativeUrl;
        private string _title;

        private readonly Timer _timer1;

        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 0, 0, 0); }
        }

        public SearchEngineResultItemPreviewControl()
        {
            // Interval follows the system keyboard delay, an index 0..3 for about 250 to 1000 ms.
            _timer1 = new Timer
                          {
                              Interval = (SystemInformation.KeyboardDelay + 1) * 250
                          };
            _timer1.Tick += new EventHandler(timer1_Tick);

            BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor;
        }


        public void Fill(string title, string relativeUrl, string description)
        {
            _title = title;
            _relativeUrl = relativeUrl;
            _description = description;

            // Stopping before starting resets the countdown, so every call pushes the update back
            // by a full interval.
            _timer1.Stop();
            _timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A tick that arrives after disposal does nothing.
            if (!IsDisposed)
            {
                // Stopping first makes each Fill produce a single update.
                _timer1.Stop();
                doFill();
            }
        }

        private void doFill()
        {
            string absoluteUrl;
            {
                if (UrlAbsoluter.IsAbsoluteUrl(_relativeUrl))
                {
                    absoluteUrl = _relativeUrl;
                }
                else
                {
                    // Relative URLs are joined onto the project's web address with protocol;
                    // absolute ones are used unchanged.
                    absoluteUrl = ZlpPathHelper.CombineVirtual(
                        MainHost.Instance.Project.SettingsGeneral.WwwAddressWithProtocol, _relativeUrl);
                }
            }

            Initialize(_title, ProducerStringHelper.PrettyPrintUrl(absoluteUrl), _description);
        }
    }
}
