/*
 * Shows a DevExpress hint with the hovered item's tooltip text at the mouse position. It stores
 * the hovered item's index so that moving within the same item does not show the hint again. When
 * the cursor leaves, or the hovered item has no tooltip text, the hint is hidden and the index is
 * reset.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using SolsaRel.Specialized.ImageEditor.ImageSelection;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal sealed class LocalToolTipController
    {
        private readonly TopSelectionRootControl _owner;
        private readonly ToolTipController _toolTip;
        /// <summary>
        /// −1 means no item currently has a hint shown.
        /// </summary>
        private int _hoverIndex = -1;

        public LocalToolTipController(TopSelectionRootControl owner)
        {
            this._owner = owner;
            this._toolTip = new ToolTipController();
            this._toolTip.ConfigureMetrics();
        }

        public void NotifyMouseLeave()
        {
            this._hoverIndex = -1;
            this._toolTip.HideHint();
        }

        private Point calcToolTipLocation(Point location)
        {
            return (location);
        }

        public void NotifyHoverChanged(BackendHeaderItemWrapper currentHoverLayout)
        {
            if (currentHoverLayout != null && currentHoverLayout.UnderlyingInfo != null && !string.IsNullOrEmpty(currentHoverLayout.UnderlyingInfo.ToolTipText))
            {
                // The hint is shown only when the hover moves to a different index, so it stays
                // where it first appeared while the cursor moves within one item.
                if (this._hoverIndex != currentHoverLayout.Index)
                {
                    this._hoverIndex = currentHoverLayout.Index;
                    this._toolTip.ShowHint(currentHoverLayout.UnderlyingInfo.ToolTipText, this.calcToolTipLocation(Control.MousePosition));
                }
            }
            else
            {
                this._hoverIndex = -1;
                this._toolTip.HideHint();
            }
        }
    }
}
