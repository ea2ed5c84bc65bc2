namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline
{
    public partial class SingleHeadlineUserControlNew
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit nameTextBox;
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer dropDownContainer;
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton dropDown;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources =
                new global::System.ComponentModel.ComponentResourceManager(
                    typeof(global::NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline.SingleHeadlineUserControlNew));
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 =
                new global::DevExpress.Utils.SerializableAppearanceObject();
            this.nameTextBox = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.barManager1 = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(
                this.components);
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.dropDownContainer = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer();
            this.dropDown = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            ((global::System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dropDownContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.CueText = "Überschrift";
            this.nameTextBox.DisplayMember = null;
            this.nameTextBox.Location = new global::System.Drawing.Point(0, 0);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.AllowFocused = false;
            this.nameTextBox.Properties.AllowGlyphSkinning = global::DevExpress.Utils.DefaultBoolean.True;
            this.nameTextBox.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), 
                ((int)(((byte)(193)))));
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, 
                global::DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((global::System.Drawing.Image)(resources.GetObject("nameTextBox.Properties.Buttons"))),
                    new global::DevExpress.Utils.KeyShortcut(global::System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.nameTextBox.Properties.DropDownRows = 20;
            this.nameTextBox.Properties.MaxLength = 255;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new global::System.Drawing.Size(334, 30);
            this.nameTextBox.TabIndex = 4;
            this.nameTextBox.ButtonPressed +=
                new global::DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.titleComboBox_ButtonPressed);
            this.nameTextBox.TextChanged += new global::System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 13;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new global::System.Drawing.Size(334, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 30);
            this.barDockControlBottom.Size = new global::System.Drawing.Size(334, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 30);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(334, 0);
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 30);
            // 
            // dropDownContainer
            // 
            this.dropDownContainer.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dropDownContainer.Location = new global::System.Drawing.Point(154, 3);
            this.dropDownContainer.Name = "dropDownContainer";
            this.dropDownContainer.Size = new global::System.Drawing.Size(26, 25);
            this.dropDownContainer.TabIndex = 9;
            this.dropDownContainer.Visible = false;
            // 
            // dropDown
            // 
            this.dropDown.AllowGlyphSkinning = global::DevExpress.Utils.DefaultBoolean.True;
            this.dropDown.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dropDown.Appearance.Font = new global::System.Drawing.Font("Segoe UI Semibold", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.dropDown.Appearance.Options.UseFont = true;
            this.dropDown.DropDownControl = this.dropDownContainer;
            this.dropDown.DropDownArrowStyle = global::DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.dropDown.Location = new global::System.Drawing.Point(307, 0);
            this.dropDown.MenuManager = this.barManager1;
            this.dropDown.Name = "dropDown";
            this.dropDown.Size = new global::System.Drawing.Size(26, 30);
            this.dropDown.TabIndex = 14;
            this.dropDown.Visible = false;
            // 
            // SingleHeadlineUserControlNew
            // 
            this.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dropDownContainer);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.dropDown);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SingleHeadlineUserControlNew";
            this.Size = new global::System.Drawing.Size(334, 30);
            this.Load += new global::System.EventHandler(this.SingleHeadlineUserControlNew_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dropDownContainer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
