/*
 * Places each item's label, control and info text in one vertical column inside the host's
 * scrollable owning control, and reruns whenever that control raises Layout. The constructor
 * stores the items, works out a label column width shared through the host, and subscribes to
 * Layout. doLayouting walks the items top to bottom, moving a y position down by each control's
 * height plus a 7-pixel gap, and then reports the height used to the host. When the owner's
 * configuration sets SmallLabelsAboveControls, labels are stacked above their controls and there
 * is no label column.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using EltaTor.Common;
using EltaTor.Logging;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

namespace NorvoFen.Main.PageContent.Articles.Common.Layouting
{
    using System;

    public class LayoutPseudoEngine
    {
        private readonly IPseudoLayoutEngineHost _host;
        /// <summary>
        /// doLayouting casts every entry to LayoutItem, so only LayoutItem instances can be laid
        /// out.
        /// </summary>
        private readonly List<IItemLayoutInformation> _items = new List<IItemLayoutInformation>();
        private readonly IDynamicDialogPartOwner _owner;
        private int _layoutingCallCount;
        private bool _insideLayouting;
        /// <summary>
        /// Width of the label column without the 7-pixel gap after it; 0 when labels sit above
        /// controls.
        /// </summary>
        private int _widestLabelWidth;

        public LayoutPseudoEngine([NotNull] IPseudoLayoutEngineHost host, IEnumerable<IItemLayoutInformation> items, IDynamicDialogPartOwner owner)
        {
            _host = host;
            _owner = owner;
            initializeWithItems(items);
            // Content taller than the client area then scrolls, and doLayouting offsets every
            // position by AutoScrollPosition.
            _host.OwningControl.AutoScroll = true;
            host.OwningControl.Layout += owningControlLayout;
        }

        private void initializeWithItems(IEnumerable<IItemLayoutInformation> items)
        {
            _items.AddRange(items);

            // Labels above controls need no side column, so the controls start at the left edge.
            if (_owner.AdditionalConfigurationInformation.SmallLabelsAboveControls)
            {
                _widestLabelWidth = 0;
            }
            else
            {
                // The host stores the column width plus the 7-pixel gap, so 7 is taken off before
                // comparing and added back after: own widest label 80 and host 100 gives max(80,
                // 93) = 93, and the host keeps 100, so every engine on that host lines up on the
                // widest column.
                _widestLabelWidth = Math.Max(getWidestLabelWidth(), _host.WidestLabelWidth - 7);
                _host.WidestLabelWidth = _widestLabelWidth + 7;
            }
        }

        private void owningControlLayout(object sender, LayoutEventArgs e)
        {
            // Setting a control's Location or Size inside doLayouting can raise Layout again; the
            // flag makes those nested calls return at once, and finally clears it even when layout
            // throws.
            if (!_insideLayouting)
            {
                _insideLayouting = true;
                try
                {
                    doLayouting();
                }
                finally
                {
                    _insideLayouting = false;
                }
            }
        }

        private void doLayouting()
        {
            // With no items nothing is moved and the host's minimum height is left as it was.
            if (!(_items.Count > 0))
                return;

            ScrollableControl cont = _host.OwningControl;
            bool useSmallLabelsAboveControlsMode = _owner.AdditionalConfigurationInformation.SmallLabelsAboveControls;

            LogCentral.Current.Info($"[ARTICLE LAYOUTING] {++_layoutingCallCount}. calling 'doLayouting()' for host „{_host.DebugName}“.");

            // Calc area
            Rectangle layoutArea = cont.ClientRectangle;
            // getHeightAddInPixel always returns 0, so the height is unchanged here.
            layoutArea.Height += getHeightAddInPixel();

            // Padding is removed from every side, and 4 more pixels from the bottom: a 400x300
            // client with padding 10 on each side gives (10, 10, 380, 276).
            layoutArea = new Rectangle(layoutArea.Left + cont.Padding.Left, layoutArea.Top + cont.Padding.Top, layoutArea.Width - cont.Padding.Horizontal, layoutArea.Height - cont.Padding.Vertical - 4);
            // verhindern, dass sich ein Control (insb. Memo) bis zum Bottom streckt

            int xInitialPosition = layoutArea.Left + cont.AutoScrollPosition.X;
            // AutoScrollPosition is negative while scrolled, so adding it moves every item up by
            // the scroll distance; controls right of the labels start after the label column and
            // its 7-pixel gap.
            int xNonLabel = xInitialPosition + _widestLabelWidth + 7;
            int yPosition = layoutArea.Top + cont.AutoScrollPosition.Y;

            Size availableAreaRelative = new Size(layoutArea.Width, layoutArea.Height);
            Size availableAreaRelativeNoLabel = new Size(layoutArea.Width - _widestLabelWidth - 7, layoutArea.Height);

            foreach (IItemLayoutInformation item in _items)
            {
                UIOptimizedFieldDefinition fieldInformation = ((LayoutItem)item).UIFieldDefinition;

                // Items in any other layout mode are neither moved nor sized, and they do not
                // advance the y position.
                if (fieldInformation.FieldDefinition.LayoutMode != FieldLayoutMode.Standard)
                    continue;

                // A control that claims the label space, or a host without labels, starts at the
                // left edge and may use the full width.
                bool useLabelSpaceObeyingMode = item.UseLabelSpaceForControl || _host.NoLabels;

                Size controlSize = item.GetControlSizeInPixel(useLabelSpaceObeyingMode || useSmallLabelsAboveControlsMode ? availableAreaRelative : availableAreaRelativeNoLabel);
                int xPos = useLabelSpaceObeyingMode || useSmallLabelsAboveControlsMode ? xInitialPosition : xNonLabel;

                int thisYPos;
                int adv;

                if (useSmallLabelsAboveControlsMode)
                {
                    // Am Anfang gibt es kein Label und damit kein zusätzliches y-Addition.
                    int labelHeight = item.Label?.Height ?? 0;
                    // The label takes its own height plus a 3-pixel gap above the control; an item
                    // without a label, or with a zero-height one, adds nothing.
                    int yPositionAdd = labelHeight > 0 ? labelHeight + 3 : 0;

                    thisYPos = yPosition + yPositionAdd;
                }
                else
                {
                    // Beside-label mode moves the control down by its extra top padding; in
                    // label-above mode that padding moves only the label.
                    thisYPos = yPosition + item.YPaddingAddTop;
                }

                item.Control.Location = new Point(xPos, thisYPos);
                item.Control.Size = new Size(controlSize.Width, controlSize.Height);

                if (item.Label != null)
                {
                    item.Label.Left = xInitialPosition;

                    if (useSmallLabelsAboveControlsMode)
                    {
                        item.Label.Top = yPosition + item.YPaddingAddTop;
                    }
                    else
                    {
                        // Top-aligned labels are centred on a 30-pixel first line, other labels on
                        // the whole control: with a 60-pixel control and a 16-pixel label the
                        // offsets are (30-16)/2 = 7 and (60-16)/2 = 22.
                        item.Label.Top = item.AlignLabelTop
                            ? yPosition + item.YPaddingAddTop + (30 - item.Label.Height) / 2 + item.LabelAdditionalAlignTopYOffset
                            : yPosition + item.YPaddingAddTop + (controlSize.Height - item.Label.Height) / 2;
                    }
                }

                if (item.InfoText != null)
                {
                    // The info text sits 6 pixels to the right of the control, the same 6 pixels
                    // the size controller keeps free for it.
                    item.InfoText.Left = item.Control.Left + item.Control.Width + 6;
                    item.InfoText.Top = item.AlignLabelTop
                        ? yPosition + item.YPaddingAddTop + (30 - item.InfoText.Height) / 2 + item.LabelAdditionalAlignTopYOffset + item.InfoTextAdditionalAlignTopYOffset
                        : yPosition + item.YPaddingAddTop + (controlSize.Height - item.InfoText.Height) / 2 + item.InfoTextAdditionalAlignTopYOffset;
                }

                // The row advance is the control height plus a 7-pixel gap; the extra top padding
                // is not included.
                adv = controlSize.Height + 7;

                if (useSmallLabelsAboveControlsMode)
                {
                    // In label-above mode the advance also covers the label and its 3-pixel gap,
                    // matching the shift applied to the control's top.
                    if ((item.Label?.Height ?? 0) > 0)
                    {
                        // Das + 3 am Anfang ist für das Label oberhalb des Controls.
                        adv += 3 + (item.Label?.Height).ToInt32();
                    }
                }

                yPosition += adv;
            }

            // The last 7-pixel gap is taken off: two 30-pixel rows starting at y 10 reach 10 + 37
            // + 37 = 84, so 77 is reported; the value includes the top padding and the scroll
            // offset.
            _host.SetMinHeightOfHostControl(yPosition - 7);
        }

        private int getHeightAddInPixel()
        {
            return 0;
        }

        private int getWidestLabelWidth()
        {
            // Concatenating a 0 keeps Max from throwing on an empty item list and makes the
            // minimum width 0.
            return _items.Select(item => item.Label?.Width ?? 0).Concat(new[] { 0 }).Max();
        }

        public void PerformLayout()
        {
            // The handler never reads its arguments, so passing null works, and the re-entrancy
            // guard still applies.
            owningControlLayout(null, null);
        }

        public void CheckAddItems(LayoutItemCollection layoutItems)
        {
            // Items are taken only while the engine is still empty; a later call on an engine that
            // already has items is ignored.
            if (layoutItems != null && layoutItems.Count > 0 && !(_items.Count > 0))
            {
                initializeWithItems(layoutItems);
                PerformLayout();
            }
        }
    }
}
