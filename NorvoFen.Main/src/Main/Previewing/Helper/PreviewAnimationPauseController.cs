/*
 * Counts nested requests to pause preview animations. Each guard from GetGuard adds one pause when
 * it is created and removes it once when disposed, so guards can overlap and be released in any
 * order. ResumeAnimations clamps the count at zero, so an extra resume cannot push it negative.
 */
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using System;

namespace NorvoFen.Main.Main.Previewing.Helper
{
    internal sealed class PreviewAnimationPauseController
    {
        private readonly ExtendedWebBrowserControl _webBrowser;
        /// <summary>
        /// The number of pauses not yet resumed; it is kept at zero or above.
        /// </summary>
        private int _pauseCounter;


        public PreviewAnimationPauseController(ExtendedWebBrowserControl webBrowser)
        {
            _webBrowser = webBrowser;
        }


        public IDisposable GetGuard()
        {
            return new DisposableResourceHolder(this);
        }


        public void PauseAnimations()
        {
            _pauseCounter++;
        }


        public void ResumeAnimations()
        {
            _pauseCounter--;
            // With the count at 0, a resume gives -1, which is reset to 0, so a later pause brings
            // it to 1 rather than back to 0.
            if (_pauseCounter <= 0)
            {
                _pauseCounter = 0;
            }
        }


        private sealed class DisposableResourceHolder : IDisposable
        {
            private PreviewAnimationPauseController _pauseController;


            public DisposableResourceHolder(PreviewAnimationPauseController pauseController)
            {
                _pauseController = pauseController;
                // The pause happens in the constructor, so a using block around the guard covers
                // exactly the guarded code.
                pauseController.PauseAnimations();
            }


            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }


            ~DisposableResourceHolder()
            {
                Dispose(true);
            }


            private void Dispose(bool disposing)
            {
                if (!disposing || _pauseController == null)
                    return;


                var disposable = _pauseController;
                // The field is cleared before resuming, so a second Dispose returns early and this
                // guard lowers the count only once.
                _pauseController = null;
                disposable.ResumeAnimations();
            }
        }
    }
}
