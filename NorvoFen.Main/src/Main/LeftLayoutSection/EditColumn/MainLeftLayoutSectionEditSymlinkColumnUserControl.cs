/*
 * Shows a collapsible, read-only panel for a symlinked column, with a link that jumps to the
 * original column. The constructor records the title label's x position and derives the collapsed
 * and expanded heights from the notice label's top and bottom, then switches the panel to
 * expanded. Clicking the title or the button toggles the button state, and its StateChanged
 * handler calls ExpandCollapse to pin the height and notify listeners. External expand or collapse
 * changes update the button without raising its event again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
using NorvoFen.Main.Main.RightPreviewing.Operations;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditColumn
{
	public partial class MainLeftLayoutSectionEditSymlinkColumnUserControl : EditBaseUserControl
	{
        #region Variables

		/// <summary>
		/// Set only outside design mode. Until it is set, StateChanged is ignored, so the Collapsed
		/// state assigned in InitializeComponent causes no resize.
		/// </summary>
		private readonly bool _isInitialized;
		private readonly int _initialTitleLabelX;
		/// <summary>
		/// The collapsed height is the notice label's top (32), so only the title row shows. The
		/// expanded height is its bottom (32 + 94 = 126), which matches the control's designed
		/// height.
		/// </summary>
		private readonly int _desiredExpandedHeight;
		private readonly int _desiredCollapsedHeight;
		private bool _insideLocationChanged;

        #endregion

        #region Constructors

		public MainLeftLayoutSectionEditSymlinkColumnUserControl()
		{
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode) {
				_initialTitleLabelX = columnLabel.Left;
				_desiredCollapsedHeight = labelControl2.Top;
				_desiredExpandedHeight = labelControl2.Bottom;

				_isInitialized = true;
				expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Expanded;
			}
		}

        #endregion

        #region Event Handlers

		private void labelControl2_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
		{
			if (e.Link == "1") {
				// Falls back to ID 0 when no column is set.
				new PreviewSymlinkGotoController(this).GotoSymlinkOriginal(new RightAreaSection.Combined.SelectInfo { ID = Information.Column?.TargetParagraphColumnID ?? 0, Type = RightAreaSection.Combined.AreaNodeType.Column, SwitchToPageTree = false });
			}
		}

        #endregion

        #region Public Properties

		public void EnforceLayout()
		{
		}

		public bool WantShow => Information?.Column != null && Information.Column.IsSymlink;

        #endregion

        #region Working Methods

		protected override void DoInitialize()
		{
			base.DoInitialize();

			if (Information.Container == null)
				return;

			// Setting the minimum and maximum height to the same value keeps a parent layout from
			// stretching or shrinking the panel.
			int height = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;
			MinimumSize = new Size(1, height);
			MaximumSize = new Size(4096, height);
			Height = height;
		}

		protected override void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
		{
			base.DoHandleExpandCollapsedChanged(expanded, fromExternal);

			if (fromExternal)
				expandCollapseButtonControl.SetStateWithoutEventTriggers(expanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);
		}

		public override void ExpandCollapse(bool expanded, bool fromExternal)
		{
			// The flag blocks re-entrant calls while the resize and the notification run.
			if (IsInsideExpandCollapse)
				return;

			IsInsideExpandCollapse = true;

			int height = expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;
			MinimumSize = new Size(1, height);
			MaximumSize = new Size(4096, height);
			Height = height;
			// When collapsed, controls with a created handle and a TabIndex below the title's (9)
			// are disabled; here that is only the notice label (3).
			Controls.Cast<Control>().Where(c => c.IsHandleCreated).ForEach(c => c.Enabled = expanded || !(c.TabIndex < columnLabel.TabIndex));

			NotifyExpandCollapseChanged(expanded, fromExternal);

			IsInsideExpandCollapse = false;
		}

		private void ExpandCollapseButtonControl_StateChanged(object sender, EventArgs e)
		{
			if (!_isInitialized)
				return;

			bool expanded = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded;
			ExpandCollapse(expanded, false);
		}

		private void ContainerLabel_Click(object sender, EventArgs e)
		{
			expandCollapseButtonControl.ToggleExpandCollapseState();
		}

		private void ContainerLabel_LocationChanged(object sender, EventArgs e)
		{
			// Snaps the title back to its designed x. The flag stops the assignment's own
			// LocationChanged event from recursing.
			if (!_insideLocationChanged) {
				_insideLocationChanged = true;
				columnLabel.Left = _initialTitleLabelX;
				_insideLocationChanged = false;
			}
		}

        #endregion
	}
}
