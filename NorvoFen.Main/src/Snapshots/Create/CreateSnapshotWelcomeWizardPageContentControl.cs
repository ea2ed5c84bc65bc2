/*
 * A wizard page where the user types an optional name or description for a new snapshot. Every
 * edit in the text box and every CanNext call runs PerformUpdateUI, and DoUpdateUI passes those
 * refreshes on only while the application is running normally. Start moves keyboard focus into the
 * text box, and FillInfos copies the entered text into the wizard's SnapshotInformation.
 */
using System;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Snapshots.Create {
    public partial class CreateSnapshotWelcomeWizardPageContentControl : DevExpressXtraUserControlBase {
        public CreateSnapshotWelcomeWizardPageContentControl() {
            InitializeComponent();

            // The HTML label's formatting is applied only at run time, never in the designer.
            if (!DesignModeHelper.IsDesignMode) {
                extendedHtmlLabel1.ApplyFormatting();
            }
        }

        /// <summary>
        /// The base UI update runs only outside design mode, while the host is not exiting, and
        /// when UuiController.ShouldProcess returns true.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (!DesignModeHelper.IsDesignMode) {
                if (!AppHost.MainHost.Instance.IsExiting) {
                    if (UuiController.ShouldProcess(information) == true) {
                        base.DoUpdateUI(information);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the UI and then always allows moving on, because the description is optional.
        /// </summary>
        public bool CanNext() {
            PerformUpdateUI(null);
            return (true);
        }

        public override void FillItemToControls() {
            base.FillItemToControls();
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();
        }

        public void Start() {
            descriptionTextBox.Focus();
            descriptionTextBox.Select();
        }

        private void descriptionTextBox_EditValueChanged(object sender, EventArgs e) {
            this.PerformUpdateUI(null);
        }

        internal void FillInfos(CreateSnapshotWizardForm.SnapshotInformation ei) {
            // Surrounding whitespace is trimmed, so an entry of only spaces gives an empty
            // description.
            ei.Description = this.descriptionTextBox.Text.Trim();
        }
    }
}
