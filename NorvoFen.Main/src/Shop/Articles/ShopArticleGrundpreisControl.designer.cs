namespace NorvoFen.Main.Shop.Articles {

    using DevExpress.Utils;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;

    partial class ShopArticleGrundpreisControl {

        #region Methods

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShopArticleGrundpreisControl));
            grundpreisLabel = new MyLabelControl();
            grundpreisBasiseinheitUnitControl = new MyComboBoxEdit();
            grundpreisMasseinheitUnitControl = new MyComboBoxEdit();
            mySimpleSvgPictureControl2 = new MySimpleSvgPictureControl();
            grundpreisCheckEdit = new MyCheckEdit();
            grundpreisMasseinheitValueControl = new MySpinEdit();
            grundpreisMasseinheitLabel = new MyLabelControl();
            grundpreisBasiseinheitValueControl = new MySpinEdit();
            grundpreisBasiseinheitLabel = new MyLabelControl();
            toolTipController = new MyToolTipController(components);
            ((ISupportInitialize)(grundpreisBasiseinheitUnitControl.Properties)).BeginInit();
            ((ISupportInitialize)(grundpreisMasseinheitUnitControl.Properties)).BeginInit();
            ((ISupportInitialize)(grundpreisCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(grundpreisMasseinheitValueControl)).BeginInit();
            ((ISupportInitialize)(grundpreisMasseinheitValueControl.Properties)).BeginInit();
            ((ISupportInitialize)(grundpreisBasiseinheitValueControl)).BeginInit();
            ((ISupportInitialize)(grundpreisBasiseinheitValueControl.Properties)).BeginInit();
            SuspendLayout();
            grundpreisLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            grundpreisLabel.Appearance.Options.UseFont = true;
            grundpreisLabel.Appearance.Options.UseForeColor = true;
            grundpreisLabel.IsGrayed = false;
            grundpreisLabel.Location = new Point(16, 49);
            grundpreisLabel.Name = "grundpreisLabel";
            grundpreisLabel.Size = new Size(101, 19);
            grundpreisLabel.TabIndex = 22;
            grundpreisLabel.Text = "Grundpreis: {GP}";
            grundpreisBasiseinheitUnitControl.CueText = null;
            grundpreisBasiseinheitUnitControl.DisplayMember = null;
            grundpreisBasiseinheitUnitControl.Location = new Point(416, 103);
            grundpreisBasiseinheitUnitControl.Name = "grundpreisBasiseinheitUnitControl";
            grundpreisBasiseinheitUnitControl.Properties.AllowFocused = false;
            grundpreisBasiseinheitUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisBasiseinheitUnitControl.Properties.Appearance.Options.UseFont = true;
            grundpreisBasiseinheitUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            grundpreisBasiseinheitUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            grundpreisBasiseinheitUnitControl.Properties.AutoHeight = false;
            grundpreisBasiseinheitUnitControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            grundpreisBasiseinheitUnitControl.Properties.DropDownRows = 20;
            grundpreisBasiseinheitUnitControl.Properties.NullValuePrompt = null;
            grundpreisBasiseinheitUnitControl.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            grundpreisBasiseinheitUnitControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            grundpreisBasiseinheitUnitControl.Size = new Size(94, 30);
            grundpreisBasiseinheitUnitControl.TabIndex = 28;
            grundpreisMasseinheitUnitControl.CueText = null;
            grundpreisMasseinheitUnitControl.DisplayMember = null;
            grundpreisMasseinheitUnitControl.Location = new Point(146, 103);
            grundpreisMasseinheitUnitControl.Name = "grundpreisMasseinheitUnitControl";
            grundpreisMasseinheitUnitControl.Properties.AllowFocused = false;
            grundpreisMasseinheitUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisMasseinheitUnitControl.Properties.Appearance.Options.UseFont = true;
            grundpreisMasseinheitUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            grundpreisMasseinheitUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            grundpreisMasseinheitUnitControl.Properties.AutoHeight = false;
            grundpreisMasseinheitUnitControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            grundpreisMasseinheitUnitControl.Properties.DropDownRows = 20;
            grundpreisMasseinheitUnitControl.Properties.NullValuePrompt = null;
            grundpreisMasseinheitUnitControl.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            grundpreisMasseinheitUnitControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            grundpreisMasseinheitUnitControl.Size = new Size(94, 30);
            grundpreisMasseinheitUnitControl.TabIndex = 25;
            mySimpleSvgPictureControl2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mySimpleSvgPictureControl2.Cursor = Cursors.Hand;
            mySimpleSvgPictureControl2.DrawImageSize = new Size(0, 0);
            mySimpleSvgPictureControl2.ImageBackColor = Color.FromArgb(250, 250, 250);
            mySimpleSvgPictureControl2.ImageForeColor = Color.FromArgb(106, 106, 106);
            mySimpleSvgPictureControl2.Location = new Point(494, 19);
            mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            mySimpleSvgPictureControl2.Size = new Size(16, 16);
            mySimpleSvgPictureControl2.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("mySimpleSvgPictureControl2.SvgImage");
            mySimpleSvgPictureControl2.TabIndex = 29;
            mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            toolTipController.SetToolTip(mySimpleSvgPictureControl2, "Weitere Infos");
            mySimpleSvgPictureControl2.Click += mySimpleSvgPictureControl2_Click;
            grundpreisCheckEdit.Location = new Point(16, 16);
            grundpreisCheckEdit.Name = "grundpreisCheckEdit";
            grundpreisCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            grundpreisCheckEdit.Properties.Appearance.Options.UseFont = true;
            grundpreisCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            grundpreisCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            grundpreisCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            grundpreisCheckEdit.Properties.AutoWidth = true;
            grundpreisCheckEdit.Properties.Caption = "Grundpreis für diesen Artikel anzeigen";
            grundpreisCheckEdit.Size = new Size(257, 19);
            grundpreisCheckEdit.TabIndex = 21;
            grundpreisMasseinheitValueControl.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            grundpreisMasseinheitValueControl.Location = new Point(16, 103);
            grundpreisMasseinheitValueControl.Name = "grundpreisMasseinheitValueControl";
            grundpreisMasseinheitValueControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisMasseinheitValueControl.Properties.Appearance.Options.UseFont = true;
            grundpreisMasseinheitValueControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            grundpreisMasseinheitValueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            grundpreisMasseinheitValueControl.Properties.AutoHeight = false;
            grundpreisMasseinheitValueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            grundpreisMasseinheitValueControl.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            grundpreisMasseinheitValueControl.Size = new Size(122, 30);
            grundpreisMasseinheitValueControl.TabIndex = 24;
            grundpreisMasseinheitLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisMasseinheitLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            grundpreisMasseinheitLabel.Appearance.Options.UseFont = true;
            grundpreisMasseinheitLabel.Appearance.Options.UseForeColor = true;
            grundpreisMasseinheitLabel.IsGrayed = false;
            grundpreisMasseinheitLabel.Location = new Point(16, 81);
            grundpreisMasseinheitLabel.Name = "grundpreisMasseinheitLabel";
            grundpreisMasseinheitLabel.Size = new Size(127, 19);
            grundpreisMasseinheitLabel.TabIndex = 23;
            grundpreisMasseinheitLabel.Text = "Maßeinheit Artikel:";
            grundpreisBasiseinheitValueControl.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            grundpreisBasiseinheitValueControl.Location = new Point(286, 103);
            grundpreisBasiseinheitValueControl.Name = "grundpreisBasiseinheitValueControl";
            grundpreisBasiseinheitValueControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisBasiseinheitValueControl.Properties.Appearance.Options.UseFont = true;
            grundpreisBasiseinheitValueControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            grundpreisBasiseinheitValueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            grundpreisBasiseinheitValueControl.Properties.AutoHeight = false;
            grundpreisBasiseinheitValueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            grundpreisBasiseinheitValueControl.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            grundpreisBasiseinheitValueControl.Size = new Size(122, 30);
            grundpreisBasiseinheitValueControl.TabIndex = 27;
            grundpreisBasiseinheitLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            grundpreisBasiseinheitLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            grundpreisBasiseinheitLabel.Appearance.Options.UseFont = true;
            grundpreisBasiseinheitLabel.Appearance.Options.UseForeColor = true;
            grundpreisBasiseinheitLabel.IsGrayed = false;
            grundpreisBasiseinheitLabel.Location = new Point(286, 81);
            grundpreisBasiseinheitLabel.Name = "grundpreisBasiseinheitLabel";
            grundpreisBasiseinheitLabel.Size = new Size(74, 19);
            grundpreisBasiseinheitLabel.TabIndex = 26;
            grundpreisBasiseinheitLabel.Text = "Basiseinheit:";
            toolTipController.AutoPopDelay = 50000;
            toolTipController.InitialDelay = 200;
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(grundpreisLabel);
            Controls.Add(grundpreisBasiseinheitUnitControl);
            Controls.Add(grundpreisMasseinheitUnitControl);
            Controls.Add(mySimpleSvgPictureControl2);
            Controls.Add(grundpreisCheckEdit);
            Controls.Add(grundpreisMasseinheitValueControl);
            Controls.Add(grundpreisMasseinheitLabel);
            Controls.Add(grundpreisBasiseinheitValueControl);
            Controls.Add(grundpreisBasiseinheitLabel);
            Name = "ShopArticleGrundpreisControl";
            Padding = new Padding(16);
            Size = new Size(530, 152);
            Load += ShopArticleGrundpreisControl_Load;
            ((ISupportInitialize)(grundpreisBasiseinheitUnitControl.Properties)).EndInit();
            ((ISupportInitialize)(grundpreisMasseinheitUnitControl.Properties)).EndInit();
            ((ISupportInitialize)(grundpreisCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(grundpreisMasseinheitValueControl.Properties)).EndInit();
            ((ISupportInitialize)(grundpreisMasseinheitValueControl)).EndInit();
            ((ISupportInitialize)(grundpreisBasiseinheitValueControl.Properties)).EndInit();
            ((ISupportInitialize)(grundpreisBasiseinheitValueControl)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Fields

        private MyComboBoxEdit grundpreisBasiseinheitUnitControl;

        private MyLabelControl grundpreisBasiseinheitLabel;

        private MySpinEdit grundpreisBasiseinheitValueControl;

        private MyCheckEdit grundpreisCheckEdit;

        private MyComboBoxEdit grundpreisMasseinheitUnitControl;

        private MyLabelControl grundpreisMasseinheitLabel;

        private MySpinEdit grundpreisMasseinheitValueControl;

        private MyLabelControl grundpreisLabel;

        private MySimpleSvgPictureControl mySimpleSvgPictureControl2;

        private MyToolTipController toolTipController;

        private IContainer components = null;

        #endregion

    }

}
