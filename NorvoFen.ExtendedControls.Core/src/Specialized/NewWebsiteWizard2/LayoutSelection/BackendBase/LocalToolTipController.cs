/*
 * Shows a hint for the hovered template through MyToolTipController and hides it when the hover
 * target has no tooltip text. The last shown item's Index is remembered, so repeated hover reports
 * for the same item do not re-show the hint. Moving to an item without text resets the remembered
 * index to -1.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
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

        /// <summary>
        /// Returns the given screen point unchanged.
        /// </summary>
        private Point calcToolTipLocation(Point location)
        {
            return location;
        }

        public void NotifyHoverChanged(BackendLayoutWrapper currentHoverLayout, Point screenPos)
        {
            // A null wrapper, a null template or empty tooltip text all count as "no hint" and
            // take the hide branch.
            if (currentHoverLayout?.UnderlyingInfo != null
                && !string.IsNullOrEmpty(currentHoverLayout.UnderlyingInfo.ToolTipText))
            {
                // A hint is shown only when the hovered index differs from the last one shown.
                if (_hoverIndex != currentHoverLayout.Index)
                {
                    _hoverIndex = currentHoverLayout.Index;
                    _toolTip.ShowHint(currentHoverLayout.UnderlyingInfo.ToolTipText, calcToolTipLocation(screenPos));
                }
            }
            else
            {
                _hoverIndex = -1;
                _toolTip.HideHint();
            }
        }

        public void HideTooltips()
        {
            _toolTip.HideHint();
        }
    }
}
