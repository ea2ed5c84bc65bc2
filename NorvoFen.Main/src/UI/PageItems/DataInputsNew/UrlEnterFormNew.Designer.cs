using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Controls.Dialogs;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    partial class UrlEnterFormNew
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonNoLink;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage internTabPage;
        private DevExpress.XtraTab.XtraTabPage externTabPage;
        private DevExpress.XtraTab.XtraTabPage mediaTabPage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit articleComboBox;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private PageSelectTreeControl pageTreeControl;
        private DevExpress.XtraEditors.TextEdit externUrlTextBox;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.HyperLinkEdit instantTestLinkLabel;
        private DevExpress.XtraEditors.TextEdit mediaElementTextBox;
        private DevExpress.XtraEditors.SimpleButton buttonSelectImage;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton buttonSelectFile;
        private TargetComboBoxNew internTargetComboBox;
        private TargetComboBoxNew externTargetComboBox;
        private TargetComboBoxNew mediaTargetComboBox;
        private DevExpress.XtraEditors.PanelControl panelOptions1;
        private DevExpress.XtraEditors.SimpleButton buttonOptions1;
        private DevExpress.XtraEditors.LabelControl labelOptions1;
        private DevExpress.XtraEditors.CheckEdit internNoFollowCheckEdit;
        private DevExpress.XtraEditors.SimpleButton buttonOptions2;
        private DevExpress.XtraEditors.LabelControl labelOptions2;
        private DevExpress.XtraEditors.PanelControl panelOptions2;
        private DevExpress.XtraEditors.CheckEdit externNoFollowCheckEdit;
        private DevExpress.XtraEditors.PanelControl panelOptions3;
        private DevExpress.XtraEditors.CheckEdit mediaNoFollowCheckEdit;
        private DevExpress.XtraEditors.SimpleButton buttonOptions3;
        private DevExpress.XtraEditors.LabelControl labelOptions3;
        private DevExpress.Utils.ImageCollection optionsButtonImageCollection;
        private ListBoxWithoutFocusRectangle historyListBox;
        private System.Windows.Forms.Panel historyPanel;
        private DevExpress.XtraEditors.SplitterControl historySplitter;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UrlEnterFormNew));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.internTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.panelOptions1 = new DevExpress.XtraEditors.PanelControl();
            this.internNoFollowCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.articleComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.internTargetComboBox = new TargetComboBoxNew();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.buttonOptions1 = new DevExpress.XtraEditors.SimpleButton();
            this.pageTreeControl = new PageSelectTreeControl();
            this.labelOptions1 = new DevExpress.XtraEditors.LabelControl();
            this.externTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.historyPanel = new System.Windows.Forms.Panel();
            this.historySplitter = new DevExpress.XtraEditors.SplitterControl();
            this.historyListBox = new ListBoxWithoutFocusRectangle();
            this.panelOptions2 = new DevExpress.XtraEditors.PanelControl();
            this.externNoFollowCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.externTargetComboBox = new TargetComboBoxNew();
            this.buttonOptions2 = new DevExpress.XtraEditors.SimpleButton();
            this.externUrlTextBox = new DevExpress.XtraEditors.TextEdit();
            this.labelOptions2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.instantTestLinkLabel = new DevExpress.XtraEditors.HyperLinkEdit();
            this.mediaTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.panelOptions3 = new DevExpress.XtraEditors.PanelControl();
            this.mediaNoFollowCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.mediaTargetComboBox = new TargetComboBoxNew();
            this.buttonOptions3 = new DevExpress.XtraEditors.SimpleButton();
            this.mediaElementTextBox = new DevExpress.XtraEditors.TextEdit();
            this.labelOptions3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.buttonSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelectImage = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNoLink = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.optionsButtonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.internTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions1)).BeginInit();
            this.panelOptions1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.internNoFollowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.internTargetComboBox.Properties)).BeginInit();
            this.externTabPage.SuspendLayout();
            this.historyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historyListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions2)).BeginInit();
            this.panelOptions2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.externNoFollowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externTargetComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externUrlTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instantTestLinkLabel.Properties)).BeginInit();
            this.mediaTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions3)).BeginInit();
            this.panelOptions3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaNoFollowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaTargetComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaElementTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsButtonImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tabControl);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonNoLink);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.internTabPage;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.internTabPage,
            this.externTabPage,
            this.mediaTabPage});
            this.tabControl.TabStop = false;
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // internTabPage
            // 
            this.internTabPage.Controls.Add(this.panelOptions1);
            this.internTabPage.Controls.Add(this.buttonOptions1);
            this.internTabPage.Controls.Add(this.pageTreeControl);
            this.internTabPage.Controls.Add(this.labelOptions1);
            this.internTabPage.Name = "internTabPage";
            resources.ApplyResources(this.internTabPage, "internTabPage");
            // 
            // panelOptions1
            // 
            resources.ApplyResources(this.panelOptions1, "panelOptions1");
            this.panelOptions1.Controls.Add(this.internNoFollowCheckEdit);
            this.panelOptions1.Controls.Add(this.labelControl5);
            this.panelOptions1.Controls.Add(this.articleComboBox);
            this.panelOptions1.Controls.Add(this.internTargetComboBox);
            this.panelOptions1.Controls.Add(this.labelControl2);
            this.panelOptions1.Name = "panelOptions1";
            // 
            // internNoFollowCheckEdit
            // 
            resources.ApplyResources(this.internNoFollowCheckEdit, "internNoFollowCheckEdit");
            this.internNoFollowCheckEdit.Name = "internNoFollowCheckEdit";
            this.internNoFollowCheckEdit.Properties.AutoWidth = true;
            this.internNoFollowCheckEdit.Properties.Caption = resources.GetString("internNoFollowCheckEdit.Properties.Caption");
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // articleComboBox
            // 
            resources.ApplyResources(this.articleComboBox, "articleComboBox");
            this.articleComboBox.Name = "articleComboBox";
            this.articleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("articleComboBox.Properties.Buttons"))))});
            this.articleComboBox.Properties.DropDownRows = 20;
            this.articleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.articleComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.articleComboBox_QueryPopUp);
            // 
            // internTargetComboBox
            // 
            resources.ApplyResources(this.internTargetComboBox, "internTargetComboBox");
            this.internTargetComboBox.Name = "internTargetComboBox";
            this.internTargetComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("internTargetComboBox.Properties.Buttons"))))});
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // buttonOptions1
            // 
            resources.ApplyResources(this.buttonOptions1, "buttonOptions1");
            this.buttonOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions1.Image")));
            this.buttonOptions1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonOptions1.Name = "buttonOptions1";
            this.buttonOptions1.Click += new System.EventHandler(this.buttonOptions1_Click);
            // 
            // pageTreeControl
            // 
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // labelOptions1
            // 
            resources.ApplyResources(this.labelOptions1, "labelOptions1");
            this.labelOptions1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOptions1.Name = "labelOptions1";
            this.labelOptions1.Click += new System.EventHandler(this.buttonOptions1_Click);
            // 
            // externTabPage
            // 
            this.externTabPage.Controls.Add(this.historyPanel);
            this.externTabPage.Controls.Add(this.panelOptions2);
            this.externTabPage.Controls.Add(this.buttonOptions2);
            this.externTabPage.Controls.Add(this.externUrlTextBox);
            this.externTabPage.Controls.Add(this.labelOptions2);
            this.externTabPage.Controls.Add(this.labelControl6);
            this.externTabPage.Controls.Add(this.instantTestLinkLabel);
            this.externTabPage.Name = "externTabPage";
            resources.ApplyResources(this.externTabPage, "externTabPage");
            // 
            // historyPanel
            // 
            resources.ApplyResources(this.historyPanel, "historyPanel");
            this.historyPanel.Controls.Add(this.historySplitter);
            this.historyPanel.Controls.Add(this.historyListBox);
            this.historyPanel.Name = "historyPanel";
            // 
            // historySplitter
            // 
            resources.ApplyResources(this.historySplitter, "historySplitter");
            this.historySplitter.Name = "historySplitter";
            this.historySplitter.TabStop = false;
            // 
            // historyListBox
            // 
            resources.ApplyResources(this.historyListBox, "historyListBox");
            this.historyListBox.MinimumSize = new System.Drawing.Size(0, 85);
            this.historyListBox.Name = "historyListBox";
            this.historyListBox.SelectedIndexChanged += new System.EventHandler(this.historyListBox_SelectedIndexChanged);
            this.historyListBox.DoubleClick += new System.EventHandler(this.historyListBox_DoubleClick);
            this.historyListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.historyListBox_KeyDown);
            // 
            // panelOptions2
            // 
            resources.ApplyResources(this.panelOptions2, "panelOptions2");
            this.panelOptions2.Controls.Add(this.externNoFollowCheckEdit);
            this.panelOptions2.Controls.Add(this.labelControl1);
            this.panelOptions2.Controls.Add(this.externTargetComboBox);
            this.panelOptions2.Name = "panelOptions2";
            // 
            // externNoFollowCheckEdit
            // 
            resources.ApplyResources(this.externNoFollowCheckEdit, "externNoFollowCheckEdit");
            this.externNoFollowCheckEdit.Name = "externNoFollowCheckEdit";
            this.externNoFollowCheckEdit.Properties.AutoWidth = true;
            this.externNoFollowCheckEdit.Properties.Caption = resources.GetString("externNoFollowCheckEdit.Properties.Caption");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // externTargetComboBox
            // 
            resources.ApplyResources(this.externTargetComboBox, "externTargetComboBox");
            this.externTargetComboBox.Name = "externTargetComboBox";
            this.externTargetComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("externTargetComboBox.Properties.Buttons"))))});
            // 
            // buttonOptions2
            // 
            resources.ApplyResources(this.buttonOptions2, "buttonOptions2");
            this.buttonOptions2.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions2.Image")));
            this.buttonOptions2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonOptions2.Name = "buttonOptions2";
            this.buttonOptions2.Click += new System.EventHandler(this.buttonOptions2_Click);
            // 
            // externUrlTextBox
            // 
            resources.ApplyResources(this.externUrlTextBox, "externUrlTextBox");
            this.externUrlTextBox.Name = "externUrlTextBox";
            this.externUrlTextBox.EditValueChanged += new System.EventHandler(this.externUrlTextBox_TextChanged);
            // 
            // labelOptions2
            // 
            resources.ApplyResources(this.labelOptions2, "labelOptions2");
            this.labelOptions2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOptions2.Name = "labelOptions2";
            this.labelOptions2.Click += new System.EventHandler(this.buttonOptions2_Click);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.Name = "labelControl6";
            // 
            // instantTestLinkLabel
            // 
            resources.ApplyResources(this.instantTestLinkLabel, "instantTestLinkLabel");
            this.instantTestLinkLabel.Name = "instantTestLinkLabel";
            this.instantTestLinkLabel.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("instantTestLinkLabel.Properties.Appearance.BackColor")));
            this.instantTestLinkLabel.Properties.Appearance.Options.UseBackColor = true;
            this.instantTestLinkLabel.Properties.Appearance.Options.UseTextOptions = true;
            this.instantTestLinkLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.instantTestLinkLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.instantTestLinkLabel.Properties.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.instantTestLinkLabel_Properties_OpenLink);
            // 
            // mediaTabPage
            // 
            this.mediaTabPage.Controls.Add(this.panelOptions3);
            this.mediaTabPage.Controls.Add(this.buttonOptions3);
            this.mediaTabPage.Controls.Add(this.mediaElementTextBox);
            this.mediaTabPage.Controls.Add(this.labelOptions3);
            this.mediaTabPage.Controls.Add(this.labelControl9);
            this.mediaTabPage.Controls.Add(this.buttonSelectFile);
            this.mediaTabPage.Controls.Add(this.buttonSelectImage);
            this.mediaTabPage.Name = "mediaTabPage";
            resources.ApplyResources(this.mediaTabPage, "mediaTabPage");
            // 
            // panelOptions3
            // 
            resources.ApplyResources(this.panelOptions3, "panelOptions3");
            this.panelOptions3.Controls.Add(this.mediaNoFollowCheckEdit);
            this.panelOptions3.Controls.Add(this.labelControl3);
            this.panelOptions3.Controls.Add(this.mediaTargetComboBox);
            this.panelOptions3.Name = "panelOptions3";
            // 
            // mediaNoFollowCheckEdit
            // 
            resources.ApplyResources(this.mediaNoFollowCheckEdit, "mediaNoFollowCheckEdit");
            this.mediaNoFollowCheckEdit.Name = "mediaNoFollowCheckEdit";
            this.mediaNoFollowCheckEdit.Properties.AutoWidth = true;
            this.mediaNoFollowCheckEdit.Properties.Caption = resources.GetString("mediaNoFollowCheckEdit.Properties.Caption");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // mediaTargetComboBox
            // 
            resources.ApplyResources(this.mediaTargetComboBox, "mediaTargetComboBox");
            this.mediaTargetComboBox.Name = "mediaTargetComboBox";
            this.mediaTargetComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mediaTargetComboBox.Properties.Buttons"))))});
            // 
            // buttonOptions3
            // 
            resources.ApplyResources(this.buttonOptions3, "buttonOptions3");
            this.buttonOptions3.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions3.Image")));
            this.buttonOptions3.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonOptions3.Name = "buttonOptions3";
            this.buttonOptions3.Click += new System.EventHandler(this.buttonOptions3_Click);
            // 
            // mediaElementTextBox
            // 
            resources.ApplyResources(this.mediaElementTextBox, "mediaElementTextBox");
            this.mediaElementTextBox.Name = "mediaElementTextBox";
            this.mediaElementTextBox.Properties.ReadOnly = true;
            // 
            // labelOptions3
            // 
            resources.ApplyResources(this.labelOptions3, "labelOptions3");
            this.labelOptions3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOptions3.Name = "labelOptions3";
            this.labelOptions3.Click += new System.EventHandler(this.buttonOptions3_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl9.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // buttonSelectFile
            // 
            this.buttonSelectFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectFile.Image")));
            this.buttonSelectFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            resources.ApplyResources(this.buttonSelectFile, "buttonSelectFile");
            this.buttonSelectFile.Name = "buttonSelectFile";
            this.buttonSelectFile.Click += new System.EventHandler(this.buttonSelectFile_Click);
            // 
            // buttonSelectImage
            // 
            this.buttonSelectImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectImage.Image")));
            this.buttonSelectImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            resources.ApplyResources(this.buttonSelectImage, "buttonSelectImage");
            this.buttonSelectImage.Name = "buttonSelectImage";
            this.buttonSelectImage.Click += new System.EventHandler(this.buttonSelectImage_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonNoLink
            // 
            resources.ApplyResources(this.buttonNoLink, "buttonNoLink");
            this.buttonNoLink.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonNoLink.Name = "buttonNoLink";
            this.buttonNoLink.Click += new System.EventHandler(this.buttonNoLink_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // optionsButtonImageCollection
            // 
            this.optionsButtonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("optionsButtonImageCollection.ImageStream")));
            this.optionsButtonImageCollection.Images.SetKeyName(0, "open-it");
            this.optionsButtonImageCollection.Images.SetKeyName(1, "close-it");
            // 
            // UrlEnterFormNew
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UrlEnterFormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.InitializeTabPage += new System.EventHandler<DevExpressXtraFormBase.InitializeTabPageEventArgs>(this.UrlEnterFormNew_InitializeTabPage);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.urlEnterForm_FormClosing);
            this.Load += new System.EventHandler(this.urlEnterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.internTabPage.ResumeLayout(false);
            this.internTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions1)).EndInit();
            this.panelOptions1.ResumeLayout(false);
            this.panelOptions1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.internNoFollowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.internTargetComboBox.Properties)).EndInit();
            this.externTabPage.ResumeLayout(false);
            this.externTabPage.PerformLayout();
            this.historyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.historyListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions2)).EndInit();
            this.panelOptions2.ResumeLayout(false);
            this.panelOptions2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.externNoFollowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.externTargetComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.externUrlTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instantTestLinkLabel.Properties)).EndInit();
            this.mediaTabPage.ResumeLayout(false);
            this.mediaTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions3)).EndInit();
            this.panelOptions3.ResumeLayout(false);
            this.panelOptions3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaNoFollowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaTargetComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaElementTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsButtonImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
