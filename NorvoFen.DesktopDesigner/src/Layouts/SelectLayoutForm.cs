/*
 * Shows a dialog where the user picks a layout from a SelectLayoutExtendedControl, and applies
 * that layout to the web project when OK is pressed. Load restores the saved window state and
 * fills the lists and controls, then refreshes the details panel and the UI state; each selection
 * change repeats those last two steps. DoUpdateUI enables OK only for a selectable layout.
 * FillControlsToItem applies the layout only when its folder differs from the project's current
 * one or the list reports a modification. Host is cast to both IWebEnvironment and
 * IRuntimeBusinessLogicHost, so it must implement both.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.DesktopDesigner.UI.Layouts
{
    public class SelectLayoutForm : DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.LabelControl layoutNameLabel;
        private DevExpress.XtraEditors.LabelControl layoutDescriptionLabel;
        private DevExpress.XtraEditors.SimpleButton buttonActions;
        private DevExpress.XtraEditors.PanelControl layoutDetailsPanel;
        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl layoutPreviewPictureBox;
        private DevExpress.XtraEditors.HyperLinkEdit urlLinkLabel;
        private SelectLayoutExtendedControl layoutsExtendedControl;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;

        public SelectLayoutForm()
        {
            InitializeComponent();

            // Wired only at run time. The UI is refreshed first so that buttonOK.Enabled reflects
            // the double-clicked layout before OK is clicked in code.
            if (!DesignMode)
            {
                layoutsExtendedControl.HandleDoubleClick = () =>
                    {
                        PerformUpdateUI();
                        if (buttonOK.Enabled)
                        {
                            buttonOK.PerformClick();
                        }
                    };
            }
        }
        /// <summary>
        /// Hands the host on to the layout list control.
        /// </summary>
        public void Initialize(IRuntimeBaseHost host)
        {
            layoutsExtendedControl.Initialize(host);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // With no selection the details panel is hidden and OK is disabled. The &&
            // short-circuit keeps IsSelectable from being read on a null layout.
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                Layout selectedLayout = layoutsExtendedControl.SelectedLayout;
                bool layoutDetailsVisible = selectedLayout != null;
                layoutDetailsPanel.Visible = layoutDetailsVisible;

                buttonOK.Enabled = layoutDetailsVisible && selectedLayout.IsSelectable;

                if (layoutDetailsVisible)
                {
                    // The link shows only when the layout's configuration has a non-empty URL.
                    urlLinkLabel.Visible = !string.IsNullOrEmpty(selectedLayout.Configuration.LayoutUrl);
                }
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The actions button reuses the layout control's context menu, and buttonActions_Click
            // pops that menu up below the button.
            this.buttonActions.ContextMenuStrip = this.layoutsExtendedControl.ActionsContextMenuStrip;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The comparison ignores case. For example, a selected folder "Blue" against a project
            // folder "blue" counts as unchanged, so nothing is applied unless the list is marked
            // modified.
            if (string.Compare(this.SelectedLayoutFolderName, ((IWebEnvironment)Host).WebProject.Settings.LayoutFolderName, true) != 0 || this.layoutsExtendedControl.IsModified)
            {
                using (new WaitCursor(this))
                {
                    // Marks the form as modified, which the public IsModified property reports
                    // after OK. The else branch clears the flag when nothing was applied.
                    this.layoutsExtendedControl.IsModified = true;

                    LayoutController layoutController = new LayoutController();
                    layoutController.ApplyLayoutToWebProject((IRuntimeBusinessLogicHost)this.Host, this.SelectedLayoutFolderName, ((IWebEnvironment)this.Host).WebProject);
                }
            }
            else
            {
                this.layoutsExtendedControl.IsModified = false;
            }
        }

        public bool IsModified
        {
            get
            {
                return this.layoutsExtendedControl.IsModified;
            }
        }

        /// <summary>
        /// Null when no layout is selected.
        /// </summary>
        private string SelectedLayoutFolderName
        {
            get
            {
                Layout currentLayout = this.layoutsExtendedControl.SelectedLayout;

                return currentLayout != null ?
                           currentLayout.Configuration.LayoutFolderName :
                           null;
            }
        }

        /// <summary>
        /// Besides the panel visibility also set in DoUpdateUI, this fills the preview, name and
        /// description from the selection. With no selection it hides both the panel and the
        /// preview image.
        /// </summary>
        private void fillLayoutDetails()
        {
            Layout layout = this.layoutsExtendedControl.SelectedLayout;
            if (layout != null)
            {
                this.layoutDetailsPanel.Visible = true;

                this.layoutPreviewPictureBox.DisplayImage(layout.Configuration.PreviewImage);
                this.layoutNameLabel.Text = layout.Configuration.LayoutName;
                this.layoutDescriptionLabel.Text = layout.Configuration.LayoutDescription;
            }
            else
            {
                this.layoutDetailsPanel.Visible = false;
                this.layoutPreviewPictureBox.HideImage();
            }
        }

        #region GUI events

        private void SelectLayoutForm_Load(object sender, System.EventArgs e)
        {
            // The window is restored without keeping its ratio, with a suggested zoom of 80
            // percent. CenterToParent runs afterwards, so it overrides any restored position.
            RestoreInformation ri = new RestoreInformation();
            ri.RespectWindowRatio = false;
            ri.SuggestZoomPercent = 80;

            PersistanceHelper.RestoreState(this, ri);
            CenterToParent();

            // The lists are filled before FillItemToControls copies the current item into them.
            // Details and UI state are refreshed last, so they match the initial selection.
            this.InitiallyFillLists();
            this.FillItemToControls();

            this.fillLayoutDetails();
            this.PerformUpdateUI();
        }

        private void SelectLayoutForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saves the window state on every close, whether by OK, Cancel or the close box.
            PersistanceHelper.SaveState(this);
        }

        private void layoutsExtendedControl_SelectedLayoutChanged(object sender, System.EventArgs e)
        {
            this.fillLayoutDetails();
            this.PerformUpdateUI();
        }

        private void buttonActions_Click(object sender, System.EventArgs e)
        {
            SimpleButton button = (SimpleButton) sender;

            // Opens the menu directly below the button's bottom-left corner.
            button.ContextMenuStrip.Show(button, new Point(0, button.Height));
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Applies the layout while the click is handled. The button's DialogResult.OK then
            // closes the dialog.
            this.FillControlsToItem();
        }

        #endregion

        private void urlLinkLabel_LinkClicked(object sender, OpenLinkEventArgs openLinkEventArgs)
        {
            // Reachable only while the link is visible, and the link sits in the details panel,
            // which is shown only when a layout is selected.
            Layout layout = this.layoutsExtendedControl.SelectedLayout;

            ((IRuntimeBusinessLogicHost)Host).ShellExecute(layout.Configuration.LayoutUrl, OutputInformation.All);
        }

        private void SelectLayoutForm_Shown(object sender, System.EventArgs e)
        {
            // Moves focus to the layout list once the form is on screen.
            this.layoutsExtendedControl.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Makes buttonOK the AcceptButton and buttonCancel the CancelButton, so Enter and Escape
        /// close the dialog with the matching DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectLayoutForm));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutDetailsPanel = new DevExpress.XtraEditors.PanelControl();
            this.urlLinkLabel = new DevExpress.XtraEditors.HyperLinkEdit();
            this.layoutPreviewPictureBox = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.buttonActions = new DevExpress.XtraEditors.SimpleButton();
            this.layoutNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutsExtendedControl = new SelectLayoutExtendedControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDetailsPanel)).BeginInit();
            this.layoutDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlLinkLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // layoutDetailsPanel
            // 
            this.layoutDetailsPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.layoutDetailsPanel.Appearance.Options.UseBackColor = true;
            this.layoutDetailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.layoutDetailsPanel.Controls.Add(this.urlLinkLabel);
            this.layoutDetailsPanel.Controls.Add(this.layoutPreviewPictureBox);
            this.layoutDetailsPanel.Controls.Add(this.buttonActions);
            this.layoutDetailsPanel.Controls.Add(this.layoutNameLabel);
            this.layoutDetailsPanel.Controls.Add(this.layoutDescriptionLabel);
            resources.ApplyResources(this.layoutDetailsPanel, "layoutDetailsPanel");
            this.layoutDetailsPanel.Name = "layoutDetailsPanel";
            // 
            // urlLinkLabel
            // 
            resources.ApplyResources(this.urlLinkLabel, "urlLinkLabel");
            this.urlLinkLabel.Name = "urlLinkLabel";
            this.urlLinkLabel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.urlLinkLabel.Properties.Appearance.Options.UseBackColor = true;
            this.urlLinkLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.urlLinkLabel.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.urlLinkLabel_LinkClicked);
            // 
            // layoutPreviewPictureBox
            // 
            this.layoutPreviewPictureBox.Image = null;
            resources.ApplyResources(this.layoutPreviewPictureBox, "layoutPreviewPictureBox");
            this.layoutPreviewPictureBox.Name = "layoutPreviewPictureBox";
            // 
            // buttonActions
            // 
            this.buttonActions.Image = ((System.Drawing.Image)(resources.GetObject("buttonActions.Image")));
            resources.ApplyResources(this.buttonActions, "buttonActions");
            this.buttonActions.Name = "buttonActions";
            this.buttonActions.Click += new System.EventHandler(this.buttonActions_Click);
            // 
            // layoutNameLabel
            // 
            this.layoutNameLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.layoutNameLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.layoutNameLabel, "layoutNameLabel");
            this.layoutNameLabel.Name = "layoutNameLabel";
            // 
            // layoutDescriptionLabel
            // 
            resources.ApplyResources(this.layoutDescriptionLabel, "layoutDescriptionLabel");
            this.layoutDescriptionLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutDescriptionLabel.Appearance.Options.UseForeColor = true;
            this.layoutDescriptionLabel.Appearance.Options.UseTextOptions = true;
            this.layoutDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutDescriptionLabel.Name = "layoutDescriptionLabel";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.layoutsExtendedControl);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Controls.Add(this.layoutDetailsPanel);
            this.panelControl2.Name = "panelControl2";
            // 
            // layoutsExtendedControl
            // 
            resources.ApplyResources(this.layoutsExtendedControl, "layoutsExtendedControl");
            this.layoutsExtendedControl.IsModified = false;
            this.layoutsExtendedControl.Name = "layoutsExtendedControl";
            this.layoutsExtendedControl.SelectedLayoutChanged += new System.EventHandler(this.layoutsExtendedControl_SelectedLayoutChanged);
            // 
            // SelectLayoutForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectLayoutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SelectLayoutForm_Load);
            this.Shown += new System.EventHandler(this.SelectLayoutForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectLayoutForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutDetailsPanel)).EndInit();
            this.layoutDetailsPanel.ResumeLayout(false);
            this.layoutDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlLinkLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
