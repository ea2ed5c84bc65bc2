/*
 * Wizard page that asks whether the user already has webspace. Choosing yes sets HasWebspace to
 * true and raises OtherProtocolClick so the host can react. Choosing no runs an online command for
 * finding a hosting provider and leaves HasWebspace untouched. ValidateContent passes only once
 * HasWebspace has a value, while OnWantNext places no condition on moving forward. The server and
 * address holder properties are plain storage that the host fills in.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{	
	public partial class WSPConnectionDetailsAskFtpOrNoFtpPage : DevExpressXtraUserControlBase, IWspWizardPageContent
	{		
		#region --- Constructors ---		

        /// <summary>
        /// Initializes a new instance of this control.
        /// </summary>
		public WSPConnectionDetailsAskFtpOrNoFtpPage()
		{
			this.InitializeComponent();
		}		

        #endregion               

        #region --- Properties ---

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPublishingServer PublishingServer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the web www address holder.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder
        {
            get;
            set;
        }

        #endregion

        #region --- Initialize ---

        public void Initialize()
        {
            this.InitiallyFillLists();
            this.FillItemToControls();
            this.PerformUpdateUI(null);
        }		

        #endregion

        public bool OnWantNext()
        {
            // Always true; the only gate on this page is ValidateContent.
            return true;
        }

        #region --- ValidateContent ---

        /// <summary>
        /// Validates the control's content.
        /// </summary>
        /// <returns><c>true</c> on success; otherwise <c>false</c></returns>
        public bool ValidateContent()
        {
            // HasWebspace stays null until a button sets it, and only the yes button does, so a
            // user who clicked only no still fails validation.
            if (this.HasWebspace.HasValue == false)
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// This has three states: null means no choice yet and true is set by the yes button;
        /// nothing in this class ever assigns false.
        /// </summary>
        public bool? HasWebspace
        {
            get;
            set;
        }


        #region --- Event-Handler ---
		
		private void buttonHasAlreadyWebspace_Click(object sender, EventArgs e)
		{
            this.HasWebspace = true;
            // The event is raised after HasWebspace is set, so handlers that read it see true; the
            // null-conditional call skips the raise when nothing is subscribed.
            this.OtherProtocolClick?.Invoke(sender: this, e: EventArgs.Empty);
		}
				
		private void buttonHasNoWebspace_Click(object sender, EventArgs e)
		{
            // This does not change HasWebspace, so the page stays invalid after this click.
            MainHost.Instance.ExecuteOnlineCommand("LookingForHostingProvider", additionalParameters: null);
		}

        #endregion

        /// <summary>
        /// Raised only from the yes button handler, with this page as the sender and empty
        /// arguments.
        /// </summary>
        public event EventHandler OtherProtocolClick;
    }
}
