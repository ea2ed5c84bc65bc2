/*
 * Runs a worker delegate on a BackgroundWorker while the constructor pumps UI messages, so the
 * caller blocks until the work is done while the window keeps processing messages. A WinForms
 * timer fires once after DelayMs; if the work is still running then, a progress overlay is laid
 * over the header and the edit container. While the work is busy, the owning form refuses to
 * close. On completion the finished delegate runs on the UI thread, and disposing the helper stops
 * the timer and removes any overlay.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace NorvoFen.ImageEditing.UI.HeaderContainers
{
    internal class UIProgressDelayHelper : IDisposable
    {
        /// <summary>
        /// Work that ends within 800 ms never shows the overlay, since the tick checks IsBusy
        /// first.
        /// </summary>
        private const int DelayMs = 800;
        private readonly BackgroundWorker _backgroundWorker;
        private readonly UIProgressDelayFinishedInForegroundThreadDelegate _finished;
        private readonly HeaderEditContainerControl _headerEditControl;
        private readonly HeaderOverviewControl _headerTabControl;
        private readonly System.Windows.Forms.Timer _showTimer;
        private readonly UIProgressDelayWorkerInBackgroundThreadDelegate _worker;
        private HeaderOverviewProgressControl _progressUI;

        private bool _released;
        private readonly Form _topForm;

        /// <summary>
        /// Never use directly. Please call 'GetUIProgressDelay' on <see cref="HeaderOverviewControl"/>.
        /// </summary>
        public UIProgressDelayHelper(HeaderOverviewControl headerTabControl, HeaderEditContainerControl headerEditControl,
            UIProgressDelayWorkerInBackgroundThreadDelegate worker, UIProgressDelayFinishedInForegroundThreadDelegate finished)
        {
            _headerTabControl = headerTabControl;
            _headerEditControl = headerEditControl;
            _worker = worker;
            _finished = finished;

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;

            _showTimer = new System.Windows.Forms.Timer {Interval = DelayMs};
            _showTimer.Tick += _showTimer_Tick;

            Form topForm = headerTabControl.FindForm();
            // The header must already sit on a form, because closing is guarded through that form.
            if (topForm == null) throw new NullReferenceException();
            topForm.FormClosing += form_FormClosing;
            _topForm = topForm;

            _backgroundWorker.RunWorkerAsync();
            _showTimer.Start();

            // DoEvents lets the timer tick and the completion event be processed while the
            // constructor waits; it returns only once the worker is no longer busy.
            while (_backgroundWorker.IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(0);
            }
        }

        void IDisposable.Dispose()
        {
            // Removing the overlay depends on this call, so the returned object has to be disposed
            // once the caller is done.
            release();
            GC.SuppressFinalize(this);
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, where the worker was started; the timer is stopped first so a
            // late tick cannot show the overlay after the work has ended.
            _showTimer.Stop();

            if (e.Error != null)
            {
                // A worker exception is rethrown wrapped with a localized message, and finished is
                // then not called.
                throw new Exception(UIImageEditingResources.SR_ErrorDuringProcessing, e.Error);
            }

            _finished();
        }

        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_backgroundWorker.IsBusy)
            {
                ((Form)sender).DialogResult = DialogResult.None;
                e.Cancel = true;
            }
        }

        private void _showTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops on its first tick.
            _showTimer.Stop();

            if (_backgroundWorker.IsBusy)
            {
                showProgressUI();
            }
        }

        private void showProgressUI()
        {
            // The overlay spans the header's width and the header's height plus the edit
            // container's height, and is anchored on all sides so it resizes with the parent.
            _progressUI = new HeaderOverviewProgressControl
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom,
                Visible = true,
                Left = _headerTabControl.ClientRectangle.Left,
                Top = _headerTabControl.ClientRectangle.Top,
                Width = _headerTabControl.ClientRectangle.Width,
                Height = _headerTabControl.ClientRectangle.Height + _headerEditControl.Height
            };

            // Added to the header's parent rather than the header itself, so it can also cover the
            // edit container; BringToFront puts it above both.
            _headerTabControl.Parent.Controls.Add(_progressUI);
            _progressUI.BringToFront();
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _worker();
        }

        ~UIProgressDelayHelper()
        {
            // Runs release when the helper was never disposed.
            release();
        }

        private void release()
        {
            // The flag makes release idempotent, so a second call does nothing.
            if (!_released)
            {
                _released = true;
                _showTimer?.Stop();
                if (_topForm != null) _topForm.FormClosing -= form_FormClosing;

                if (_progressUI != null)
                {
                    _headerTabControl.Parent.Controls.Remove(_progressUI);
                    _progressUI.Dispose();
                }
            }
        }
    }
}
