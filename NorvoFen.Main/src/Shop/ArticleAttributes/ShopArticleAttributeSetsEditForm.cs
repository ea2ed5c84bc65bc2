/*
 * Hosts the article attribute sets control in a dialog with an info bar on top and a single close
 * button. Window state is restored from the application-lifetime storage on load and saved on
 * closing. The inner control's NeedUpdateUI event is forwarded to PerformUpdateUI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.AppHost;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.Shop.ArticleAttributes
{
    public class ShopArticleAttributeSetsEditForm : DevExpressXtraFormBase
    {
        private MyPanelControl panel1 = default!;
        private FormBottomPanel formBottomPanel1 = default!;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel = default!;
        private MainShopArticleAttributeSetsControl mainShopArticleAttributeSetsControl1 = default!;
        private Helper.ShopLimitedInfoControl shopLimitedInfoControl1 = default!;
        private FormTopHorizontalLine formTopHorizontalLine = default!;
        private IContainer? components = null;

        public ShopArticleAttributeSetsEditForm()
        {
            InitializeComponent();
        }

        private void ShopArticleAttributeSetsEditForm_Load(object? sender, EventArgs e)
        {
            // The design-mode check keeps the designer from touching MainHost; centering runs
            // after the restore, so it applies to the restored state.
            if (!DesignModeHelper.IsDesignMode)
            {
                WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);
                CenterToParent();
            }
        }

        private void ShopArticleAttributeSetsEditForm_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // State is saved on every close, without the design-mode check that Load uses.
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
        }

        /// <summary>
        /// Forwards the inner control's request so this form refreshes its UI.
        /// </summary>
        private void mainShopArticleAttributeSetsControl1_NeedUpdateUI(object? sender, EventArgs e)
        {
            // ReSharper disable RedundantArgumentDefaultValue
            PerformUpdateUI(null);
            // ReSharper restore RedundantArgumentDefaultValue
        }

        #region FormProtected

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer creates it, so only a non-null container
            // is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion        

        #region Windows Form Designer generated code

        /// <summary>
        /// CmdCancel is both AcceptButton and CancelButton and carries DialogResult.Cancel, so
        /// Enter, Escape and the button all close the dialog with Cancel. WinForms docks controls
        /// in reverse order of addition: the top line is added last and takes the top edge at y 0,
        /// then the info bar below it at y 1, then the bottom panel. panel1, added first, fills
        /// what remains.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new MyPanelControl();
            mainShopArticleAttributeSetsControl1 = new MainShopArticleAttributeSetsControl();
            formBottomPanel1 = new FormBottomPanel();
            CmdCancel = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            shopLimitedInfoControl1 = new Helper.ShopLimitedInfoControl();
            formTopHorizontalLine = new FormTopHorizontalLine();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();

            panel1.Appearance.BackColor = Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = BorderStyles.NoBorder;
            panel1.Controls.Add(mainShopArticleAttributeSetsControl1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 33);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(16);
            panel1.Size = new Size(484, 384);
            panel1.TabIndex = 0;

            mainShopArticleAttributeSetsControl1.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            mainShopArticleAttributeSetsControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            mainShopArticleAttributeSetsControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            mainShopArticleAttributeSetsControl1.Appearance.Options.UseBackColor = true;
            mainShopArticleAttributeSetsControl1.Appearance.Options.UseFont = true;
            mainShopArticleAttributeSetsControl1.Appearance.Options.UseForeColor = true;
            mainShopArticleAttributeSetsControl1.AutoScrollPositionX = 0;
            mainShopArticleAttributeSetsControl1.AutoScrollPositionY = 0;
            mainShopArticleAttributeSetsControl1.Dock = DockStyle.Fill;
            mainShopArticleAttributeSetsControl1.Location = new Point(16, 16);
            mainShopArticleAttributeSetsControl1.Name = "mainShopArticleAttributeSetsControl1";
            mainShopArticleAttributeSetsControl1.Size = new Size(452, 352);
            mainShopArticleAttributeSetsControl1.TabIndex = 0;
            mainShopArticleAttributeSetsControl1.NeedUpdateUI += mainShopArticleAttributeSetsControl1_NeedUpdateUI;

            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 417);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(484, 44);
            formBottomPanel1.TabIndex = 1;

            CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            CmdCancel.Appearance.Options.UseFont = true;
            CmdCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            CmdCancel.ImeMode = ImeMode.NoControl;
            CmdCancel.InternalCaptionOffset = new Point(0, 0);
            CmdCancel.InternalImageOffset = new Point(0, 0);
            CmdCancel.Location = new Point(370, 9);
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new Size(93, 26);
            CmdCancel.TabIndex = 0;
            CmdCancel.Text = "SCHLIESSEN";
            CmdCancel.WantDrawFocusRectangle = true;

            shopLimitedInfoControl1.BackColor = Color.White;
            shopLimitedInfoControl1.Cursor = Cursors.Hand;
            shopLimitedInfoControl1.Dock = DockStyle.Top;
            shopLimitedInfoControl1.Location = new Point(0, 1);
            shopLimitedInfoControl1.Name = "shopLimitedInfoControl1";
            shopLimitedInfoControl1.Size = new Size(484, 32);
            shopLimitedInfoControl1.TabIndex = 2;
            shopLimitedInfoControl1.TabStop = false;

            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(484, 1);
            formTopHorizontalLine.TabIndex = 3;

            AcceptButton = CmdCancel;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = CmdCancel;
            ClientSize = new Size(484, 461);
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            Controls.Add(shopLimitedInfoControl1);
            Controls.Add(formTopHorizontalLine);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(500, 500);
            Name = "ShopArticleAttributeSetsEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Attributsätze";
            FormClosing += ShopArticleAttributeSetsEditForm_FormClosing;
            Load += ShopArticleAttributeSetsEditForm_Load;
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
