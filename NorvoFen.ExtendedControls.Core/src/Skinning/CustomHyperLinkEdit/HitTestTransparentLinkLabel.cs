/*
 * Link label that draws over its parent's background and reports which link lies under a screen
 * point, or under the mouse as it moves. The constructor applies the current skin's link colour to
 * every link state, while design mode keeps the defaults. Mouse moves raise MouseMoveOverLink with
 * the link that was hit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
    public class HitTestTransparentLinkLabel : LinkLabel
    {
        /// <summary>
        /// Three pixels above and below, none at the sides.
        /// </summary>
        protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

        public HitTestTransparentLinkLabel()
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            // Break free from the parent's background color
            BackColor = Color.Transparent;
            // Every state gets the same colour, so a link looks the same when active, visited or
            // disabled.
            ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;

            // They recommend setting all of those in a UI anyway.
            LinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
            DisabledLinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
            ActiveLinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
            VisitedLinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
        }


        /// <summary>
        /// Takes screen coordinates, which are converted to client coordinates before PointInLink;
        /// PointInLink yields null when no link is there.
        /// </summary>
        public Link HitTest(Point screenPos)
        {
            return HitTest(screenPos.X, screenPos.Y);
        }

        public Link HitTest(int screenX, int screenY)
        {
            var clientPos = this.PointToClient(new Point(screenX, screenY));
            return this.PointInLink(clientPos.X, clientPos.Y);
        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OnMouseMoveOverLink(new LinkLabelMouseMoveOverLinkEventArgs(this.PointInLink(e.X, e.Y)));
        }

        protected virtual void OnMouseMoveOverLink(LinkLabelMouseMoveOverLinkEventArgs args)
        {
            MouseMoveOverLink?.Invoke(this, args);
        }


        /// <summary>
        /// Raised on every mouse move; Link is null over text that is not a link.
        /// </summary>
        public event EventHandler<LinkLabelMouseMoveOverLinkEventArgs> MouseMoveOverLink;
    }


    public class LinkLabelMouseMoveOverLinkEventArgs : EventArgs
    {
        public LinkLabelMouseMoveOverLinkEventArgs(LinkLabel.Link link)
        {
            Link = link;
        }

        public LinkLabel.Link Link { get; }
    }
}
