/*
 * A panel that creates its Chromium browser once its window handle exists and holds back
 * navigation until the browser is ready. Navigate loads at once only when both the panel and the
 * browser have initialized; otherwise it stores the address. initialize passes a stored address to
 * the new browser as its start page, and the initialized callback loads anything stored after
 * that. The parent form gets F12 for the developer tools.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.Html.CefSharpSimple.Browser;

namespace NorvoFen.Main.Html.CefSharpSimple
{

    public class SimpleCefBrowser : HtmlEditorHolderPanel
    {
        #region Fields

        private bool _isInitialized;
        /// <summary>
        /// Starts as about:blank so a browser created before any Navigate call opens an empty page.
        /// </summary>
        private string _preInitNavigateTo = "about:blank";

        private IContainer components = null;

        #endregion // Fields

        #region Constructors

        public SimpleCefBrowser()
        {
            InitializeComponent();
        }

        #endregion // Constructors

        #region Methods

        protected override	void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			if (!DesignModeHelper.IsDesignMode)
			{
				initialize();
			}
		}

		private	void	initialize()
		{
			if (_isInitialized) return;

            Form iFormParent = FindForm();
			string navigateTo = _preInitNavigateTo;
			// Cleared because the address becomes the entry URL; left set, the initialized
			// callback would load it a second time.
			_preInitNavigateTo = null;
			BrowserInfo = BrowserHelper.CreateAndBind(this, iFormParent, this, false, navigateTo);
            BrowserInfo.Browser.IsBrowserInitializedChanged += (a, b) => {
                BrowserInfo.IsBrowserInitialized = true;
				checkHandlePreInitText();
            };

			BrowserHelper.BindDevToolsF12(this, iFormParent);
			if (iFormParent != null) iFormParent.KeyPreview = true;

            _isInitialized = true;
        }

        private	void checkHandlePreInitText()
		{
			if (!string.IsNullOrEmpty(_preInitNavigateTo))
			{
				// consume..
				string text = _preInitNavigateTo;
				_preInitNavigateTo = null;

				Navigate(text);
			}
		}

		internal	BrowserInstanceInformation	BrowserInfo { get; private set; }

		public	void	Navigate(string url)
		{
			LogCentral.Current.Info($"Starte Navigation zu '{url}',");
            if (_isInitialized && BrowserInfo.IsBrowserInitialized) {
				// Blank addresses become about:blank and others are trimmed, so " x.html " loads
				// "x.html".
				if (string.IsNullOrWhiteSpace(url)) url = "about:blank";
				LogCentral.Current.Info($"Navigiere JETZT zu '{url}',");
				BrowserInfo.Browser.Load(url.Trim());
            }
			else 
			{
				LogCentral.Current.Info($"Merke mir Navigation für später zu '{url}',");
				// A null address is stored as empty, which checkHandlePreInitText treats as
				// nothing to load.
				_preInitNavigateTo = url?? string.Empty;
			}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "ImageSelectionFromUnsplashControl";
            Size = new Size(480, 410);
            ResumeLayout(false);
        }

		#endregion // Methods
	}

}
