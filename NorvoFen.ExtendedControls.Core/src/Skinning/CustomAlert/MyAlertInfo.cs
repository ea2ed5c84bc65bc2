/*
 * Subclass of the DevExpress AlertInfo with one constructor per base overload, each passing its
 * caption, text, hot-tracked text, image and tag straight to the base. It adds no state or
 * behavior of its own, so any alert code that takes an AlertInfo accepts it unchanged.
 */
using System.Drawing;
using DevExpress.XtraBars.Alerter;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAlert
{
    public class MyAlertInfo
        : AlertInfo
    {
        public MyAlertInfo(string caption, string text) : base(caption, text)
        {
        }

        public MyAlertInfo(string caption, string text, string hotTrackedText) : base(caption, text, hotTrackedText)
        {
        }

        public MyAlertInfo(string caption, string text, Image image) : base(caption, text, image)
        {
        }

        public MyAlertInfo(string caption, string text, string hotTrackedText, Image image) : base(caption, text, hotTrackedText, image)
        {
        }

        public MyAlertInfo(string caption, string text, string hotTrackedText, Image image, object tag) : base(caption, text, hotTrackedText, image, tag)
        {
        }
    }
}
