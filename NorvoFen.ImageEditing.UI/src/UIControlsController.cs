/*
 * Wires the header, the edit container and the image canvas together, and gives outside code one
 * object to work with. Connect must run first: it creates a fresh store controller, hands itself
 * to each of the three controls through their Initialize methods, and subscribes to their events.
 * Header start and finish and canvas zoom are re-raised with the controller as sender. Image, zoom
 * and reset calls are forwarded to the canvas. Disconnect removes those subscriptions but keeps
 * the control references.
 */
using System;
using System.Drawing;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.Canvas;
using NorvoFen.ImageEditing.UI.HeaderContainers;

namespace NorvoFen.ImageEditing.UI
{
    public sealed class UIControlsController
    {
        internal HeaderOverviewControl HeaderControl { get; private set; }
        internal HeaderEditContainerControl HeaderEditContainerControl { get; private set; }

        internal ImageCanvasControl CanvasControl { get; private set; }

        internal UIControlsControllerParameters Parameters { get; private set; }

        public StoreController StoreController { get; private set; }

        /// <summary>
        /// This reads the header control, so it works only after Connect.
        /// </summary>
        public bool IsHome
        {
            get { return HeaderControl.IsHome; }
        }

        public event EventHandler SomethingChanged;
        public event EventHandler StartedEditing;
        public event EventHandler FinishedEditing;
        public event EventHandler<ZoomedEventArgs> Zoomed;

        public void Connect(HeaderOverviewControl headerControl, HeaderEditContainerControl headerEditContainerControl, ImageCanvasControl canvasControl)
        {
            // Every call to Connect creates a new store controller and replaces any earlier one.
            StoreController = new StoreController();

            HeaderControl = headerControl;
            HeaderEditContainerControl = headerEditContainerControl;
            CanvasControl = canvasControl;

            // Each control receives this controller, which is how the edit container reaches the
            // canvas.
            headerControl.Initialize(this);
            headerEditContainerControl.Initialize(this);
            canvasControl.Initialize(this);

            // These events are relayed so outside code can subscribe once here rather than to each
            // control.
            HeaderControl.StartedEditing += OnHeaderControlOnStartedEditing;
            HeaderControl.FinishedEditing += OnHeaderControlOnFinishedEditing;
            
            CanvasControl.Zoomed += CanvasControlOnZoomed;
        }

        public void ApplyEditing()
        {
            HeaderControl.ApplyEditing();
        }

        private void CanvasControlOnZoomed(object sender, ZoomedEventArgs eventArgs)
        {
            Zoomed?.Invoke(this, eventArgs);
        }

        private void OnHeaderControlOnFinishedEditing(object sender, EventArgs e)
        {
            FinishedEditing?.Invoke(this, EventArgs.Empty);
        }

        private void OnHeaderControlOnStartedEditing(object sender, EventArgs e)
        {
            StartedEditing?.Invoke(this, EventArgs.Empty);
        }

        public void Disconnect()
        {
            // The null checks let this run even if Connect was never called.
            if (HeaderControl != null)
            {
                HeaderControl.StartedEditing -= OnHeaderControlOnStartedEditing;
                HeaderControl.FinishedEditing -= OnHeaderControlOnFinishedEditing;
            }

            if (CanvasControl != null)
            {
                CanvasControl.Zoomed -= CanvasControlOnZoomed;
            }
        }

        /// <summary>
        /// Raises SomethingChanged on request; the controller raises it nowhere else.
        /// </summary>
        public void NotifySomethingChanged()
        {
            SomethingChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetImages(Image workingCopyImage, Image originalImage, bool forcePictureBoxResize = false, bool forceApplyImagesAgain = false)
        {
            CanvasControl.SetImages(workingCopyImage, originalImage, forcePictureBoxResize, forceApplyImagesAgain);
        }

        public void Zoom(int percent)
        {
            CanvasControl.Zoom(percent);
        }

        public void ResetImage()
        {
            CanvasControl.ResetImage();
        }

        /// <summary>
        /// This only stores the settings. Parameters is independent of Connect and stays null until
        /// this is called.
        /// </summary>
        public void Initialize(UIControlsControllerParameters parameters)
        {
            Parameters = parameters;
        }

        public void ZoomToFitWindow()
        {
            CanvasControl.ZoomToFitWindow();
        }
    }
}
