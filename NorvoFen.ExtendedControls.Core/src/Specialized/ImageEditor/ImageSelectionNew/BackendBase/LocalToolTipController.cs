/*
 * Shows an item's tooltip text near the mouse pointer when the hovered header item changes. It
 * hides the hint when the hover moves to an item without text, to nothing, or when the mouse
 * leaves. _hoverIndex remembers the item whose hint is showing, with -1 meaning none, so repeated
 * notifications for the same item do not reshow the hint.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal sealed class LocalToolTipController
    {
        private readonly MyToolTipController _toolTip;
        private int _hoverIndex = -1;

        public LocalToolTipController()
        {
            _toolTip = new MyToolTipController();
        }

        public void NotifyMouseLeave()
        {
            _hoverIndex = -1;
            _toolTip.HideHint();
        }

        private System.Drawing.Point calcToolTipLocation(System.Drawing.Point location)
        {
            return location;
        }

        public void NotifyHoverChanged(BackendHeaderItemWrapper currentHoverLayout)
        {
            if ((currentHoverLayout?.UnderlyingInfo != null) && (!string.IsNullOrEmpty(currentHoverLayout.UnderlyingInfo.ToolTipText)))
            {
                if (_hoverIndex != currentHoverLayout.Index)
                {
                    _hoverIndex = currentHoverLayout.Index;

                    // Control.MousePosition is already in screen coordinates, and
                    // calcToolTipLocation passes it through unchanged.
                    _toolTip.ShowHint(currentHoverLayout.UnderlyingInfo.ToolTipText, calcToolTipLocation(Control.MousePosition));
                }
            }
            else
            {
                _hoverIndex = -1;
                _toolTip.HideHint();
            }
        }
    }
}
