/*
 * A collapsible panel shown for a container that is a symlink: it says the linked container's
 * properties cannot be edited and offers a link to the original container. It switches between two
 * fixed heights, taken from labelControl2 when it is built. The expand/collapse button's
 * StateChanged event, or a click on the title label, leads to ExpandCollapse. ExpandCollapse
 * resizes the panel, enables or disables the child controls and passes the change on through
 * NotifyExpandCollapseChanged. Changes that come from outside update the button in
 * DoHandleExpandCollapsedChanged without raising its events.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using EltaTor.Logging;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditContainer
{
    public class MainLeftLayoutSectionEditSymlinkContainerUserControl : EditBaseUserControl
    {
        #region private Fields

        /// <summary>
        /// Stays false in design mode, so button state changes are ignored there.
        /// </summary>
        private readonly bool _isInitialized;
        /// <summary>
        /// The title label's left edge at construction; ContainerLabel_LocationChanged moves it
        /// back here whenever it moves.
        /// </summary>
        private readonly int _initialTitleLabelX;
        /// <summary>
        /// With the designer layout, labelControl2 sits at y=32 and is 114 high, so the collapsed
        /// height is 32 (title row only) and the expanded height is 146, which is the designer
        /// height of the control.
        /// </summary>
        private readonly int _desiredExpandedHeight;
        private readonly int _desiredCollapsedHeight;
        private bool _insideLocationChanged;

        #endregion

        #region Constructor

        internal const int AddToMinimizedHeight = 0;

        public MainLeftLayoutSectionEditSymlinkContainerUserControl()
        {
            this.InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                _initialTitleLabelX = this.containerLabel.Left;
                _desiredCollapsedHeight = labelControl2.Top;
                _desiredExpandedHeight = labelControl2.Bottom;

                _isInitialized = true;
                // Set only after _isInitialized is true, so if this raises StateChanged, the
                // handler goes on into ExpandCollapse instead of returning early.
                expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Expanded;
            }
        }

        private void labelControl2_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // "1" matches the href=1 link in labelControl2's text.
            if (e.Link == "1")
            {
                // Without a container, the target ID falls back to 0.
                new PreviewSymlinkGotoController(this)
                        .GotoSymlinkOriginal(new SelectInfo
                        {
                            ID = this.Information.Container?.TargetContainerID ?? 0,
                            Type = AreaNodeType.Container,
                            SwitchToPageTree = false
                        });
            }
        }


        #endregion

        /// <summary>
        /// True only when a container is loaded and marked as a symlink.
        /// </summary>
        public bool WantShow => this.Information?.Container != null && this.Information.Container.IsSymlink;

        #region public Methods

        public void EnforceLayout()
        {
        }

        #endregion

        #region Protected Methods

        protected override void DoInitialize()
        {
            base.DoInitialize();
            if (this.Information.Container == null)
                return;

            // Applies the same sizing as ExpandCollapse for the current button state, but does not
            // touch the child controls and sends no notification.
            var desiredHeight = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded
                                    ? _desiredExpandedHeight
                                    : _desiredCollapsedHeight;
            // Equal minimum and maximum heights fix the height so layout cannot stretch it, while
            // the width may range from 1 to 4096.
            this.MinimumSize = new Size(1, desiredHeight);
            this.MaximumSize = new Size(4096, desiredHeight);
            this.Height = desiredHeight;
        }

        protected override void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
        {
            base.DoHandleExpandCollapsedChanged(expanded, fromExternal);
            // Only external changes need the button resynced; doing it without events stops
            // StateChanged from calling ExpandCollapse again.
            if (fromExternal)
                expandCollapseButtonControl.SetStateWithoutEventTriggers(expanded
                                                                           ? ExpandCollapseState.Expanded
                                                                           : ExpandCollapseState.
                                                                                 Collapsed);
        }

        public override void ExpandCollapse(bool expanded, bool fromExternal)
        {
            // Guards against re-entry, for example if a notification leads back into this method.
            if (this.IsInsideExpandCollapse)
                return;
            this.IsInsideExpandCollapse = true;
            var desiredHeight = expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;
            this.MinimumSize = new Size(1, desiredHeight);
            this.MaximumSize = new Size(4096, desiredHeight);
            this.Height = desiredHeight;
            // Only controls with created handles are changed. When collapsed, controls whose
            // TabIndex is at least the title's 9 (title 9, button 10, idLabel 11) stay enabled,
            // and labelControl2 (3) is disabled.
            this.Controls.Cast<Control>().Where(c => c.IsHandleCreated).ForEach(c => c.Enabled = expanded || c.TabIndex >= this.containerLabel.TabIndex);
            this.NotifyExpandCollapseChanged(expanded, fromExternal);
            this.IsInsideExpandCollapse = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region private Methods

        private void ExpandCollapseButtonControl_StateChanged(object sender, EventArgs e)
        {
            // Ignores state changes raised before construction has finished.
            if (!_isInitialized)
                return;
            var expanded = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded;
            ExpandCollapse(expanded, false);
        }

        private void ContainerLabel_Click(object sender, EventArgs e)
        {
            // Makes the title label act like the button.
            expandCollapseButtonControl.ToggleExpandCollapseState();
        }

        private void ContainerLabel_LocationChanged(object sender, EventArgs e)
        {
            // The flag stops setting Left here from running this handler again through
            // LocationChanged.
            if (!_insideLocationChanged)
            {
                _insideLocationChanged = true;
                this.containerLabel.Left = _initialTitleLabelX;
                _insideLocationChanged = false;
            }
        }

        #endregion

        #region Component Designer generated code

        private MyLabelControl labelControl2;
        private MyLabelControl idLabel;
        private ExpandCollapseButtonControl expandCollapseButtonControl;
        private MyLabelBoldControl containerLabel;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.labelControl2 = new MyLabelControl();
            this.idLabel = new MyLabelControl();
            this.expandCollapseButtonControl = new ExpandCollapseButtonControl();
            this.containerLabel = new MyLabelBoldControl();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new Point(14, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(237, 114);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Sie können die Eigenschaften dieses verknüpften Containers nicht bearbeiten. \r\n   \r\n<href=1>Original anzeigen</href>";
            this.labelControl2.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControl2_HyperlinkClick);
            // 
            // idLabel
            // 
            this.idLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.idLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.idLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.idLabel.Appearance.Options.UseFont = true;
            this.idLabel.Appearance.Options.UseForeColor = true;
            this.idLabel.Appearance.Options.UseTextOptions = true;
            this.idLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.idLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.idLabel.IsGrayed = true;
            this.idLabel.Location = new Point(184, 0);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new Size(67, 19);
            this.idLabel.TabIndex = 11;
            this.idLabel.Text = "ID {ID}";
            this.idLabel.Visible = false;
            // 
            // expandCollapseButtonControl
            // 
            this.expandCollapseButtonControl.BackColor = Color.Transparent;
            this.expandCollapseButtonControl.Cursor = Cursors.Hand;
            this.expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Collapsed;
            this.expandCollapseButtonControl.Location = new Point(0, 4);
            this.expandCollapseButtonControl.Name = "expandCollapseButtonControl";
            this.expandCollapseButtonControl.Size = new Size(12, 12);
            this.expandCollapseButtonControl.TabIndex = 10;
            this.expandCollapseButtonControl.TabStop = false;
            this.expandCollapseButtonControl.StateChanged += new EventHandler(this.ExpandCollapseButtonControl_StateChanged);
            // 
            // containerLabel
            // 
            this.containerLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.containerLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.containerLabel.Appearance.Options.UseFont = true;
            this.containerLabel.Appearance.Options.UseForeColor = true;
            this.containerLabel.Cursor = Cursors.Hand;
            this.containerLabel.ImeMode = ImeMode.NoControl;
            this.containerLabel.IsGrayed = false;
            this.containerLabel.Location = new Point(14, 0);
            this.containerLabel.Name = "containerLabel";
            this.containerLabel.Size = new Size(149, 19);
            this.containerLabel.TabIndex = 9;
            this.containerLabel.Text = "Verknüpfter Container";
            this.containerLabel.LocationChanged += new EventHandler(this.ContainerLabel_LocationChanged);
            this.containerLabel.Click += new EventHandler(this.ContainerLabel_Click);
            // 
            // MainLeftLayoutSectionEditSymlinkContainerUserControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.expandCollapseButtonControl);
            this.Controls.Add(this.containerLabel);
            this.Controls.Add(this.labelControl2);
            this.Name = "MainLeftLayoutSectionEditSymlinkContainerUserControl";
            this.Padding = new Padding(10, 0, 0, 0);
            this.Size = new Size(251, 146);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
