/*
 * Left-panel editor for a paragraph that links to another paragraph: it offers no editable
 * properties, only a link that opens the linked original through PreviewSymlinkGotoController.
 * Expanding and collapsing pins the control to one of two heights taken from the designer layout.
 * The button, a click on the title label and external requests from the base class all lead into
 * ExpandCollapse, which resizes, enables or disables children and notifies the base class.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditParagraph
{
    public partial class MainLeftLayoutSectionEditSymlinkParagraphUserControl : EditBaseUserControl
    {
        /// <summary>
        /// Stays false in design mode, so StateChanged events are ignored there and during
        /// InitializeComponent.
        /// </summary>
        private readonly bool _isInitialized;
        private readonly int _initialTitleLabelX;
        private readonly int _desiredExpandedHeight;
        private readonly int _desiredCollapsedHeight;
        private bool _insideLocationChanged;

        public MainLeftLayoutSectionEditSymlinkParagraphUserControl()
        {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            // With labelControl2 at y 32 and height 94, collapsed height is 32 (title row only)
            // and expanded height is 126, the full designer height.
            _initialTitleLabelX = paragraphLabel.Left;
            _desiredCollapsedHeight = labelControl2.Top;
            _desiredExpandedHeight = labelControl2.Bottom;
            _isInitialized = true;
            // Set after _isInitialized, so the raised StateChanged runs ExpandCollapse(true) and
            // sizes the control as expanded.
            expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Expanded;
        }

        private void labelControl2_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            // The label's link carries id 1; without a paragraph the target ID falls back to 0.
            if (e.Link == "1")
            {
                new PreviewSymlinkGotoController(this).GotoSymlinkOriginal(new SelectInfo
                {
                    ID = this.Information.Paragraph?.TargetParagraphID ?? 0,
                    Type = AreaNodeType.Paragraph,
                    SwitchToPageTree = false,
                });
            }
        }

        public bool WantShow => Information?.Paragraph != null && Information.Paragraph.IsSymlink;

        public void EnforceLayout()
        {
        }

        protected override void DoInitialize()
        {
            base.DoInitialize();

            // Without a container the height is left unchanged; otherwise it follows the button's
            // current state.
            if (Information.Container == null)
            {
                return;
            }

            var newHeight = (expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded)
                ? this._desiredExpandedHeight
                : this._desiredCollapsedHeight;

            MinimumSize = new Size(1, newHeight);
            MaximumSize = new Size(4096, newHeight);
            Height = newHeight;
        }

        protected override void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
        {
            base.DoHandleExpandCollapsedChanged(expanded, fromExternal);
            // Only external changes are mirrored onto the button, and without events, so
            // StateChanged does not call ExpandCollapse again.
            if (fromExternal)
                expandCollapseButtonControl.SetStateWithoutEventTriggers(expanded
                    ? ExpandCollapseState.Expanded
                    : ExpandCollapseState.Collapsed);
        }

        public override void ExpandCollapse(bool expanded, bool fromExternal)
        {
            // Guards against reentrant calls while resizing or notifying.
            if (IsInsideExpandCollapse) return;
            IsInsideExpandCollapse = true;

            // Equal minimum and maximum heights keep layout from stretching the control. Then only
            // children with handles are touched: they are enabled when expanded, and otherwise
            // only those with TabIndex at least 9 stay enabled (title 9, button 10, ID label 11),
            // disabling the text label (3).
            var newHeight = expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;

            MinimumSize = new Size(1, newHeight);
            MaximumSize = new Size(4096, newHeight);
            Height = newHeight;

            (from c in Controls.Cast<Control>() where c.IsHandleCreated select c).ForEach(c =>
                c.Enabled = expanded || c.TabIndex >= paragraphLabel.TabIndex);

            NotifyExpandCollapseChanged(expanded, fromExternal);
            IsInsideExpandCollapse = false;
        }

        private void ExpandCollapseButtonControl_StateChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            var newState = this.expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded;
            this.ExpandCollapse(newState, false);
        }

        private void ContainerLabel_Click(object sender, EventArgs e)
        {
            // Toggling raises StateChanged, which performs the actual resize.
            this.expandCollapseButtonControl.ToggleExpandCollapseState();
        }

        private void ContainerLabel_LocationChanged(object sender, EventArgs e)
        {
            // Resets the title label to its designer X (14) whenever it moves; the flag stops that
            // reset's own LocationChanged from recursing.
            if (_insideLocationChanged == false)
            {
                _insideLocationChanged = true;
                paragraphLabel.Left = _initialTitleLabelX;
                _insideLocationChanged = false;
            }
        }
    }
}
