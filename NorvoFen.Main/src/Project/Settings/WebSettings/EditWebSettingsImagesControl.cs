/*
 * Provides a settings page for a web project's image options: the maximum import width, the
 * default compression for new images and whether images load with a color profile. The project is
 * reached through MainHost.Instance.Project. FillItemToControls copies the project's
 * SettingsImages values into the editors, and FillControlsToItem writes them back.
 * InitiallyFillLists loads the compression combo box from the ImageCompressionType enum. At run
 * time the constructor moves the lower editors up and hides the color-profile checkbox.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.PaymentMethods;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Project.Settings.WebSettings
{
    public class EditWebSettingsImagesControl : DevExpressXtraUserControlBase
    {
        // Felder

        private EditWebSettingsForm _owner;
        private MySpinEdit maxSmallImagesWithTextEdit;
        private MyLabelControl myLabelControl5;
        private MySpinEdit maxImportImageWidthPixelTextBox;
        private MyLabelControl myLabelControl4;
        private MyLabelControl myLabelControl3;
        private MyLabelControl myLabelControl2;
        private EnumComboBox compressionTypeComboBox;
        private MyLabelControl compressionTypeLabel;
        private MyCheckEdit useImageColorProfileCheckEdit;
        private IContainer components = null;

        // Singletons

        private static WebProject webProject => MainHost.Instance.Project;

        // Initialisierung

        public EditWebSettingsImagesControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The "klein" width row starts hidden, so this closes its gap. With the designer
                // values it is 86 - 37 - 19 = 30, which moves the label to 56, the combo box from
                // 108 to 78 and the checkbox from 154 to 124.
                var update = compressionTypeLabel.Top - maxSmallImagesWithTextEdit.Top - compressionTypeLabel.Height;

                compressionTypeLabel.Top -= update;
                compressionTypeComboBox.Top -= update;
                useImageColorProfileCheckEdit.Top -= update;

                // The checkbox is hidden but still loaded and saved, so the project's stored flag
                // is written back unchanged.
                useImageColorProfileCheckEdit.Visible = false;
            }
        }

        public void Initialize(EditWebSettingsForm owner)
        {
            _owner = owner;
        }

        // Routinen

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Updates are skipped in the designer and while the host is exiting. Otherwise the
            // base runs only when UuiController.ShouldProcess accepts the information.
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                }
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            compressionTypeComboBox.FillList<NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageCompressionType>(false);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The spin edit allows whole numbers from 10 to 4096 only, so the cast to int keeps
            // the entered value.
            webProject.SettingsImages.MaxOriginalImageWidth = (int)maxImportImageWidthPixelTextBox.Value;
            // With no selection, GetValue yields null and the enum's default value is stored
            // instead.
            webProject.SettingsImages.DefaultCompression = compressionTypeComboBox.GetValue<NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageCompressionType>() ?? default(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageCompressionType);
            webProject.SettingsImages.LoadImagesWithColorProfile = useImageColorProfileCheckEdit.Checked;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            maxImportImageWidthPixelTextBox.Value = webProject.SettingsImages.MaxOriginalImageWidth;
            compressionTypeComboBox.SetValue(webProject.SettingsImages.DefaultCompression);
            useImageColorProfileCheckEdit.Checked = webProject.SettingsImages.LoadImagesWithColorProfile;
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
        /// The "klein" width spin edit and its two labels are created hidden. The constructor then
        /// relies on their designer positions to shift the controls below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.maxSmallImagesWithTextEdit = new MySpinEdit();
            this.myLabelControl5 = new MyLabelControl();
            this.maxImportImageWidthPixelTextBox = new MySpinEdit();
            this.myLabelControl4 = new MyLabelControl();
            this.myLabelControl3 = new MyLabelControl();
            this.myLabelControl2 = new MyLabelControl();
            this.compressionTypeComboBox = new EnumComboBox();
            this.compressionTypeLabel = new MyLabelControl();
            this.useImageColorProfileCheckEdit = new MyCheckEdit();
            ((ISupportInitialize)(this.maxSmallImagesWithTextEdit)).BeginInit();
            ((ISupportInitialize)(this.maxSmallImagesWithTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.maxImportImageWidthPixelTextBox)).BeginInit();
            ((ISupportInitialize)(this.maxImportImageWidthPixelTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.compressionTypeComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.useImageColorProfileCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // maxSmallImagesWithTextEdit
            // 
            this.maxSmallImagesWithTextEdit.EditValue = new decimal(new int[] { 200, 0, 0, 0 });
            this.maxSmallImagesWithTextEdit.Location = new Point(121, 37);
            this.maxSmallImagesWithTextEdit.Name = "maxSmallImagesWithTextEdit";
            this.maxSmallImagesWithTextEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.maxSmallImagesWithTextEdit.Properties.Appearance.Options.UseFont = true;
            this.maxSmallImagesWithTextEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.maxSmallImagesWithTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.maxSmallImagesWithTextEdit.Properties.AutoHeight = false;
            this.maxSmallImagesWithTextEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.maxSmallImagesWithTextEdit.Properties.IsFloatValue = false;
            this.maxSmallImagesWithTextEdit.Properties.Mask.EditMask = "N00";
            this.maxSmallImagesWithTextEdit.Properties.MaxValue = new decimal(new int[] { 4096, 0, 0, 0 });
            this.maxSmallImagesWithTextEdit.Properties.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.maxSmallImagesWithTextEdit.Size = new Size(80, 30);
            this.maxSmallImagesWithTextEdit.TabIndex = 4;
            this.maxSmallImagesWithTextEdit.Visible = false;
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.myLabelControl5.Appearance.Options.UseFont = true;
            this.myLabelControl5.Appearance.Options.UseForeColor = true;
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new Point(210, 42);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new Size(27, 19);
            this.myLabelControl5.TabIndex = 5;
            this.myLabelControl5.Text = "Pixel";
            this.myLabelControl5.Visible = false;
            // 
            // maxImportImageWidthPixelTextBox
            // 
            this.maxImportImageWidthPixelTextBox.EditValue = new decimal(new int[] { 4096, 0, 0, 0 });
            this.maxImportImageWidthPixelTextBox.Location = new Point(121, 0);
            this.maxImportImageWidthPixelTextBox.Name = "maxImportImageWidthPixelTextBox";
            this.maxImportImageWidthPixelTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.maxImportImageWidthPixelTextBox.Properties.Appearance.Options.UseFont = true;
            this.maxImportImageWidthPixelTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.maxImportImageWidthPixelTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.maxImportImageWidthPixelTextBox.Properties.AutoHeight = false;
            this.maxImportImageWidthPixelTextBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.maxImportImageWidthPixelTextBox.Properties.IsFloatValue = false;
            this.maxImportImageWidthPixelTextBox.Properties.Mask.EditMask = "N00";
            this.maxImportImageWidthPixelTextBox.Properties.MaxValue = new decimal(new int[] { 4096, 0, 0, 0 });
            this.maxImportImageWidthPixelTextBox.Properties.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.maxImportImageWidthPixelTextBox.Size = new Size(80, 30);
            this.maxImportImageWidthPixelTextBox.TabIndex = 1;
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.myLabelControl4.Appearance.Options.UseFont = true;
            this.myLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new Point(0, 42);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new Size(113, 19);
            this.myLabelControl4.TabIndex = 3;
            this.myLabelControl4.Text = "Max. Breite \"klein\":";
            this.myLabelControl4.Visible = false;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new Point(210, 5);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new Size(27, 19);
            this.myLabelControl3.TabIndex = 2;
            this.myLabelControl3.Text = "Pixel";
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new Point(0, 5);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new Size(113, 19);
            this.myLabelControl2.TabIndex = 0;
            this.myLabelControl2.Text = "Max. Importbreite:";
            // 
            // compressionTypeComboBox
            // 
            this.compressionTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.compressionTypeComboBox.CueText = null;
            this.compressionTypeComboBox.DisplayMember = null;
            this.compressionTypeComboBox.Location = new Point(0, 108);
            this.compressionTypeComboBox.Name = "compressionTypeComboBox";
            this.compressionTypeComboBox.Properties.AllowFocused = false;
            this.compressionTypeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.compressionTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.compressionTypeComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.compressionTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.compressionTypeComboBox.Properties.AutoHeight = false;
            this.compressionTypeComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.compressionTypeComboBox.Properties.DropDownRows = 20;
            this.compressionTypeComboBox.Properties.NullValuePrompt = null;
            this.compressionTypeComboBox.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EmptyValue | ShowNullValuePromptOptions.EditorFocused;
            this.compressionTypeComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.compressionTypeComboBox.Size = new Size(277, 30);
            this.compressionTypeComboBox.TabIndex = 7;
            // 
            // compressionTypeLabel
            // 
            this.compressionTypeLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.compressionTypeLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.compressionTypeLabel.Appearance.Options.UseFont = true;
            this.compressionTypeLabel.Appearance.Options.UseForeColor = true;
            this.compressionTypeLabel.IsGrayed = false;
            this.compressionTypeLabel.Location = new Point(0, 86);
            this.compressionTypeLabel.Name = "compressionTypeLabel";
            this.compressionTypeLabel.Size = new Size(191, 19);
            this.compressionTypeLabel.TabIndex = 6;
            this.compressionTypeLabel.Text = "&Komprimierung für neue Bilder:";
            // 
            // useImageColorProfileCheckEdit
            // 
            this.useImageColorProfileCheckEdit.Location = new Point(0, 154);
            this.useImageColorProfileCheckEdit.Name = "useImageColorProfileCheckEdit";
            this.useImageColorProfileCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.useImageColorProfileCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.useImageColorProfileCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.useImageColorProfileCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.useImageColorProfileCheckEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.useImageColorProfileCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.useImageColorProfileCheckEdit.Properties.AutoWidth = true;
            this.useImageColorProfileCheckEdit.Properties.Caption = "Bilder mit Farbprofil laden (langsam)";
            this.useImageColorProfileCheckEdit.Size = new Size(244, 19);
            this.useImageColorProfileCheckEdit.TabIndex = 8;
            // 
            // EditWebSettingsImagesControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.useImageColorProfileCheckEdit);
            this.Controls.Add(this.compressionTypeComboBox);
            this.Controls.Add(this.compressionTypeLabel);
            this.Controls.Add(this.maxSmallImagesWithTextEdit);
            this.Controls.Add(this.myLabelControl5);
            this.Controls.Add(this.maxImportImageWidthPixelTextBox);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.myLabelControl2);
            this.Name = "EditWebSettingsImagesControl";
            this.Size = new Size(277, 204);
            ((ISupportInitialize)(this.maxSmallImagesWithTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.maxSmallImagesWithTextEdit)).EndInit();
            ((ISupportInitialize)(this.maxImportImageWidthPixelTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.maxImportImageWidthPixelTextBox)).EndInit();
            ((ISupportInitialize)(this.compressionTypeComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.useImageColorProfileCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
