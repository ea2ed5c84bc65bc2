using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Logging;

namespace NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration
{
    public sealed class QuickPreviewGenerationProtector
    {
        private readonly System.Windows.Forms.Timer _enqueueStartTimer;
        private const int _enqueueDelayMS = 2000;
        private Action _enqueueAction;

        public QuickPreviewGenerationProtector()
        {
            _enqueueStartTimer = new System.Windows.Forms.Timer
            {
                Interval = _enqueueDelayMS
            };
            _enqueueStartTimer.Tick += enqueueStartTimer_Tick;
        }

        private void enqueueStartTimer_Tick(object sender, EventArgs args)
        {
            _enqueueStartTimer.Stop();
            var action = _enqueueAction;
            _enqueueAction = null;

            LogCentral.Current.Info("[QuickPreviewGenerationProtector] Actually executing enqueue action.");

            if (action != null)
            {
                action();
            }
        }

        public void EnqueueAction(Action action)
        {
            // wait some ms for more modifications to arrive; restart timer
            _enqueueStartTimer.Stop();
            _enqueueAction = action;
            _enqueueStartTimer.Start();
        }
    }

    public class QuickPreviewPageRenderer : IDisposable
    {
        public static readonly bool IsEnabled = ConvertHelper.ToBoolean(MainHost.Instance.GlobalPersistentStorage.RetrieveValue("updatePreviewWhileEditing"));

        private readonly WebPage _page;
        private readonly ManualResetEventSlim _finished = new ManualResetEventSlim(false);

        public QuickPreviewPageRenderer(WebPage page)
        {
            _page = page ?? throw new ArgumentNullException("page");
        }

        private void doDispose()
        {
        }

        public void EnqueueGenerate(WebArticle article)
        {
            if (!IsEnabled)
            {
                return;
            }

            // test if another generating process is already started; in this case we do nothing; this prevents
            // multiple threads from being busy while preview ips just ten times a second or so
            if (_finished.IsSet)
            {
                return;
            }

            _finished.Set();
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs()
                                                                       .SetValue("article", article)
                                                                       .SetValue("outputFlavor", OutputFlavor.Temp)
                                                                       .SetValue("finishedAction", () => _finished.Reset()));
        }

        public void EnqueueGenerate(WebProject project)
        {
            if (!IsEnabled)
            {
                return;
            }

            // test if another generating process is already started; in this case we do nothing; this prevents
            // multiple threads from being busy while preview ips just ten times a second or so
            if (_finished.IsSet)
            {
                return;
            }

            _finished.Set();
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs()
                                                                       .SetValue("outputFlavor", OutputFlavor.Temp)
                                                                       .SetValue("finishedAction", () => _finished.Reset()));
        }

        public void EnqueueGenerate(WebPage page)
        {
            if (!IsEnabled)
            {
                return;
            }

            // test if another generating process is already started; in this case we do nothing; this prevents
            // multiple threads from being busy while preview ips just ten times a second or so
            if (_finished.IsSet)
            {
                return;
            }

            _finished.Set();
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs()
                                                                       .SetValue("outputFlavor", OutputFlavor.Temp)
                                                                       .SetValue("finishedAction", () => _finished.Reset()));
        }

        public void EnqueueGenerate(WebParagraph paragraph)
        {
            if (!IsEnabled)
            {
                return;
            }

            // test if another generating process is already started; in this case we do nothing; this prevents
            // multiple threads from being busy while preview ips just ten times a second or so
            if (_finished.IsSet)
            {
                return;
            }

            _finished.Set();
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs()
                                                                       .SetValue("article", paragraph.GetArticles(ArticleActiveMode.OnlyActive).FirstOrDefault())
                                                                       .SetValue("outputFlavor", OutputFlavor.Temp)
                                                                       .SetValue("finishedAction", () => _finished.Reset()));
        }

        public void EnqueueGenerate(WebParagraphColumn column)
        {
            if (!IsEnabled)
            {
                return;
            }

            // test if another generating process is already started; in this case we do nothing; this prevents
            // multiple threads from being busy while preview ips just ten times a second or so
            if (_finished.IsSet)
            {
                return;
            }

            _finished.Set();
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs()
                                                                       .SetValue("article", column.GetArticles(ArticleActiveMode.OnlyActive).FirstOrDefault())
                                                                       .SetValue("outputFlavor", OutputFlavor.Temp)
                                                                       .SetValue("finishedAction", () => _finished.Reset()));
        }

        public void KeepTemporaryRenderedPageFile()
        {
            if (!IsEnabled)
            {
                return;
            }
        }

        public void DiscardTemporaryRenderedPageFile()
        {
            if (!IsEnabled)
            {
                return;
            }
        }

        ~QuickPreviewPageRenderer()
        {
            doDispose();
        }

        public void Dispose()
        {
            doDispose();
            GC.SuppressFinalize(this);
        }
    }
}
