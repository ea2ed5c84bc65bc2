/*
 * A wizard page that lists the current project's publishing server configurations and lets the
 * user pick one, drawing the primary server in bold. On load it fills the list from the project
 * settings, preselecting the primary server, then calls FillItemToControls and runs a UI update.
 * The wizard mode, set from outside through WizardMode, decides in DoUpdateUI whether the
 * delete-confirmation checkbox is shown, and the caller reads back SelectedPublishingServer and
 * DeletionConfirmed. Wizard_UIUpdated can be attached to an event so that it reruns the same
 * update.
 */
using System.Windows.Forms;

using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.Interfaces;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    public class WSPConfigurationChooserPageControl : DevExpressXtraUserControlBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkEditDeleteConfigurationConfirmation;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxConfigurations;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPConfigurationChooserPageControl));
            this.checkEditDeleteConfigurationConfirmation = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxConfigurations = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteConfigurationConfirmation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxConfigurations)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditDeleteConfigurationConfirmation
            // 
            resources.ApplyResources(this.checkEditDeleteConfigurationConfirmation, "checkEditDeleteConfigurationConfirmation");
            this.checkEditDeleteConfigurationConfirmation.Name = "checkEditDeleteConfigurationConfirmation";
            this.checkEditDeleteConfigurationConfirmation.Properties.AutoWidth = true;
            this.checkEditDeleteConfigurationConfirmation.Properties.Caption = resources.GetString("checkEditDeleteConfigurationConfirmation.Properties.Caption");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // listBoxConfigurations
            // 
            resources.ApplyResources(this.listBoxConfigurations, "listBoxConfigurations");
            this.listBoxConfigurations.HorizontalScrollbar = true;
            this.listBoxConfigurations.Items.AddRange(new object[] {
            resources.GetString("listBoxConfigurations.Items"),
            resources.GetString("listBoxConfigurations.Items1"),
            resources.GetString("listBoxConfigurations.Items2"),
            resources.GetString("listBoxConfigurations.Items3")});
            this.listBoxConfigurations.Name = "listBoxConfigurations";
            this.listBoxConfigurations.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxConfigurations_DrawItem);
            // 
            // WSPConfigurationChooserPageControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.checkEditDeleteConfigurationConfirmation);
            this.Controls.Add(this.listBoxConfigurations);
            this.Name = "WSPConfigurationChooserPageControl";
            this.Load += new System.EventHandler(this.WSPConfigurationChooserPageControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteConfigurationConfirmation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxConfigurations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public WSPConfigurationChooserPageControl()
        {
            InitializeComponent();
        }

        public void Wizard_UIUpdated(object sender, System.EventArgs e)
        {
            PerformUpdateUI();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // The confirmation checkbox is shown only in Delete mode; in other modes it is
                    // hidden, but DeletionConfirmed still reports its Checked state.
                    this.checkEditDeleteConfigurationConfirmation.Visible =
                        (this._wizardMode == WebSettingsPublishingWizardForm.WSPWizardMode.Delete);
                }
            }
        }

        private WebSettingsPublishingWizardForm.WSPWizardMode _wizardMode;

        /// <summary>
        /// Fills the list only when a project and its settings exist, preselecting the primary
        /// publishing server.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            if (WebProject != null && WebProject.Settings != null)
            {
                FillPublishingServerList(WebProject.Settings.PrimaryPublishingServer);
            }
        }

        public WebSettingsPublishingWizardForm.WSPWizardMode WizardMode
        {
            get { return _wizardMode; }
            set { _wizardMode = value; }
        }

        public WebPublishingServer SelectedPublishingServer
        {
            get
            {
                // Unwraps the list's selected wrapper back to the server it holds.
                return ((WpsBoldWrapper)this.listBoxConfigurations.SelectedItem).Wps;
            }
        }

        public bool DeletionConfirmed
        {
            get
            {
                return this.checkEditDeleteConfigurationConfirmation.Checked;
            }
        }

        /// <summary>
        /// Reads the host's current project on each access, so filling uses whatever project is
        /// open at that moment.
        /// </summary>
        static WebProject WebProject
        {
            get
            {
                return MainHost.Current.WebProject;
            }
        }

        private void WSPConfigurationChooserPageControl_Load(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Clears the list, including the designer's placeholder items, and adds one wrapper per
        /// configured server, shown through the wrapper's VisualName. The server whose ID matches
        /// the argument becomes selected; with a null or empty argument no item is selected here.
        /// </summary>
        private void FillPublishingServerList(WebPublishingServer publishingServerToSelect)
        {
            WebPublishingServerCollection publishServers =
                WebProject.Settings.PublishingServers;

            listBoxConfigurations.Items.Clear();
            listBoxConfigurations.DisplayMember = "VisualName";
            foreach (WebPublishingServer publishServer in publishServers)
            {
                WpsBoldWrapper wrapper = new WpsBoldWrapper(publishServer);

                this.listBoxConfigurations.Items.Add(wrapper);
                if (!EmptyHelper.IsNullOrEmpty(publishingServerToSelect) &&
                    (publishingServerToSelect.ID == publishServer.ID))
                {
                    this.listBoxConfigurations.SelectedItem = wrapper;
                }
            }
        }

        private void listBoxConfigurations_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            if (!DesignMode)
            {
                WpsBoldWrapper itemWrapper = (WpsBoldWrapper)e.Item;
                // Only items wrapping the primary server are drawn here: the background is
                // painted, the item text is drawn in a bold copy of the appearance font, and
                // Handled is set so default drawing is skipped; all other items keep default
                // drawing.
                if (itemWrapper != null && itemWrapper.Wps != null && itemWrapper.Wps.IsPrimary)
                {
                    string s = this.listBoxConfigurations.GetItemText(e.Index);
                    e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), e.Bounds);
                    // One bold font is created per painted item and disposed as soon as its text
                    // is drawn.
                    using (System.Drawing.Font boldFont = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold))
                    {
                        e.Cache.DrawString(s, boldFont,
                            e.Appearance.GetForeBrush(e.Cache), e.Bounds, e.Appearance.GetStringFormat());
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Wraps a server so the list shows VisualName and the draw handler can reach the server
        /// through Wps.
        /// </summary>
        private class WpsBoldWrapper
        {
            private readonly WebPublishingServer _publishingServer;

            public WpsBoldWrapper(WebPublishingServer publishingServer)
            {
                _publishingServer = publishingServer;
            }

            public string VisualName
            {
                get
                {
                    string visualName = _publishingServer.VisualName;

                    // For the primary server with a non-empty name, as many spaces are appended as
                    // the name has characters; e.g. a 4-character name becomes 8 characters, the
                    // name plus 4 spaces. The draw handler receives this padded text through
                    // GetItemText.
                    if (_publishingServer.IsPrimary && !string.IsNullOrEmpty(visualName))
                    {
                        string postfix = string.Empty;
                        for (int i = 0; i < visualName.Length; i++)
                        {
                            postfix += ' ';
                        }
                        visualName += postfix;
                    }

                    return visualName;
                }
            }

            /// <summary>
            /// Returns the same text as VisualName, so the item reads the same wherever it is
            /// turned into a string rather than shown through DisplayMember.
            /// </summary>
            public override string ToString()
            {
                return VisualName;
            }

            public WebPublishingServer Wps
            {
                get { return _publishingServer; }
            }
        }
    }
}
