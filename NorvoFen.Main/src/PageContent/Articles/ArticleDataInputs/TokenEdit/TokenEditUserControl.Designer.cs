using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTokenEdit;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TokenEdit {
  public partial class TokenEditUserControl {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.tokenEdit = new MyTokenEdit();
      ((System.ComponentModel.ISupportInitialize) (this.tokenEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // tokenEdit
      // 
      this.tokenEdit.Dock = DockStyle.Fill;
      this.tokenEdit.Location = new System.Drawing.Point(0, 0);
      this.tokenEdit.Name = "tokenEdit";
      this.tokenEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.tokenEdit.Properties.Appearance.Options.UseFont = true;
      this.tokenEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (189)))), ((int) (((byte) (191)))), ((int) (((byte) (193)))));
      this.tokenEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.tokenEdit.Properties.AutoHeightMode = TokenEditAutoHeightMode.RestrictedExpand;
      this.tokenEdit.Properties.DropDownRowCount = 20;
      this.tokenEdit.Properties.EditMode = TokenEditMode.TokenList;
      this.tokenEdit.Properties.EditValueType = TokenEditValueType.String;
      this.tokenEdit.Properties.MaxExpandLines = 1;
      this.tokenEdit.Properties.PopupFilterMode = TokenEditPopupFilterMode.StartWith;
      this.tokenEdit.Properties.Separators.AddRange(new string[] {
            ","});
      this.tokenEdit.Size = new System.Drawing.Size(431, 26);
      this.tokenEdit.TabIndex = 1;
      this.tokenEdit.ValidateToken += new TokenEditValidateTokenEventHandler(tokenEdit_ValidateToken);
      this.tokenEdit.EditValueChanged += new System.EventHandler(this.tokenEdit_EditValueChanged);
      //
      // TokenEditUserControl
      //
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (250)))), ((int) (((byte) (250)))), ((int) (((byte) (250)))));
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (59)))), ((int) (((byte) (67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.tokenEdit);
      this.Name = "TokenEditUserControl";
      this.Size = new System.Drawing.Size(431, 26);
      ((System.ComponentModel.ISupportInitialize) (this.tokenEdit.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private MyTokenEdit tokenEdit;
  }
}
