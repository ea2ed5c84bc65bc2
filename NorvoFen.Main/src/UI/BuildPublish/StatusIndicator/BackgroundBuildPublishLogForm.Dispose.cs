/*
 * Frees the component container, if one exists, only when disposing managed resources, then lets
 * the base form dispose itself.
 */
using DevExpress.XtraEditors;

using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.BuildPublish.StatusIndicator {
    public partial class BackgroundBuildPublishLogForm {

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
