/*
 * A hyperlink that toggles a collapsed flag, which starts true, each time the link is opened or
 * Toggle is called. Collapsed shows the "show old layouts" text and image, and expanded shows the
 * "hide old layouts" pair. After each change the link is moved so its right edge sits DistanceX
 * pixels inside the parent's right edge. The IsCollapsed setter raises ExpandCollapseChanged
 * unless events are paused, guarded against nested raising. OnCreateControl applies the skin font
 * and colour and lays out the current state once the control exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using SolsaRel.General;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomHyperLinkEdit;

namespace SolsaRel.Specialized.LayoutDesigner
{
    /// <summary>
    ///     LayoutShowHideOldLayoutsHyperLink.
    /// </summary>
    public class LayoutShowHideOldLayoutsHyperLink : MyColoredHyperLinkEdit, IEventPausable
    {
        /// <summary>
        /// Gap in pixels between the link's right edge and the parent's right edge.
        /// </summary>
        private const int DistanceX = 18;
        private bool _isCollapsed;
        /// <summary>
        /// True while ExpandCollapseChanged is running. A handler that sets IsCollapsed again still
        /// updates the display but raises no nested event.
        /// </summary>
        private bool _isInsideIsCollapsed;

        /// <summary>
        /// </summary>
        public LayoutShowHideOldLayoutsHyperLink()
        {
            _isCollapsed = true;
            BackColor = SkinHelper.NewWebsiteWizardHeaderBackgroundColor;
            ForeColor = SkinHelper.NewWebsiteWizardHeaderTextColor;
            Properties.AllowGlyphSkinning = DefaultBoolean.False;
            OpenLink += LayoutShowHideOldLayouts_OpenLink;
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsCollapsed
        {
            get { return _isCollapsed; }
            set
            {
                // The display is updated and the event raised even when the new value equals the
                // old one.
                _isCollapsed = value;
                configureForCurrentState();

                if (!_isInsideIsCollapsed)
                {
                    _isInsideIsCollapsed = true;
                    try
                    {
                        EventHandler handler = ExpandCollapseChanged;
                        // EventsPaused only mutes the event. The state and appearance still
                        // change.
                        if ((handler != null) && (!EventsPaused))
                        {
                            handler(this, EventArgs.Empty);
                        }
                    }
                    finally
                    {
                        _isInsideIsCollapsed = false;
                    }
                }
            }
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value; }
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // The getter always returns the skin colour, and the setter ignores its value, so the
            // header colours cannot be changed from outside.
            get { return SkinHelper.NewWebsiteWizardHeaderBackgroundColor; }
            set { base.BackColor = SkinHelper.NewWebsiteWizardHeaderBackgroundColor; }
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get { return SkinHelper.NewWebsiteWizardHeaderTextColor; }
            set { base.ForeColor = SkinHelper.NewWebsiteWizardHeaderTextColor; }
        }

        /// <summary>
        /// </summary>
        /// <param name="currentWidth"></param>
        /// <returns></returns>
        protected override int GetAddToWidth(int currentWidth)
        {
            // Asks for 20 pixels more than the base does.
            return base.GetAddToWidth(currentWidth) + 20;
        }

        private void LayoutShowHideOldLayouts_OpenLink(object sender, OpenLinkEventArgs e)
        {
            IsCollapsed = !IsCollapsed;
            // Marks the link event handled, so opening the link only toggles the state.
            e.Handled = true;
        }

        /// <summary>
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Font = SkinHelper.DialogButtonFont;
            Properties.Appearance.Font = SkinHelper.DialogButtonFont;
            Properties.Appearance.Options.UseFont = true;
            Properties.Appearance.ForeColor = SkinHelper.NewWebsiteWizardHeaderTextColor;
            Properties.Appearance.Options.UseForeColor = true;
            // Runs after the font is set, because the width used for positioning depends on the
            // text and font.
            configureForCurrentState();
        }

        private void configureForCurrentState()
        {
            if (_isCollapsed)
            {
                configureForBeingCollapsed();
            }
            else
            {
                configureForBeingExpanded();
            }
        }

        private void configureForBeingCollapsed()
        {
            Properties.AllowGlyphSkinning = DefaultBoolean.False;
            // The text is set before positionInParent, so the position uses the width for the new
            // text.
            Text = SkinningResources.ShowOldLayouts;
            Properties.Image = SkinningResourcesHolder.X70;
            Properties.ImageAlignment = HorzAlignment.Far;
            positionInParent();
        }

        private void configureForBeingExpanded()
        {
            Properties.AllowGlyphSkinning = DefaultBoolean.False;
            Text = SkinningResources.HideOldLayouts;
            Properties.Image = SkinningResourcesHolder.X69;
            Properties.ImageAlignment = HorzAlignment.Far;
            positionInParent();
        }

        private void positionInParent()
        {
            var parent = Parent;
            if (parent != null)
            {
                // Right-aligns the link inside the parent. With a parent client right edge of 600
                // and a width of 150, Left becomes 432. Without a parent nothing moves, and
                // OnCreateControl repeats the layout later.
                int wantX = parent.ClientRectangle.Right - Width - DistanceX;
                Left = wantX;
            }
        }

        /// <summary>
        /// </summary>
        public event EventHandler ExpandCollapseChanged;

        /// <summary>
        /// </summary>
        public void Toggle()
        {
            // Behaves exactly like a click on the link, including raising the event.
            IsCollapsed = !IsCollapsed;
        }

        /// <summary>
        /// </summary>
        public bool EventsPaused { get; set; }
    }
}
