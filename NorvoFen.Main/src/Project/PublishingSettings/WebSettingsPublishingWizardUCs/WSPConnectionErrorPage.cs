/*
 * Wizard page that shows a read-only connection error text with Details and Dennoch speichern
 * buttons. Callers hand the text and two actions to Connect. The text is replaced on every call,
 * but the button handlers are wired only on the first call, guarded by _connectedEvents. Later
 * calls therefore change the message while the buttons keep invoking the first actions. OnWantNext
 * always allows moving on.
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
	public partial class WSPConnectionErrorPage : DevExpressXtraUserControlBase, IWspWizardPageContent
	{
        /// <summary>
        /// Set on the first Connect call, so repeated calls never stack extra Click handlers on the
        /// buttons.
        /// </summary>
        private bool _connectedEvents = false;
				
		#region --- Constructors ---		

        /// <summary>
        /// Initializes a new instance of this control.
        /// </summary>
		public WSPConnectionErrorPage()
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
            return true;
        }

        public void Connect(string errorText, Action showDetailsAction, Action storeAnywayAction)
        {
            // The text is replaced on every call, even when the handlers are already wired.
            this.errorTextMemoEdit.Text = errorText;

            if (_connectedEvents == false)
            {
                _connectedEvents = true;
                // These lambdas capture the actions from the first call only; actions passed in
                // later calls are ignored.
                this.buttonDetails.Click += (_, _) => showDetailsAction();
                this.storeAnywayButton.Click += (_, _) => storeAnywayAction();
            }
        }
    }
}
