/*
 * Modal dialog for entering a script URL, whose OK button is enabled only while the entered
 * address passes validation. Every edit in the text box triggers a UI update.
 */
using System;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.OnClientSendingScript
{
    public partial class ManualFormScriptForm : DevExpressXtraFormBase
    {
        public ManualFormScriptForm()
        {
            InitializeComponent();
        }

        #region ------------ Properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Url
        {
            get
            {
                // Trimming means surrounding blanks are neither stored nor validated; for example,
                // "  " becomes "" and leaves OK disabled.
                return this.urlTextEdit.Text.Trim();
            }
            set
            {
                this.urlTextEdit.Text = value;
            }
        }

        #endregion ------------ Properties

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer, while the application is exiting, or when the
            // update controller declines this request.
            if (DesignModeHelper.IsDesignMode ||
                MainHost.Instance.IsExiting ||
                !this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);
            // The empty check runs first, so ProducerUrlHelper never sees an empty string.
            this.buttonOK.Enabled =
                !String.IsNullOrEmpty(this.Url) &&
                ProducerUrlHelper.IsValidUrl(this.Url);
        }

        private void urlTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }
    }
}
