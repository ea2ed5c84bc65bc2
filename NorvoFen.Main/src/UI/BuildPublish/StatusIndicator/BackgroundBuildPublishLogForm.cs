/*
 * Declares the skinned form and the controls its designer code builds: a panel with the log,
 * progress bar and label, and a bottom panel with the close button and clear link.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.UI.BuildPublish.StatusIndicator {
    public partial class BackgroundBuildPublishLogForm : SolsaRel.General.Base.DevExpressXtraFormBase {

        /// <summary>
        /// Never assigned in the designer code; Dispose frees it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MyPanelControl panelControl1;
        private MyLabelControl progressLabel;
        private MySimpleButton CmdClose;
        private NorvoFen.RuntimeGui.MiscControls.LoggingRichEditUserControl loggingControl;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private FormBottomPanel formBottomPanel1;
        private MyColoredHyperLinkEdit buttonClear;

    }
}
