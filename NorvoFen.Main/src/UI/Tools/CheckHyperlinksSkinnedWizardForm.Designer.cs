namespace NorvoFen.Main.UI.Tools
{
    partial class CheckHyperlinksSkinnedWizardForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckHyperlinksSkinnedWizardForm));
            this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.welcomeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.CmdDefaults = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.internalHyperlinksCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.externalHyperlinksCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.successWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.invalidHyperlinksWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.linksGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.linksGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.descriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonGoto = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.internalHyperlinksCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalHyperlinksCheckBox.Properties)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.successWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.invalidHyperlinksWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linksGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage,
            this.invalidHyperlinksWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.BackColor")));
            this.welcomeWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.GradientMode")));
            this.welcomeWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.Image")));
            this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.welcomeWizardPage.Controls.Add(this.CmdDefaults);
            this.welcomeWizardPage.Controls.Add(this.internalHyperlinksCheckBox);
            this.welcomeWizardPage.Controls.Add(this.externalHyperlinksCheckBox);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            // 
            // CmdDefaults
            // 
            resources.ApplyResources(this.CmdDefaults, "CmdDefaults");
            this.CmdDefaults.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdDefaults.Appearance.Font")));
            this.CmdDefaults.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CmdDefaults.Appearance.GradientMode")));
            this.CmdDefaults.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CmdDefaults.Appearance.Image")));
            this.CmdDefaults.Appearance.Options.UseFont = true;
            this.CmdDefaults.Name = "CmdDefaults";
            this.CmdDefaults.WantDrawFocusRectangle = true;
            this.CmdDefaults.Click += new System.EventHandler(this.CmdDefaults_Click);
            // 
            // internalHyperlinksCheckBox
            // 
            resources.ApplyResources(this.internalHyperlinksCheckBox, "internalHyperlinksCheckBox");
            this.internalHyperlinksCheckBox.Name = "internalHyperlinksCheckBox";
            this.internalHyperlinksCheckBox.Properties.AccessibleDescription = resources.GetString("internalHyperlinksCheckBox.Properties.AccessibleDescription");
            this.internalHyperlinksCheckBox.Properties.AccessibleName = resources.GetString("internalHyperlinksCheckBox.Properties.AccessibleName");
            this.internalHyperlinksCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("internalHyperlinksCheckBox.Properties.Appearance.Font")));
            this.internalHyperlinksCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("internalHyperlinksCheckBox.Properties.Appearance.GradientMode")));
            this.internalHyperlinksCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("internalHyperlinksCheckBox.Properties.Appearance.Image")));
            this.internalHyperlinksCheckBox.Properties.Appearance.Options.UseFont = true;
            this.internalHyperlinksCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("internalHyperlinksCheckBox.Properties.AutoHeight")));
            this.internalHyperlinksCheckBox.Properties.AutoWidth = true;
            this.internalHyperlinksCheckBox.Properties.Caption = resources.GetString("internalHyperlinksCheckBox.Properties.Caption");
            this.internalHyperlinksCheckBox.Properties.DisplayValueChecked = resources.GetString("internalHyperlinksCheckBox.Properties.DisplayValueChecked");
            this.internalHyperlinksCheckBox.Properties.DisplayValueGrayed = resources.GetString("internalHyperlinksCheckBox.Properties.DisplayValueGrayed");
            this.internalHyperlinksCheckBox.Properties.DisplayValueUnchecked = resources.GetString("internalHyperlinksCheckBox.Properties.DisplayValueUnchecked");
            this.internalHyperlinksCheckBox.CheckedChanged += new System.EventHandler(this.publishToFtpCheckBox_CheckedChanged);
            // 
            // externalHyperlinksCheckBox
            // 
            resources.ApplyResources(this.externalHyperlinksCheckBox, "externalHyperlinksCheckBox");
            this.externalHyperlinksCheckBox.Name = "externalHyperlinksCheckBox";
            this.externalHyperlinksCheckBox.Properties.AccessibleDescription = resources.GetString("externalHyperlinksCheckBox.Properties.AccessibleDescription");
            this.externalHyperlinksCheckBox.Properties.AccessibleName = resources.GetString("externalHyperlinksCheckBox.Properties.AccessibleName");
            this.externalHyperlinksCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("externalHyperlinksCheckBox.Properties.Appearance.Font")));
            this.externalHyperlinksCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("externalHyperlinksCheckBox.Properties.Appearance.GradientMode")));
            this.externalHyperlinksCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("externalHyperlinksCheckBox.Properties.Appearance.Image")));
            this.externalHyperlinksCheckBox.Properties.Appearance.Options.UseFont = true;
            this.externalHyperlinksCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("externalHyperlinksCheckBox.Properties.AutoHeight")));
            this.externalHyperlinksCheckBox.Properties.AutoWidth = true;
            this.externalHyperlinksCheckBox.Properties.Caption = resources.GetString("externalHyperlinksCheckBox.Properties.Caption");
            this.externalHyperlinksCheckBox.Properties.DisplayValueChecked = resources.GetString("externalHyperlinksCheckBox.Properties.DisplayValueChecked");
            this.externalHyperlinksCheckBox.Properties.DisplayValueGrayed = resources.GetString("externalHyperlinksCheckBox.Properties.DisplayValueGrayed");
            this.externalHyperlinksCheckBox.Properties.DisplayValueUnchecked = resources.GetString("externalHyperlinksCheckBox.Properties.DisplayValueUnchecked");
            this.externalHyperlinksCheckBox.CheckedChanged += new System.EventHandler(this.ftpServerComboBox_SelectedIndexChanged);
            // 
            // progressWizardPage
            // 
            resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
            this.progressWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("progressWizardPage.Appearance.PageClient.BackColor")));
            this.progressWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressWizardPage.Appearance.PageClient.GradientMode")));
            this.progressWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("progressWizardPage.Appearance.PageClient.Image")));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            this.progressWizardPage.Name = "progressWizardPage";
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
            this.progressControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressControl.Appearance.Font")));
            this.progressControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressControl.Appearance.GradientMode")));
            this.progressControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressControl.Appearance.Image")));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = true;
            // 
            // errorOccurredWizardPage
            // 
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.BackColor")));
            this.errorOccurredWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.GradientMode")));
            this.errorOccurredWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.Image")));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            // 
            // mySimpleButton1
            // 
            resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
            this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
            this.mySimpleButton1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mySimpleButton1.Appearance.GradientMode")));
            this.mySimpleButton1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mySimpleButton1.Appearance.Image")));
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.WantDrawFocusRectangle = true;
            this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.AccessibleDescription = resources.GetString("errorTextMemoEdit.Properties.AccessibleDescription");
            this.errorTextMemoEdit.Properties.AccessibleName = resources.GetString("errorTextMemoEdit.Properties.AccessibleName");
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.GradientMode")));
            this.errorTextMemoEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Image")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.NullValuePrompt = resources.GetString("errorTextMemoEdit.Properties.NullValuePrompt");
            this.errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("errorTextMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            // 
            // successWizardPage
            // 
            resources.ApplyResources(this.successWizardPage, "successWizardPage");
            this.successWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("successWizardPage.Appearance.PageClient.BackColor")));
            this.successWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("successWizardPage.Appearance.PageClient.GradientMode")));
            this.successWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("successWizardPage.Appearance.PageClient.Image")));
            this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.successWizardPage.Controls.Add(this.pictureBox3);
            this.successWizardPage.Controls.Add(this.labelControl1);
            this.successWizardPage.Name = "successWizardPage";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Appearance.TextOptions.HAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("labelControl1.Appearance.TextOptions.HAlignment")));
            this.labelControl1.Appearance.TextOptions.VAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("labelControl1.Appearance.TextOptions.VAlignment")));
            this.labelControl1.Appearance.TextOptions.WordWrap = ((DevExpress.Utils.WordWrap)(resources.GetObject("labelControl1.Appearance.TextOptions.WordWrap")));
            this.labelControl1.Name = "labelControl1";
            // 
            // invalidHyperlinksWizardPage
            // 
            resources.ApplyResources(this.invalidHyperlinksWizardPage, "invalidHyperlinksWizardPage");
            this.invalidHyperlinksWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("invalidHyperlinksWizardPage.Appearance.PageClient.BackColor")));
            this.invalidHyperlinksWizardPage.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("invalidHyperlinksWizardPage.Appearance.PageClient.GradientMode")));
            this.invalidHyperlinksWizardPage.Appearance.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("invalidHyperlinksWizardPage.Appearance.PageClient.Image")));
            this.invalidHyperlinksWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.invalidHyperlinksWizardPage.Controls.Add(this.linksGridControl);
            this.invalidHyperlinksWizardPage.Controls.Add(this.buttonGoto);
            this.invalidHyperlinksWizardPage.Name = "invalidHyperlinksWizardPage";
            // 
            // linksGridControl
            // 
            resources.ApplyResources(this.linksGridControl, "linksGridControl");
            // 
            // linksGridControl.EmbeddedNavigator
            // 
            this.linksGridControl.EmbeddedNavigator.Accessible = ((bool)(resources.GetObject("linksGridControl.EmbeddedNavigator.Accessible")));
            this.linksGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("linksGridControl.EmbeddedNavigator.AccessibleDescription");
            this.linksGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("linksGridControl.EmbeddedNavigator.AccessibleName");
            this.linksGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("linksGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.linksGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linksGridControl.EmbeddedNavigator.Anchor")));
            this.linksGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("linksGridControl.EmbeddedNavigator.BackgroundImage")));
            this.linksGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("linksGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.linksGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linksGridControl.EmbeddedNavigator.ImeMode")));
            this.linksGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("linksGridControl.EmbeddedNavigator.TextLocation")));
            this.linksGridControl.EmbeddedNavigator.ToolTip = resources.GetString("linksGridControl.EmbeddedNavigator.ToolTip");
            this.linksGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("linksGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.linksGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("linksGridControl.EmbeddedNavigator.ToolTipTitle");
            this.linksGridControl.MainView = this.linksGridView;
            this.linksGridControl.Name = "linksGridControl";
            this.linksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.linksGridView});
            // 
            // linksGridView
            // 
            this.linksGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.Empty.Font")));
            this.linksGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.Empty.GradientMode")));
            this.linksGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.Empty.Image")));
            this.linksGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.EvenRow.Font")));
            this.linksGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.EvenRow.GradientMode")));
            this.linksGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.EvenRow.Image")));
            this.linksGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.FocusedCell.Font")));
            this.linksGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.FocusedCell.GradientMode")));
            this.linksGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.FocusedCell.Image")));
            this.linksGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.FocusedRow.Font")));
            this.linksGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.FocusedRow.GradientMode")));
            this.linksGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.FocusedRow.Image")));
            this.linksGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.GroupPanel.Font")));
            this.linksGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.GroupPanel.GradientMode")));
            this.linksGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.GroupPanel.Image")));
            this.linksGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.GroupRow.Font")));
            this.linksGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.GroupRow.GradientMode")));
            this.linksGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.GroupRow.Image")));
            this.linksGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.HeaderPanel.Font")));
            this.linksGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.HeaderPanel.GradientMode")));
            this.linksGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.HeaderPanel.Image")));
            this.linksGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.OddRow.Font")));
            this.linksGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.OddRow.GradientMode")));
            this.linksGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.OddRow.Image")));
            this.linksGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.Row.Font")));
            this.linksGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.Row.GradientMode")));
            this.linksGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.Row.Image")));
            this.linksGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("linksGridView.Appearance.SelectedRow.Font")));
            this.linksGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linksGridView.Appearance.SelectedRow.GradientMode")));
            this.linksGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("linksGridView.Appearance.SelectedRow.Image")));
            resources.ApplyResources(this.linksGridView, "linksGridView");
            this.linksGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.descriptionGridColumn});
            this.linksGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.linksGridView.GridControl = this.linksGridControl;
            this.linksGridView.Name = "linksGridView";
            this.linksGridView.OptionsBehavior.Editable = false;
            this.linksGridView.OptionsCustomization.AllowColumnMoving = false;
            this.linksGridView.OptionsCustomization.AllowFilter = false;
            this.linksGridView.OptionsCustomization.AllowGroup = false;
            this.linksGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.linksGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.linksGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.linksGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.linksGridView.OptionsView.ShowGroupPanel = false;
            this.linksGridView.OptionsView.ShowHorzLines = false;
            this.linksGridView.OptionsView.ShowIndicator = false;
            this.linksGridView.OptionsView.ShowVertLines = false;
            this.linksGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.linksGridView_SelectionChanged);
            this.linksGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.linksGridView_FocusedRowChanged);
            this.linksGridView.DoubleClick += new System.EventHandler(this.linksGridView_DoubleClick);
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            // 
            // descriptionGridColumn
            // 
            resources.ApplyResources(this.descriptionGridColumn, "descriptionGridColumn");
            this.descriptionGridColumn.FieldName = "Description";
            this.descriptionGridColumn.MinWidth = 10;
            this.descriptionGridColumn.Name = "descriptionGridColumn";
            this.descriptionGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // buttonGoto
            // 
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonGoto.Appearance.Font")));
            this.buttonGoto.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonGoto.Appearance.GradientMode")));
            this.buttonGoto.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Appearance.Image")));
            this.buttonGoto.Appearance.Options.UseFont = true;
            this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonGoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Image")));
            this.buttonGoto.ImageLocation = DevExpress.XtraEditors.ImageLocation.TextBeforeImage;
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.WantDrawFocusRectangle = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // myWizardFooterPanelControl1
            // 
            resources.ApplyResources(this.myWizardFooterPanelControl1, "myWizardFooterPanelControl1");
            this.myWizardFooterPanelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Font")));
            this.myWizardFooterPanelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myWizardFooterPanelControl1.Appearance.GradientMode")));
            this.myWizardFooterPanelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Image")));
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 46);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            // 
            // myWizardTopHeaderPanelControl1
            // 
            resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
            this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
            this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
            this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
            // 
            // scanningBackgroundWorker
            // 
            this.scanningBackgroundWorker.WorkerReportsProgress = true;
            this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
            this.scanningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scanningBackgroundWorker_DoWork);
            this.scanningBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.scanningBackgroundWorker_ProgressChanged);
            this.scanningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.scanningBackgroundWorker_RunWorkerCompleted);
            // 
            // CheckHyperlinksSkinnedWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CheckHyperlinksSkinnedWizardForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CheckHyperlinksSkinnedWizardForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CheckHyperlinksSkinnedWizardForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.myWizardTopHeaderPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckHyperlinksSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckHyperlinksWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.CheckHyperlinksWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.internalHyperlinksCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalHyperlinksCheckBox.Properties)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.successWizardPage.ResumeLayout(false);
            this.successWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.invalidHyperlinksWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linksGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker scanningBackgroundWorker;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
        private RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton CmdDefaults;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit internalHyperlinksCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit externalHyperlinksCheckBox;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage invalidHyperlinksWizardPage;
        private SolsaRel.Skinning.CustomGrid.MyGridControl linksGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView linksGridView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn descriptionGridColumn;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonGoto;
    }
}
