/*
 * Configures a combo box editor with 14-pixel Segoe UI text, grey disabled text, one dropdown
 * button and a 100 by 30 size.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;


namespace NorvoFen.Main.Shop.ArticleVariants
{
  public sealed class ArticleOptionComboBoxEdit : MyComboBoxEdit
    {
        private RepositoryItemMyComboBoxEdit fProperties;

        private void InitializeComponent()
        {
            this.fProperties = new RepositoryItemMyComboBoxEdit();
            ((ISupportInitialize)(this.fProperties)).BeginInit();
            ((Control)this).SuspendLayout();
            ((RepositoryItem)this.fProperties).AllowFocused = false;
            ((RepositoryItem)this.fProperties).Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ((RepositoryItem)this.fProperties).Appearance.Options.UseFont = true;
            ((RepositoryItem)this.fProperties).AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            ((RepositoryItem)this.fProperties).AppearanceDisabled.Options.UseForeColor = true;
            ((RepositoryItem)this.fProperties).AutoHeight = false;
            ((RepositoryItemButtonEdit)this.fProperties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((RepositoryItem)this.fProperties).Name = "fProperties";
            ((RepositoryItemTextEdit)this.fProperties).NullValuePrompt = null;
            ((RepositoryItemTextEdit)this.fProperties).ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.ForFocusedValue)));
            ((System.Windows.Forms.Control)(this)).Size = new System.Drawing.Size(100, 30);
            ((ISupportInitialize)(this.fProperties)).EndInit();
            ((Control)this).ResumeLayout(false);

        }
    }
}
