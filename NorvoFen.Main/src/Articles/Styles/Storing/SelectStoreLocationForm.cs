/*
 * Lets the user pick one storage scope from those a caller allows, then hands that choice back.
 * The caller calls Initialize before showing the dialog, which fills the combo box and preselects
 * the suggested scope, and reads the result with GetSelectedScope after the dialog closes. Each
 * selection change triggers an update pass in which DoUpdateUI enables the confirm button only
 * while a scope is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;

namespace NorvoFen.Main.Articles.Styles.Storing
{
    public class SelectStoreLocationForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private MyPanelControl panel1;
        private MyLabelControl labelControl13;
        private MyComboBoxEdit folderScopeComboBox;

        public SelectStoreLocationForm()
        {
            InitializeComponent();
        }

        public void Initialize(FolderScope initialScope, IEnumerable<FolderScope> allowedScopes)
        {
            var scopeArray = allowedScopes.ToArray();

            // Walking the enum instead of allowedScopes lists items in declaration order and adds
            // each allowed value once, even if allowedScopes repeats it.
            foreach (FolderScope value in Enum.GetValues(typeof(FolderScope)))
            {
                if (scopeArray.Any(s => s == value))
                {
                    folderScopeComboBox.Properties.Items.Add(new FolderScopeWrapper(value));
                }
            }

            if (folderScopeComboBox.Properties.Items.Count > 0)
            {
                // The first item is the fallback selection when initialScope is not among the
                // allowed scopes.
                folderScopeComboBox.SelectedIndex = 0;

                foreach (FolderScopeWrapper wrapper in folderScopeComboBox.Properties.Items)
                {
                    if (wrapper.Value == initialScope)
                    {
                        folderScopeComboBox.SelectedItem = wrapper;
                        break;
                    }
                }
            }
        }

        public FolderScope GetSelectedScope()
        {
            // With nothing selected, as when no scopes were allowed, this returns Global.
            return ((FolderScopeWrapper)folderScopeComboBox.SelectedItem)?.Value ?? FolderScope.Global;
        }

        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignMode && !Main.AppHost.MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The type test is false for a null selection, so OK stays disabled until a scope
                // is chosen.
                CmdOK.Enabled = folderScopeComboBox.SelectedItem is FolderScopeWrapper;
            }
        }

        private void SelectStoreLocationForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        private void folderScopeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Triggers an update pass so the confirm button's state follows the new selection.
            PerformUpdateUI(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons carry a DialogResult, so clicking either closes the dialog, and
        /// AcceptButton and CancelButton map Enter and Escape to them.
        /// </summary>
        private void InitializeComponent()
        {
            formBottomPanel1 = new FormBottomPanel();
            CmdCancel = new MySimpleButton();
            CmdOK = new MySimpleButton();
            panel1 = new MyPanelControl();
            folderScopeComboBox = new MyComboBoxEdit();
            labelControl13 = new MyLabelControl();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)folderScopeComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Controls.Add(CmdOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 110);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(377, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            CmdCancel.AllowGlyphSkinning = DefaultBoolean.True;
            CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            CmdCancel.Appearance.Options.UseFont = true;
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.ImeMode = ImeMode.NoControl;
            CmdCancel.InternalCaptionOffset = new Point(0, 0);
            CmdCancel.InternalImageOffset = new Point(0, 0);
            CmdCancel.Location = new Point(270, 8);
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new Size(93, 28);
            CmdCancel.TabIndex = 1;
            CmdCancel.Text = "Abbrechen";
            CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            CmdOK.AllowGlyphSkinning = DefaultBoolean.True;
            CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            CmdOK.Appearance.Options.UseFont = true;
            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.ImeMode = ImeMode.NoControl;
            CmdOK.InternalCaptionOffset = new Point(0, 0);
            CmdOK.InternalImageOffset = new Point(0, 0);
            CmdOK.Location = new Point(172, 8);
            CmdOK.Name = "CmdOK";
            CmdOK.Size = new Size(93, 28);
            CmdOK.TabIndex = 0;
            CmdOK.Text = "Speichern";
            CmdOK.WantDrawFocusRectangle = true;
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = BorderStyles.NoBorder;
            panel1.Controls.Add(folderScopeComboBox);
            panel1.Controls.Add(labelControl13);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(24);
            panel1.Size = new Size(377, 110);
            panel1.TabIndex = 0;
            // 
            // folderScopeComboBox
            // 
            folderScopeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            folderScopeComboBox.CueText = null;
            folderScopeComboBox.DisplayMember = null;
            folderScopeComboBox.Location = new Point(24, 49);
            folderScopeComboBox.Name = "folderScopeComboBox";
            folderScopeComboBox.Properties.AllowFocused = false;
            folderScopeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            folderScopeComboBox.Properties.Appearance.Options.UseFont = true;
            folderScopeComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            folderScopeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            folderScopeComboBox.Properties.AutoHeight = false;
            folderScopeComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            folderScopeComboBox.Properties.DropDownRows = 20;
            folderScopeComboBox.Properties.NullValuePrompt = null;
            folderScopeComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            folderScopeComboBox.Size = new Size(329, 30);
            folderScopeComboBox.TabIndex = 1;
            folderScopeComboBox.SelectedIndexChanged += folderScopeComboBox_SelectedIndexChanged;
            // 
            // labelControl13
            // 
            labelControl13.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl13.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            labelControl13.IsGrayed = false;
            labelControl13.Location = new Point(24, 27);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new Size(247, 19);
            labelControl13.TabIndex = 0;
            labelControl13.Text = "Wo soll das Widget gespeichert werden?";
            // 
            // SelectStoreLocationForm
            // 
            AcceptButton = CmdOK;
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = CmdCancel;
            ClientSize = new Size(377, 154);
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectStoreLocationForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Speicherort";
            Load += SelectStoreLocationForm_Load;
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)folderScopeComboBox.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
