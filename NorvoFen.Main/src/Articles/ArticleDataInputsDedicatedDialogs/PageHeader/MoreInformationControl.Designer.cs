using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.PageHeader
{
	partial class MoreInformationControl
	{
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.durationPerImageSpinEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.effectComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.autoplayCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.entailCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonMoreOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.durationPerImageSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationPerImageSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entailCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(411, 5);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(111, 19);
            this.myLabelControl1.TabIndex = 4;
            this.myLabelControl1.Text = "Sekunden pro Bild";
            // 
            // durationPerImageSpinEdit
            // 
            this.durationPerImageSpinEdit.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.durationPerImageSpinEdit.Location = new System.Drawing.Point(342, 0);
            this.durationPerImageSpinEdit.Name = "durationPerImageSpinEdit";
            this.durationPerImageSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.durationPerImageSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.durationPerImageSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.durationPerImageSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.durationPerImageSpinEdit.Properties.AutoHeight = false;
            this.durationPerImageSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.durationPerImageSpinEdit.Properties.IsFloatValue = false;
            this.durationPerImageSpinEdit.Properties.Mask.EditMask = "N00";
            this.durationPerImageSpinEdit.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.durationPerImageSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationPerImageSpinEdit.Size = new System.Drawing.Size(61, 30);
            this.durationPerImageSpinEdit.TabIndex = 3;
            // 
            // effectComboBox
            // 
            this.effectComboBox.CueText = null;
            this.effectComboBox.DisplayMember = null;
            this.effectComboBox.EditValue = "Slide in";
            this.effectComboBox.Location = new System.Drawing.Point(41, 0);
            this.effectComboBox.Name = "effectComboBox";
            this.effectComboBox.Properties.AllowFocused = false;
            this.effectComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.effectComboBox.Properties.Appearance.Options.UseFont = true;
            this.effectComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.effectComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.effectComboBox.Properties.AutoHeight = false;
            this.effectComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.effectComboBox.Properties.DropDownRows = 20;
            this.effectComboBox.Properties.NullValuePrompt = null;
            this.effectComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.effectComboBox.Size = new System.Drawing.Size(114, 30);
            this.effectComboBox.TabIndex = 1;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(0, 5);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(37, 19);
            this.myLabelControl3.TabIndex = 0;
            this.myLabelControl3.Text = "Effekt:";
            // 
            // autoplayCheckEdit
            // 
            this.autoplayCheckEdit.Location = new System.Drawing.Point(174, 5);
            this.autoplayCheckEdit.Name = "autoplayCheckEdit";
            this.autoplayCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.autoplayCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.autoplayCheckEdit.Properties.AutoWidth = true;
            this.autoplayCheckEdit.Properties.Caption = "Automatisch abspielen";
            this.autoplayCheckEdit.Size = new System.Drawing.Size(161, 19);
            this.autoplayCheckEdit.TabIndex = 2;
            this.autoplayCheckEdit.CheckedChanged += new System.EventHandler(this.autoplayCheckEdit_CheckedChanged);
            // 
            // entailCheckBox
            // 
            this.entailCheckBox.Location = new System.Drawing.Point(0, 41);
            this.entailCheckBox.Name = "entailCheckBox";
            this.entailCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.entailCheckBox.Properties.Appearance.Options.UseFont = true;
            this.entailCheckBox.Properties.AutoWidth = true;
            this.entailCheckBox.Properties.Caption = "<INHERIT>";
            this.entailCheckBox.Size = new System.Drawing.Size(93, 19);
            this.entailCheckBox.TabIndex = 5;
            // 
            // buttonMoreOptions
            // 
            this.buttonMoreOptions.AllowAutoWidth = true;
            this.buttonMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoreOptions.CausesValidation = false;
            this.buttonMoreOptions.EditValue = "Mehr";
            this.buttonMoreOptions.Location = new System.Drawing.Point(501, 39);
            this.buttonMoreOptions.Name = "buttonMoreOptions";
            this.buttonMoreOptions.Properties.AllowFocused = false;
            this.buttonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
            this.buttonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseFont = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonMoreOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonMoreOptions.Properties.ReadOnly = true;
            this.buttonMoreOptions.Size = new System.Drawing.Size(41, 24);
            this.buttonMoreOptions.TabIndex = 6;
            this.buttonMoreOptions.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonMoreOptions_OpenLink);
            // 
            // MoreInformationControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonMoreOptions);
            this.Controls.Add(this.entailCheckBox);
            this.Controls.Add(this.autoplayCheckEdit);
            this.Controls.Add(this.effectComboBox);
            this.Controls.Add(this.durationPerImageSpinEdit);
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.myLabelControl3);
            this.Name = "MoreInformationControl";
            this.Size = new System.Drawing.Size(542, 63);
            this.Load += new System.EventHandler(this.MoreInformationControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.durationPerImageSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationPerImageSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entailCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyLabelControl myLabelControl1;
        private MySpinEdit durationPerImageSpinEdit;
        private MyComboBoxEdit effectComboBox;
        private MyLabelControl myLabelControl3;
        private MyCheckEdit autoplayCheckEdit;
        private MyCheckEdit entailCheckBox;
        private MyHyperLinkEdit buttonMoreOptions;
}
}
