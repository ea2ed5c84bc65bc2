/*
 * Hosts the Unsplash picker tab of the generic image selection form. The owner first calls
 * Initialize(owner, parameters); NotifyAfterFirstVisible then pings the web service, runs the
 * connectivity checks and embeds the browser page. The page's script reaches
 * NotifySelectAndDownloadImage through UnsplashGetSetScriptCommunicator, which stores the chosen
 * image's id and URLs. When the form asks for the result, FillResult downloads the image into a
 * temp file and queues the tracking request to the ping URL. CanOK and DoUpdateUI keep the owning
 * form's OK state in step with the current selection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowser;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Http;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.TemporaryFiles;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.GenericSelection.FromOnline;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash
{
    public class ImageSelectionFromUnsplashControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Must be set through Initialize(owner, parameters) before DoUpdateUI or
        /// NotifySelectAndDownloadImage run, because both use it without a null check.
        /// </summary>
        GenericImageSelectionForm _owningForm;
        GenericImageSelectionParameters _parameters;
        UnsplashBrowserInstanceInformation _browserInfo;
        /// <summary>
        /// Selection state written by NotifySelectAndDownloadImage and read by FillResult and
        /// CanOK; all three stay null until the page reports a selection.
        /// </summary>
        string _imageId = null;
        string _imageDownloadUrl = null;
        string _imagePingEventUrl = null;
        /// <summary>
        /// Taken from the ping reply in NotifyAfterFirstVisible; null if the reply carried no key.
        /// </summary>
        string _unsplashAccessKey;

        private IContainer components = null;

        public ImageSelectionFromUnsplashControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the Unsplash tab on the result and fills Results with at most one item. That item
        /// is present only when the worker below has set tempFilePath.
        /// </summary>
        public void FillResult(GenericImageSelectionResult result)
        {
            result.SelectedTab = GenericImageSelectionTab.Unsplash;

            List<GenericImageSelectionResultItem> items = new List<GenericImageSelectionResultItem>();
            ZlpFileInfo tempFilePath = null;
            // The worker is the only code that assigns tempFilePath; the using block itself has no
            // body. Cancellation is disallowed and the progress text is shown only after the
            // default delay.
            using (BackgroundWorkerLongProgressGui progressGui = new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters()
#pragma warning disable IDE1006 // Naming Styles
                                                                                                                    {
                    Worker = (_, _) =>
                    {
                        ProxyProtect.DoProxyProtect(WebServiceManager.Current.MiscHelperWS, this, delegate
                        {
                            using (WebClientEnhanced client = WebServiceManager.Current.NewWebClient())
                            {
                                LogCentral.Current.Info($"Downloading image with ID „{_imageId}“ from URL „{_imageDownloadUrl}“.");
                                // The download request sends the shared web fonts user agent and
                                // no authorization header.
                                client.Headers.Add("user-agent", WebFontsUserAgentController.DefaultUserAgent);
                                byte[] bytes = client.DownloadData(_imageDownloadUrl);
                                // The file is always named photo-<id>.jpg in the temp directory,
                                // with invalid file name characters in the id replaced first.
                                tempFilePath = ZlpDirectoryInfo.GetTemp().CombineFile($"photo-{ToFileNamePart(_imageId)}.jpg");
                                tempFilePath.WriteAllBytes(bytes);
                            }

                            // Queued on the thread pool only after the file has been written. Its
                            // response is only logged and has no effect on the result.
                            ThreadPoolManager.Instance.QueueWorkItem($"Pinging Unsplash URL „{_imagePingEventUrl}“.", _ =>
                            {
                                using (WebClientEnhanced client = WebServiceManager.Current.NewWebClient())
                                {
                                    LogCentral.Current.Info($"Pinging Unsplash URL „{_imagePingEventUrl}“.");
                                    // The tracking request authorizes with the access key from the
                                    // ping as "Client-ID <key>".
                                    client.Headers.Add("Authorization", $"Client-ID {_unsplashAccessKey}");
                                    client.Headers.Add("user-agent", WebFontsUserAgentController.DefaultUserAgent);
                                    string result = client.DownloadString(_imagePingEventUrl);
                                    LogCentral.Current.Info($"Received result from Unsplash: „{result}“.");
                                }
                            });
                        });
                    },
                    Text = "Downloade Bild…",
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    CancellationMode = ProgressCancellationMode.Disallow
#pragma warning restore IDE1006 // Naming Styles
                }))
            {
            }

            // Hands the file to TemporaryFileManager before exposing it as the selected path.
            if (tempFilePath != null)
            {
                TemporaryFileManager.Instance.Remember(tempFilePath);

                items.Add(
                    new GenericImageSelectionResultItem
                    {
                        SelectedFilePath = tempFilePath
                    });
            }

            // An empty array when no file was produced.
            result.Results = items.ToArray();
        }

        /// <summary>
        /// Example: "a:b/c" becomes "a_b_c", since both ':' and '/' are invalid in file names. Null
        /// or empty input comes back unchanged.
        /// </summary>
        private static string ToFileNamePart(string id)
        {
            if (string.IsNullOrEmpty(id))
                return id;

            char[] invalid = System.IO.Path.GetInvalidFileNameChars();
            char[] chars = id.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (System.Array.IndexOf(invalid, chars[i]) >= 0)
                    chars[i] = '_';
            }

            return new string(chars);
        }

        /// <summary>
        /// Order matters here. The ping sets CanDownloadImages and the access key before the two
        /// checks, and the browser is created only if both checks return without throwing.
        /// </summary>
        public void NotifyAfterFirstVisible()
        {
            WebServiceHelper.PingResult pingInfo = WebServiceHelper.Ping(this);
            CanDownloadImages = pingInfo.CanDownloadUnsplashImages;
            _unsplashAccessKey = pingInfo.UnsplashAccessKey;

            InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für die Nutzung der Unsplash-Bilder müssen Sie mit dem Internet verbunden sein.", true, false);
            InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable("Für die Nutzung der Unsplash-Bilder müssen Sie mit dem Internet verbunden sein.", true, false);

            Initialize();
        }

        /// <summary>
        /// Creates the embedded browser, hooks F12 for developer tools and turns on KeyPreview. The
        /// form may be null here, and only the KeyPreview step checks for that.
        /// </summary>
        void Initialize()
        {
            GenericImageSelectionForm form = FindForm() as GenericImageSelectionForm;
            // The returned object is stored in _browserInfo, which BrowserInfo exposes to the
            // keyboard handler and the browser helper.
            _browserInfo = UnsplashBrowserHelper.CreateAndBind(this, form, this);
            UnsplashBrowserHelper.BindDevToolsF12(this, form);

            if (form != null)
                form.KeyPreview = true;
        }

        public void Initialize(GenericImageSelectionForm owner, GenericImageSelectionParameters parameters)
        {
            _owningForm = owner;
            _parameters = parameters;
        }

        /// <summary>
        /// Null until NotifyAfterFirstVisible copies CanDownloadUnsplashImages from the ping reply.
        /// </summary>
        public bool? CanDownloadImages { get; private set; }

        /// <summary>
        /// True once the page has reported a non-empty download URL.
        /// </summary>
        public bool CanOK => !string.IsNullOrEmpty(_imageDownloadUrl);

        internal UnsplashBrowserInstanceInformation BrowserInfo => _browserInfo;

        /// <summary>
        /// Skipped in the designer, while the application exits, and when the UI update controller
        /// declines. Otherwise the owning form is also asked to refresh, so its OK state follows
        /// this control.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                _owningForm.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Called on the UI thread by the script communicator. A new selection replaces the
        /// previous one; nothing is downloaded until FillResult runs.
        /// </summary>
        public void NotifySelectAndDownloadImage(
            string id,
            string url,
            string pingEventUrl,
            bool doubleClick)
        {
            _imageId = id;
            _imageDownloadUrl = url;
            _imagePingEventUrl = pingEventUrl;

            // The refresh comes first so the owning form sees the new CanOK before the
            // double-click check.
            PerformUpdateUI(null);

            // A double-click closes the form with OK only when the form itself allows it.
            if (doubleClick && _owningForm.CanOK)
            {
                _owningForm.CloseWithOK();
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
            AutoScaleMode = AutoScaleMode.None;
            Name = "ImageSelectionFromUnsplashControl";
            Size = new Size(480, 410);
            ResumeLayout(false);
        }
    }
}
