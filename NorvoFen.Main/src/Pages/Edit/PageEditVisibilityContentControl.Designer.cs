namespace NorvoFen.Main.Pages.Edit
{
    partial class PageEditVisibilityContentControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageEditVisibilityContentControl));
            this.doNotPublishRadio = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.activeEndDateTimePicker = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
            this.activeBeginDateTimePicker = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
            this.publishScheduled = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl30 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl31 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.isVisibleCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.publishRadio = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.texturizeCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.texturizeInfoBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isVisibleCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.texturizeCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // doNotPublishRadio
            // 
            this.doNotPublishRadio.Location = new System.Drawing.Point(0, 72);
            this.doNotPublishRadio.Name = "doNotPublishRadio";
            this.doNotPublishRadio.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.doNotPublishRadio.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.doNotPublishRadio.Properties.Appearance.Options.UseFont = true;
            this.doNotPublishRadio.Properties.Appearance.Options.UseForeColor = true;
            this.doNotPublishRadio.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.doNotPublishRadio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.doNotPublishRadio.Properties.AutoWidth = true;
            this.doNotPublishRadio.Properties.Caption = "Seite nicht veröffentlichen";
            this.doNotPublishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.doNotPublishRadio.Properties.RadioGroupIndex = 1;
            this.doNotPublishRadio.Size = new System.Drawing.Size(181, 19);
            this.doNotPublishRadio.TabIndex = 2;
            this.doNotPublishRadio.TabStop = false;
            this.doNotPublishRadio.CheckedChanged += new System.EventHandler(this.doNotPublishRadio_CheckedChanged);
            // 
            // activeEndDateTimePicker
            // 
            this.activeEndDateTimePicker.EditValue = new System.DateTime(2012, 4, 20, 0, 0, 0, 0);
            this.activeEndDateTimePicker.Location = new System.Drawing.Point(116, 163);
            this.activeEndDateTimePicker.Name = "activeEndDateTimePicker";
            this.activeEndDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.activeEndDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.activeEndDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.activeEndDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.activeEndDateTimePicker.Properties.AutoHeight = false;
            this.activeEndDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.activeEndDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activeEndDateTimePicker.Size = new System.Drawing.Size(109, 30);
            this.activeEndDateTimePicker.TabIndex = 7;
            // 
            // activeBeginDateTimePicker
            // 
            this.activeBeginDateTimePicker.EditValue = new System.DateTime(2012, 4, 20, 0, 0, 0, 0);
            this.activeBeginDateTimePicker.Location = new System.Drawing.Point(116, 126);
            this.activeBeginDateTimePicker.Name = "activeBeginDateTimePicker";
            this.activeBeginDateTimePicker.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.activeBeginDateTimePicker.Properties.Appearance.Options.UseFont = true;
            this.activeBeginDateTimePicker.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.activeBeginDateTimePicker.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.activeBeginDateTimePicker.Properties.AutoHeight = false;
            this.activeBeginDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.activeBeginDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activeBeginDateTimePicker.Size = new System.Drawing.Size(109, 30);
            this.activeBeginDateTimePicker.TabIndex = 5;
            // 
            // publishScheduled
            // 
            this.publishScheduled.Location = new System.Drawing.Point(0, 100);
            this.publishScheduled.Name = "publishScheduled";
            this.publishScheduled.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishScheduled.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.publishScheduled.Properties.Appearance.Options.UseFont = true;
            this.publishScheduled.Properties.Appearance.Options.UseForeColor = true;
            this.publishScheduled.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.publishScheduled.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.publishScheduled.Properties.AutoWidth = true;
            this.publishScheduled.Properties.Caption = "Seite &zeitgesteuert veröffentlichen:";
            this.publishScheduled.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.publishScheduled.Properties.RadioGroupIndex = 1;
            this.publishScheduled.Size = new System.Drawing.Size(233, 19);
            this.publishScheduled.TabIndex = 3;
            this.publishScheduled.TabStop = false;
            this.publishScheduled.CheckedChanged += new System.EventHandler(this.publishScheduled_CheckedChanged);
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl30.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl30.Appearance.Options.UseFont = true;
            this.labelControl30.Appearance.Options.UseForeColor = true;
            this.labelControl30.IsGrayed = false;
            this.labelControl30.Location = new System.Drawing.Point(36, 131);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(72, 19);
            this.labelControl30.TabIndex = 4;
            this.labelControl30.Text = "Startdatum:";
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl31.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl31.Appearance.Options.UseFont = true;
            this.labelControl31.Appearance.Options.UseForeColor = true;
            this.labelControl31.IsGrayed = false;
            this.labelControl31.Location = new System.Drawing.Point(36, 168);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(66, 19);
            this.labelControl31.TabIndex = 6;
            this.labelControl31.Text = "Enddatum:";
            // 
            // isVisibleCheckBox
            // 
            this.isVisibleCheckBox.Location = new System.Drawing.Point(0, 0);
            this.isVisibleCheckBox.Name = "isVisibleCheckBox";
            this.isVisibleCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.isVisibleCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.isVisibleCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isVisibleCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this.isVisibleCheckBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.isVisibleCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.isVisibleCheckBox.Properties.AutoWidth = true;
            this.isVisibleCheckBox.Properties.Caption = "Diese Seite im Navigations-Menü anzeigen";
            this.isVisibleCheckBox.Size = new System.Drawing.Size(285, 19);
            this.isVisibleCheckBox.TabIndex = 0;
            // 
            // publishRadio
            // 
            this.publishRadio.Location = new System.Drawing.Point(0, 45);
            this.publishRadio.Name = "publishRadio";
            this.publishRadio.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishRadio.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.publishRadio.Properties.Appearance.Options.UseFont = true;
            this.publishRadio.Properties.Appearance.Options.UseForeColor = true;
            this.publishRadio.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.publishRadio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.publishRadio.Properties.AutoWidth = true;
            this.publishRadio.Properties.Caption = "Seite veröffentlichen";
            this.publishRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.publishRadio.Properties.RadioGroupIndex = 1;
            this.publishRadio.Size = new System.Drawing.Size(147, 19);
            this.publishRadio.TabIndex = 1;
            this.publishRadio.TabStop = false;
            this.publishRadio.CheckedChanged += new System.EventHandler(this.publishRadio_CheckedChanged);
            // 
            // texturizeCheckEdit
            // 
            this.texturizeCheckEdit.Location = new System.Drawing.Point(0, 219);
            this.texturizeCheckEdit.Name = "texturizeCheckEdit";
            this.texturizeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.texturizeCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.texturizeCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.texturizeCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this.texturizeCheckEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.texturizeCheckEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.texturizeCheckEdit.Properties.AutoWidth = true;
            this.texturizeCheckEdit.Properties.Caption = "Texte typografisch formatieren (falls möglich)";
            this.texturizeCheckEdit.Size = new System.Drawing.Size(297, 19);
            this.texturizeCheckEdit.TabIndex = 8;
            // 
            // texturizeInfoBox
            // 
            this.texturizeInfoBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.texturizeInfoBox.DrawImageSize = new System.Drawing.Size(0, 0);
            this.texturizeInfoBox.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.texturizeInfoBox.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.texturizeInfoBox.Location = new System.Drawing.Point(311, 222);
            this.texturizeInfoBox.Name = "texturizeInfoBox";
            this.texturizeInfoBox.Size = new System.Drawing.Size(16, 16);
            this.texturizeInfoBox.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("texturizeInfoBox.SvgImage")));
            this.texturizeInfoBox.TabIndex = 9;
            this.texturizeInfoBox.Text = "mySimpleSvgPictureControl1";
            this.toolTip1.SetToolTip(this.texturizeInfoBox, "Weitere Informationen");
            this.texturizeInfoBox.Click += new System.EventHandler(this.texturizeInfoBox_Click);
            // 
            // PageEditVisibilityContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.texturizeInfoBox);
            this.Controls.Add(this.doNotPublishRadio);
            this.Controls.Add(this.activeEndDateTimePicker);
            this.Controls.Add(this.activeBeginDateTimePicker);
            this.Controls.Add(this.publishScheduled);
            this.Controls.Add(this.labelControl30);
            this.Controls.Add(this.labelControl31);
            this.Controls.Add(this.texturizeCheckEdit);
            this.Controls.Add(this.isVisibleCheckBox);
            this.Controls.Add(this.publishRadio);
            this.Name = "PageEditVisibilityContentControl";
            this.Size = new System.Drawing.Size(345, 261);
            ((System.ComponentModel.ISupportInitialize)(this.doNotPublishRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeEndDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeBeginDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishScheduled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isVisibleCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.texturizeCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit doNotPublishRadio;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit activeEndDateTimePicker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit activeBeginDateTimePicker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit publishScheduled;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl30;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl31;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit isVisibleCheckBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit publishRadio;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit texturizeCheckEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl texturizeInfoBox;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
