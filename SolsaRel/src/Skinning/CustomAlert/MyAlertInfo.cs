/*
 * An AlertInfo subclass that adds no state or behaviour of its own. Each of its five constructors
 * passes the caption and text, plus any hot-tracked text, image and tag it receives, unchanged to
 * the matching AlertInfo constructor. Code can therefore build MyAlertInfo anywhere an AlertInfo
 * is expected.
 */
using System;
using System.Drawing;
using DevExpress.XtraBars.Alerter;

namespace SolsaRel.Skinning.CustomAlert
{
    public class MyAlertInfo :
        AlertInfo
    {
        public MyAlertInfo(String caption, String text) : base(caption, text)
        {
        }

        public MyAlertInfo(String caption, String text, String hotTrackedText) : base(caption, text, hotTrackedText)
        {
        }

        public MyAlertInfo(String caption, String text, Image image) : base(caption, text, image)
        {
        }

        public MyAlertInfo(String caption, String text, String hotTrackedText, Image image) : base(caption, text, hotTrackedText, image)
        {
        }

        public MyAlertInfo(String caption, String text, String hotTrackedText, Image image, object tag) : base(caption, text, hotTrackedText, image, tag)
        {
        }
    }
}
