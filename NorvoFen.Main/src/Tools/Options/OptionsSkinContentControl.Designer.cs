#nullable disable
namespace NorvoFen.Main.Tools.Options
{
    partial class OptionsSkinContentControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsSkinContentControl));
            this.bitmapImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.skinComboBox = new NorvoFen.Main.Shop.PaymentMethods.EnumImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.bitmapImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bitmapImageCollection
            // 
            this.bitmapImageCollection.ImageSize = new System.Drawing.Size(130, 132);
            this.bitmapImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("bitmapImageCollection.ImageStream")));
            this.bitmapImageCollection.Images.SetKeyName(0, "automatic");
            this.bitmapImageCollection.Images.SetKeyName(1, "light");
            this.bitmapImageCollection.Images.SetKeyName(2, "dark");
            // 
            // skinComboBox
            // 
            this.skinComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinComboBox.CueText = null;
            this.skinComboBox.DisplayMember = null;
            this.skinComboBox.Location = new System.Drawing.Point(0, 0);
            this.skinComboBox.Name = "skinComboBox";
            this.skinComboBox.Properties.AllowFocused = false;
            this.skinComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinComboBox.Properties.Appearance.Options.UseFont = true;
            this.skinComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.skinComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.skinComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.skinComboBox.Properties.DropDownRows = 20;
            this.skinComboBox.Properties.LargeImages = this.bitmapImageCollection;
            this.skinComboBox.Properties.NullValuePrompt = null;
            this.skinComboBox.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.skinComboBox.Properties.SmallImages = this.bitmapImageCollection;
            this.skinComboBox.Size = new System.Drawing.Size(303, 134);
            this.skinComboBox.TabIndex = 3;
            // 
            // OptionsSkinContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.skinComboBox);
            this.Name = "OptionsSkinContentControl";
            this.Size = new System.Drawing.Size(303, 190);
            ((System.ComponentModel.ISupportInitialize)(this.bitmapImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Shop.PaymentMethods.EnumImageComboBox skinComboBox;
        private DevExpress.Utils.ImageCollection bitmapImageCollection;
    }
}
