namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Lr
{
    partial class Padding2LrUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.Padding2LrUserControlContentControl1 = new Padding2LrUserControlContentControl();
            this.imageTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.Padding2LrUserControlContentControl1);
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 40);
            this.popupContainerControl1.MaximumSize = new System.Drawing.Size(424, 142);
            this.popupContainerControl1.MinimumSize = new System.Drawing.Size(424, 142);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(424, 142);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // Padding2LrUserControlContentControl1
            // 
            this.Padding2LrUserControlContentControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Padding2LrUserControlContentControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Padding2LrUserControlContentControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Padding2LrUserControlContentControl1.Appearance.Options.UseBackColor = true;
            this.Padding2LrUserControlContentControl1.Appearance.Options.UseFont = true;
            this.Padding2LrUserControlContentControl1.Appearance.Options.UseForeColor = true;
            this.Padding2LrUserControlContentControl1.AutoScrollPositionX = 0;
            this.Padding2LrUserControlContentControl1.AutoScrollPositionY = 0;
            this.Padding2LrUserControlContentControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Padding2LrUserControlContentControl1.Location = new System.Drawing.Point(0, 0);
            this.Padding2LrUserControlContentControl1.MaximumSize = new System.Drawing.Size(424, 142);
            this.Padding2LrUserControlContentControl1.MinimumSize = new System.Drawing.Size(424, 142);
            this.Padding2LrUserControlContentControl1.Name = "Padding2LrUserControlContentControl1";
            this.Padding2LrUserControlContentControl1.Padding = new System.Windows.Forms.Padding(16);
            this.Padding2LrUserControlContentControl1.Size = new System.Drawing.Size(424, 142);
            this.Padding2LrUserControlContentControl1.TabIndex = 0;
            // 
            // imageTextBox
            // 
            this.imageTextBox.Location = new System.Drawing.Point(0, 0);
            this.imageTextBox.Name = "imageTextBox";
            this.imageTextBox.Properties.ActionButtonIndex = 1;
            this.imageTextBox.Properties.AllowFocused = false;
            this.imageTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imageTextBox.Properties.Appearance.Options.UseFont = true;
            this.imageTextBox.Properties.AutoHeight = false;
            this.imageTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Zurücksetzen", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageTextBox.Properties.PopupControl = this.popupContainerControl1;
            this.imageTextBox.Properties.PopupSizeable = false;
            this.imageTextBox.Properties.ShowPopupCloseButton = false;
            this.imageTextBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.imageTextBox.Size = new System.Drawing.Size(97, 30);
            this.imageTextBox.TabIndex = 0;
            this.imageTextBox.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            this.imageTextBox.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imageTextBox_ButtonPressed);
            this.imageTextBox.EditValueChanged += new System.EventHandler(this.imageTextBox_EditValueChanged);
            this.imageTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.imageTextBox_KeyDown);
            this.imageTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.imageTextBox_PreviewKeyDown);
            // 
            // Padding2LrUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.imageTextBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Padding2LrUserControl";
            this.Size = new System.Drawing.Size(439, 195);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupContainerEdit imageTextBox;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private Padding2LrUserControlContentControl Padding2LrUserControlContentControl1;
    }
}
