/*
 * Shows a modal dialog that asks for a release comment for one or more workflow-enabled items. A
 * caller first passes the items to one of the Initialize overloads, then calls ShowDialog. When
 * the form loads, it restores its saved state, centres itself on its owner and fills its controls
 * from that list. For a single item it shows the item's name and the editor's comment from the
 * latest version. After the dialog closes, the caller reads ReleaseComment, and the form's state
 * is saved on every close.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeGui.BaseControls;

#endregion

namespace NorvoFen.Main.UI.Workflow.Comments
{
    public class ReleaseCommentForm
        : DevExpressXtraFormBase
    {
        private IContainer components;
        private SimpleButton buttonOK;
        private SimpleButton buttonCancel;
        private LabelControl label2;
        private PictureBox pictureBox1;
        private GroupControl groupBox2;
        private TextEdit itemToReleaseTextBox;
        private LabelControl label1;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelControl panel1;
        private LabelControl label3;
        private MemoEdit editorCommentTextBox;
        private PanelControl panel2;
        private LabelControl label4;
        private MemoEdit releaseCommentTextBox;
        private GroupControl groupBox1;
        private PanelControl panelControl1;

        /// <summary>
        /// Stays null until Initialize runs, and the Load handler reads it, so Initialize has to be
        /// called before the dialog is shown.
        /// </summary>
        private List<WebWorkflowEnabledEntityBase> _itemsToRelease = null;

        public ReleaseCommentForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReleaseCommentForm));
            buttonOK = new SimpleButton();
            buttonCancel = new SimpleButton();
            label2 = new LabelControl();
            pictureBox1 = new PictureBox();
            groupBox2 = new GroupControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new PanelControl();
            label3 = new LabelControl();
            editorCommentTextBox = new MemoEdit();
            panel2 = new PanelControl();
            label4 = new LabelControl();
            releaseCommentTextBox = new MemoEdit();
            itemToReleaseTextBox = new TextEdit();
            label1 = new LabelControl();
            groupBox1 = new GroupControl();
            panelControl1 = new PanelControl();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)groupBox2).BeginInit();
            groupBox2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)editorCommentTextBox.Properties).BeginInit();
            ((ISupportInitialize)panel2).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)releaseCommentTextBox.Properties).BeginInit();
            ((ISupportInitialize)itemToReleaseTextBox.Properties).BeginInit();
            ((ISupportInitialize)groupBox1).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Appearance.Options.UseTextOptions = true;
            label2.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            label2.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            label2.Name = "label2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(tableLayoutPanel1);
            groupBox2.Name = "groupBox2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = BorderStyles.NoBorder;
            panel1.Controls.Add(label3);
            panel1.Controls.Add(editorCommentTextBox);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // editorCommentTextBox
            // 
            resources.ApplyResources(editorCommentTextBox, "editorCommentTextBox");
            editorCommentTextBox.Name = "editorCommentTextBox";
            editorCommentTextBox.Properties.ReadOnly = true;
            editorCommentTextBox.TabStop = false;
            // 
            // panel2
            // 
            panel2.Appearance.BackColor = Color.Transparent;
            panel2.Appearance.Options.UseBackColor = true;
            panel2.BorderStyle = BorderStyles.NoBorder;
            panel2.Controls.Add(label4);
            panel2.Controls.Add(releaseCommentTextBox);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // releaseCommentTextBox
            // 
            resources.ApplyResources(releaseCommentTextBox, "releaseCommentTextBox");
            releaseCommentTextBox.Name = "releaseCommentTextBox";
            // 
            // itemToReleaseTextBox
            // 
            resources.ApplyResources(itemToReleaseTextBox, "itemToReleaseTextBox");
            itemToReleaseTextBox.Name = "itemToReleaseTextBox";
            itemToReleaseTextBox.Properties.Appearance.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            itemToReleaseTextBox.Properties.Appearance.Options.UseFont = true;
            itemToReleaseTextBox.Properties.ReadOnly = true;
            itemToReleaseTextBox.TabStop = false;
            // 
            // label1
            // 
            label1.Appearance.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            label1.Appearance.Options.UseFont = true;
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(pictureBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(itemToReleaseTextBox);
            groupBox1.Name = "groupBox1";
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(buttonCancel);
            panelControl1.Controls.Add(groupBox2);
            panelControl1.Controls.Add(groupBox1);
            panelControl1.Controls.Add(buttonOK);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // ReleaseCommentForm
            // 
            AcceptButton = buttonOK;
            Appearance.Font = new Font("Tahoma", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseFont = true;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReleaseCommentForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += ReleaseCommentForm_Load;
            FormClosing += ReleaseCommentForm_FormClosing;
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)groupBox2).EndInit();
            groupBox2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)editorCommentTextBox.Properties).EndInit();
            ((ISupportInitialize)panel2).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)releaseCommentTextBox.Properties).EndInit();
            ((ISupportInitialize)itemToReleaseTextBox.Properties).EndInit();
            ((ISupportInitialize)groupBox1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            // Any count other than one, including zero, takes the else branch and shows only the
            // count, for example "3" for three items.
            if (_itemsToRelease.Count == 1)
            {
                WebWorkflowEnabledEntityBase itemToRelease = _itemsToRelease[0];
                itemToReleaseTextBox.Text = itemToRelease.GetUserReadableName(true);
                // Only the newest version's modified comment is shown, in a read-only box.
                WebVersionInformation versionInfoLatest
                    = itemToRelease.VersionInfoLatest;
                editorCommentTextBox.Text = versionInfoLatest.ModifiedComment;
            }
            else
            {
                itemToReleaseTextBox.Text = string.Format(
                                                Resources.Str_ReleaseCommentForm_MultipleItems,
                                                _itemsToRelease.Count);
                editorCommentTextBox.Text =
                    Resources.Str_ReleaseCommentForm_MultipleItemsNoCommentsDisplayable;
            }
        }

        public void Initialize(WebAssetCollection assetsToRelease)
        {
            // Each call builds a new list, so calling either overload again replaces the earlier
            // items instead of adding to them.
            _itemsToRelease = new List<WebWorkflowEnabledEntityBase>();
            foreach (WebAsset wsa in assetsToRelease)
            {
                _itemsToRelease.Add(wsa);
            }
        }

        public void Initialize(WebPageItemCollection pageItemsToRelease)
        {
            _itemsToRelease = new List<WebWorkflowEnabledEntityBase>();
            foreach (WebPageItem wsa in pageItemsToRelease)
            {
                _itemsToRelease.Add(wsa);
            }
        }

        /// <summary>
        /// Forwards to the base ShowDialog; the OK and Cancel buttons set the DialogResult returned
        /// here.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return base.ShowDialog(owner);
        }

        public string ReleaseComment
        {
            // Leading and trailing whitespace are removed, so "  done " gives "done" and a blank
            // entry gives an empty string.
            get { return releaseCommentTextBox.Text.Trim(); }
        }

        private void ReleaseCommentForm_Load(object sender,
                System.EventArgs e)
        {
            // Skipped in the designer, where no items have been passed in.
            if (!DesignMode)
            {
                PersistanceHelper.RestoreState(this);
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        private void ReleaseCommentForm_FormClosing(object sender,
                FormClosingEventArgs e)
        {
            // Runs for OK, Cancel and any other close, so the state is saved whatever the outcome.
            PersistanceHelper.SaveState(this);
        }
    }
}
